namespace 分形2005
{
    partial class dataBox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Collections.Generic.Stack<object> dataRows;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_1 = new System.Windows.Forms.DataGridView();
            this.Column_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_1
            // 
            this.dataGridView_1.AllowUserToAddRows = false;
            this.dataGridView_1.AllowUserToDeleteRows = false;
            this.dataGridView_1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_1,
            this.Column_2,
            this.Column_3,
            this.Column_4,
            this.Column_5,
            this.Column_6,
            this.Column7});
            this.dataGridView_1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_1.Name = "dataGridView_1";
            this.dataGridView_1.ReadOnly = true;
            this.dataGridView_1.RowHeadersWidth = 12;
            this.dataGridView_1.RowTemplate.Height = 23;
            this.dataGridView_1.Size = new System.Drawing.Size(592, 566);
            this.dataGridView_1.TabIndex = 5;
            // 
            // Column_1
            // 
            this.Column_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            this.Column_1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_1.HeaderText = "Parameter";
            this.Column_1.Name = "Column_1";
            this.Column_1.ReadOnly = true;
            this.Column_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_1.Width = 84;
            // 
            // Column_2
            // 
            this.Column_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_2.HeaderText = "Value";
            this.Column_2.Name = "Column_2";
            this.Column_2.ReadOnly = true;
            this.Column_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_2.Width = 60;
            // 
            // Column_3
            // 
            this.Column_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_3.HeaderText = "Column3";
            this.Column_3.Name = "Column_3";
            this.Column_3.ReadOnly = true;
            this.Column_3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_3.Width = 72;
            // 
            // Column_4
            // 
            this.Column_4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_4.HeaderText = "Column4";
            this.Column_4.Name = "Column_4";
            this.Column_4.ReadOnly = true;
            this.Column_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_4.Width = 72;
            // 
            // Column_5
            // 
            this.Column_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_5.HeaderText = "Column5";
            this.Column_5.Name = "Column_5";
            this.Column_5.ReadOnly = true;
            this.Column_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_5.Width = 72;
            // 
            // Column_6
            // 
            this.Column_6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_6.HeaderText = "Column6";
            this.Column_6.Name = "Column_6";
            this.Column_6.ReadOnly = true;
            this.Column_6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_6.Width = 72;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column7.FillWeight = 70F;
            this.Column7.HeaderText = "Column7";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column7.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(123, 26);
            // 
            // copyCToolStripMenuItem
            // 
            this.copyCToolStripMenuItem.Name = "copyCToolStripMenuItem";
            this.copyCToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyCToolStripMenuItem.Text = "Copy(&C)";
            this.copyCToolStripMenuItem.Click += new System.EventHandler(this.copyCToolStripMenuItem_Click);
            // 
            // dataBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 566);
            this.Controls.Add(this.dataGridView_1);
            this.Name = "dataBox";
            this.Text = "Data";
            this.Load += new System.EventHandler(this.dataBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyCToolStripMenuItem;
    }
}
