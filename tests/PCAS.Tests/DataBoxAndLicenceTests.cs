/*
 * Tests the dataBox table window and the licence check. The first test fills a dataBox from a
 * stack of string rows, checks its cells and header, then copies the selection through the private
 * menu handler and reads the clipboard; it also builds a dataBox from an int array. The second
 * test checks that check and checkL reject mismatched inputs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace 分形2005.Tests
{
    public class DataBoxAndLicenceTests
    {
        static string[] Row(DataGridView table, int row)
        {
            return new[] { (string)table.Rows[row].Cells[0].Value, (string)table.Rows[row].Cells[1].Value };
        }

        [Fact]
        public void DataBoxShowsRowsNamesColumnsAndCopiesTheSelection()
        {
            Stack<object> rows = new Stack<object>();
            rows.Push(new[] { "1", "481" });
            rows.Push(new[] { "2", "121" });
            dataBox box = new dataBox(rows);
            box.Show();
            box.setColumnName("ID", "Area");
            DataGridView table = UI.Get<DataGridView>(box, "dataGridView_1");
            // The rows appear in push order, even though a Stack enumerates the newest item first.
            Assert.Equal(new[] { "1", "481" }, Row(table, 0));
            Assert.Equal(new[] { "2", "121" }, Row(table, 1));
            Assert.Equal("Area", table.Columns[1].HeaderText);

            table.ClearSelection();
            table.Rows[1].Cells[0].Selected = true;
            table.Rows[1].Cells[1].Selected = true;
            UI.Click(box, "copyCToolStripMenuItem_Click");
            Assert.Equal("2\t121", Clipboard.GetText().Trim());
            table.ClearSelection();
            UI.Click(box, "copyCToolStripMenuItem_Click");
            Assert.Equal("2\t121", Clipboard.GetText().Trim());
            box.Close();

            // An int array gives one row per element; the test looks for a row holding 1 and 7.
            dataBox counts = new dataBox(new[] { 5, 7 });
            counts.Show();
            table = UI.Get<DataGridView>(counts, "dataGridView_1");
            Assert.Equal(2, table.Rows.Count);
            Assert.Contains(new[] { "1", "7" }, new[] { Row(table, 0), Row(table, 1) });
            counts.Close();
        }

        [Fact]
        public void LicenceCheckRefusesACodeNotMadeForThisMachine()
        {
            Assert.False(coding.check("123456", "licence", "machine"));
            Assert.False(coding.checkL("licence", "machine"));
        }
    }
}
