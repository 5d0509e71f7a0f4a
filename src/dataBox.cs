/*
 * Shows rows of string cells in a read-only grid and lets the user copy the selected cells as
 * text. Either constructor fills dataRows before InitializeComponent, and the Load handler turns
 * that stack into grid rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace 分形2005
{
    public partial class dataBox : Form
    {
        /// <summary>
        /// Building a Stack from another stack reverses it, so ToArray in the Load handler yields
        /// the rows in their original push order.
        /// </summary>
        public dataBox(Stack<Object> dataRows)
        {
            //将输入的数据堆栈复制一份，以免将数据弹空
            this.dataRows = new Stack<Object>(dataRows);
            InitializeComponent();
        }
        public dataBox(int[] dataArray)
        {
            dataRows = new Stack<Object>();
            //添加数据栈
            for (int i = 0; i < dataArray.Length; i++)
            {
                // Rows are shown highest index first, since ToArray lists the last push first.
                dataRows.Push(new String[] { i.ToString(), dataArray[i].ToString() });
            }
            InitializeComponent();
        }
        private void dataBox_Load(object sender, System.EventArgs e)
        {
            //dataGridView添加行 
            Object[] dataRowsArray = dataRows.ToArray();
            // Every element must be a string array, or this cast throws.
            foreach (String[] row in dataRowsArray)
            {
                dataGridView_1.Rows.Add(row);
            }
        }

        public void setColumnName(params String[] list)
        {
            for (int i = 0; i < list.Length; i++)
            {
                dataGridView_1.Columns[i].HeaderText = list[i].ToString();
            }
        }
        //右键菜单：copy()
        private void copyCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Null when no cell is selected, so nothing is copied.
            DataObject content = dataGridView_1.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetText(content.GetData(DataFormats.Text).ToString());
            }
        }
    }
}
