/*
 * Drives probabilityForm through its button handlers and checks the fitted exponent, intercept and
 * r boxes, the range table and the labels, then tests its static grouping and counting helpers
 * directly. Each form test builds its own form with Open, may hand it A and B data, invokes one
 * handler by name through UI and closes the form at the end, so no state carries from one test to
 * the next. The data are built to follow exact power laws or straight lines, so every fit expects
 * r to be 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace 分形2005.Tests
{
    public class ProbabilityFormTests
    {
        /// <summary>
        /// Shows the form first and sets data only when A is given; B goes in unchecked, so callers
        /// pass both arrays or neither.
        /// </summary>
        static probabilityForm Open(double[] A, double[] B)
        {
            probabilityForm form = new probabilityForm();
            form.Show();
            if (A != null)
            {
                form.setAB(A, B);
                form.setABLabel("Area", "Perimeter");
                form.setParameters("1", "7");
            }
            return form;
        }

        static string Box(probabilityForm form, string name)
        {
            return UI.Get<TextBox>(form, name).Text;
        }

        [Fact]
        public void ADistributionOnAFreshFormFillsTheFactorsAndMarksTheUsedRanges()
        {
            probabilityForm form = Open(null, null);
            UI.Click(form, "button1_Click");

            foreach (string name in new[] { "textBox_PDF", "textBox_a", "textBox_r", "textBox_k", "textBox_fareaAver", "textBox_areaAver" })
            {
                // double.Parse throws on text that is not a number, which fails the test, so this
                // checks that each box got a numeric result.
                double.Parse(Box(form, name));
            }
            DataGridView table = UI.Get<DataGridView>(form, "dataGridView1");
            int ranges = 0;
            // The loop relies on a Total row following the ranges; without one it would run past
            // the last row.
            while (table.Rows[ranges].Cells[2].Value.ToString() != "Total")
            {
                // A range is used when it is one of the first n after 0-S0 and holds more than one value.
                bool used = ranges >= 1 && ranges <= 7 && (int)table.Rows[ranges].Cells[3].Value > 1;
                Assert.Equal(used, table.Rows[ranges].Cells[4].Style.BackColor == Color.LightBlue);
                ranges++;
            }
            // The Total row holds the count of all values as text, here 14.
            Assert.Equal("14", table.Rows[ranges].Cells[3].Value);
            form.Close();
        }

        [Fact]
        public void DataHandedInIsWhatTheADistributionUses()
        {
            // 8, 4 and 2 values in the ranges 1-2, 2-4 and 4-8: the density falls as x^-2.
            double[] A = { 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 3, 3, 3, 3, 6, 6 };
            // Worked: the counts divided by range width give 8, 2 and 0.5, a fall by 4 for each
            // doubling of x, so the form shows the exponent as 2 with r equal to 1.
            probabilityForm form = Open(A, A);
            UI.Click(form, "button1_Click");

            Assert.Equal("2", Box(form, "textBox_PDF"));
            Assert.Equal("1", Box(form, "textBox_r"));
            // label_A shows the first name given to setABLabel with an "A: " prefix.
            Assert.Equal("A: Area", UI.Get<Label>(form, "label_A").Text);
            form.Close();
        }

        [Fact]
        public void BWithAFitsTheAverageBOfEachRange()
        {
            // B is A squared, so the average B of each range follows a power of its A exactly.
            probabilityForm form = Open(new double[] { 2, 2, 4, 4, 8, 8 }, new double[] { 4, 4, 16, 16, 64, 64 });
            UI.Click(form, "button2_Click");

            Assert.Equal("-2", Box(form, "textBox_PDF"));
            Assert.Equal("1", Box(form, "textBox_r"));
            DataGridView table = UI.Get<DataGridView>(form, "dataGridView1");
            // With ranges 0-1, 1-2 and 2-4, the values 4 sit on the upper bound of the third range
            // and fall into it, so row 2 averages the two 16s.
            Assert.Equal(16.0, table.Rows[2].Cells[5].Value);
            form.Close();
        }

        [Fact]
        public void PoreDistributionsFitTheCumulativeNumbers()
        {
            // 1, 1, 2, 4 and 8 values of 16, 8, 4, 2 and 1: N(>=x) = 16/x, and 16/s^2 for s = sqrt(x).
            double[] A = { 16, 8, 4, 4, 2, 2, 2, 2, 1, 1, 1, 1, 1, 1, 1, 1 };
            // Each button runs with and without checkBox_root on a fresh form, four runs in all;
            // taking the root halves log x and so doubles the fitted exponent from 1 to 2.
            foreach (string button in new[] { "btn_poreDistribution_Click", "btn_newPoreDistribution_Click" })
            {
                foreach (bool root in new[] { false, true })
                {
                    probabilityForm form = Open(A, A);
                    UI.Get<CheckBox>(form, "checkBox_root").Checked = root;
                    UI.Click(form, button);

                    Assert.Equal(root ? "2" : "1", Box(form, "textBox_PDF"));
                    Assert.Equal("1", Box(form, "textBox_r"));
                    Assert.Equal("Number(>=)", UI.Get<DataGridView>(form, "dataGridView1").Columns[2].HeaderText);
                    form.Close();
                }
            }
        }

        [Fact]
        public void TestABFitsAStraightLineOfBOnA()
        {
            probabilityForm form = Open(new double[] { 1, 2, 3, 4 }, new double[] { 5, 8, 11, 14 });
            UI.Click(form, "btn_testAB_Click");

            // B = 3A + 2: textBox_PDF shows the slope with its sign turned, -3, and textBox_a
            // shows the intercept, 2.
            Assert.Equal("-3", Box(form, "textBox_PDF"));
            Assert.Equal("2", Box(form, "textBox_a"));
            Assert.Equal("1", Box(form, "textBox_r"));
            form.Close();
        }

        [Fact]
        public void SortingCoefficientGrowsWithTheSpreadOfTheData()
        {
            // Only the order of the two coefficients is checked: evenly packed values near 100
            // stay close to 1, while a spread from 55 to 1200 lands more than 0.1 above them.
            double narrow = mathFuns.getSortingC(new double[] { 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110 });
            double wide = mathFuns.getSortingC(new double[] { 55, 62, 75, 88, 96, 110, 130, 160, 190, 240, 310, 450, 700, 1200 });

            Assert.InRange(narrow, 1, 1.1);
            Assert.True(wide > narrow + 0.1);
        }

        [Fact]
        public void ValuesAreGroupedThenCountedInDoublingRanges()
        {
            // Grouping is by equal value, largest first: 3 three times, then 2 and 1 once each.
            probabilityForm.valueNum[] values = probabilityForm.valueNum.getValueNum(new double[] { 3, 1, 3, 2, 3 });
            Assert.Equal(new[] { 3.0, 2, 1 }, Array.ConvertAll(values, v => v.min));
            Assert.Equal(new[] { 3, 1, 1 }, Array.ConvertAll(values, v => v.num));

            // Ranges 0-1, 1-2, 2-4: a value on a bound falls in the range below it.
            probabilityForm.valueNum[] ranges = probabilityForm.valueNum.getRangeNum(values, 1);
            Assert.Equal(new[] { 1, 1, 3 }, Array.ConvertAll(ranges, r => r.num));
            Assert.Equal(new[] { 0.0, 1, 2 }, Array.ConvertAll(ranges, r => r.min));
            // Only the 2-4 range holds more than one value, so it is the one left after cleaning.
            Assert.Equal(new[] { 2 }, Array.ConvertAll(probabilityForm.cleanLessItemVN(ranges), r => r.id));

            // The numbers become counts of values at or above each value, largest value first.
            probabilityForm.getDistributionFD(values);
            // getDistributionFD rewrites num in place: 3, then 3 + 1 = 4, then 4 + 1 = 5.
            Assert.Equal(new[] { 3, 4, 5 }, Array.ConvertAll(values, v => v.num));
        }
    }
}
