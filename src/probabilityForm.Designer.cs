namespace 分形2005
{
    partial class probabilityForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(probabilityForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBoxA = new System.Windows.Forms.RichTextBox();
            this.comboBox_unit = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_A = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column_parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_v1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_v2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_v3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_v4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_v5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBoxB = new System.Windows.Forms.RichTextBox();
            this.label_B = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_rangeNumber = new System.Windows.Forms.ComboBox();
            this.textBox_PDF = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_a = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_r = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_poreDistribution = new System.Windows.Forms.Button();
            this.btn_testAB = new System.Windows.Forms.Button();
            this.checkBox_root = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_k = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_fareaAver = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_areaAver = new System.Windows.Forms.TextBox();
            this.button_sorting = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(235, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(167, 39);
            this.button1.TabIndex = 0;
            this.button1.Text = "CalculateData A probability distribution factor";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richTextBoxA
            // 
            this.richTextBoxA.Location = new System.Drawing.Point(8, 86);
            this.richTextBoxA.Name = "richTextBoxA";
            this.richTextBoxA.Size = new System.Drawing.Size(85, 406);
            this.richTextBoxA.TabIndex = 4;
            this.richTextBoxA.Text = resources.GetString("richTextBoxA.Text");
            // 
            // comboBox_unit
            // 
            this.comboBox_unit.FormattingEnabled = true;
            this.comboBox_unit.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "80",
            "100"});
            this.comboBox_unit.Location = new System.Drawing.Point(358, 6);
            this.comboBox_unit.Name = "comboBox_unit";
            this.comboBox_unit.Size = new System.Drawing.Size(45, 20);
            this.comboBox_unit.TabIndex = 33;
            this.comboBox_unit.Text = "50";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(237, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "Initial value (S0):";
            // 
            // label_A
            // 
            this.label_A.AutoSize = true;
            this.label_A.Location = new System.Drawing.Point(11, 71);
            this.label_A.Name = "label_A";
            this.label_A.Size = new System.Drawing.Size(17, 12);
            this.label_A.TabIndex = 32;
            this.label_A.Text = "A:";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(236, 378);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(167, 42);
            this.button2.TabIndex = 34;
            this.button2.Text = "Calculate the distribution of B with A";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_parameter,
            this.Column_v1,
            this.Column_v2,
            this.Column_v3,
            this.Column_v4,
            this.Column_v5});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Right;
            this.dataGridView1.Location = new System.Drawing.Point(418, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 12;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(498, 503);
            this.dataGridView1.TabIndex = 35;
            // 
            // Column_parameter
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            this.Column_parameter.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column_parameter.HeaderText = "Parameter";
            this.Column_parameter.Name = "Column_parameter";
            this.Column_parameter.ReadOnly = true;
            this.Column_parameter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_parameter.Width = 80;
            // 
            // Column_v1
            // 
            this.Column_v1.HeaderText = "Value1";
            this.Column_v1.Name = "Column_v1";
            this.Column_v1.ReadOnly = true;
            this.Column_v1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_v1.Width = 65;
            // 
            // Column_v2
            // 
            this.Column_v2.HeaderText = "Value2";
            this.Column_v2.Name = "Column_v2";
            this.Column_v2.ReadOnly = true;
            this.Column_v2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_v2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_v2.Width = 65;
            // 
            // Column_v3
            // 
            this.Column_v3.HeaderText = "Value3";
            this.Column_v3.Name = "Column_v3";
            this.Column_v3.ReadOnly = true;
            this.Column_v3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_v3.Width = 65;
            // 
            // Column_v4
            // 
            this.Column_v4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_v4.HeaderText = "Value4";
            this.Column_v4.Name = "Column_v4";
            this.Column_v4.ReadOnly = true;
            this.Column_v4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_v4.Width = 66;
            // 
            // Column_v5
            // 
            this.Column_v5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_v5.HeaderText = "Value5";
            this.Column_v5.Name = "Column_v5";
            this.Column_v5.ReadOnly = true;
            this.Column_v5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Column_v5.Width = 66;
            // 
            // richTextBoxB
            // 
            this.richTextBoxB.Location = new System.Drawing.Point(101, 86);
            this.richTextBoxB.Name = "richTextBoxB";
            this.richTextBoxB.Size = new System.Drawing.Size(129, 406);
            this.richTextBoxB.TabIndex = 4;
            this.richTextBoxB.Text = resources.GetString("richTextBoxB.Text");
            // 
            // label_B
            // 
            this.label_B.AutoSize = true;
            this.label_B.Location = new System.Drawing.Point(104, 71);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(17, 12);
            this.label_B.TabIndex = 32;
            this.label_B.Text = "B:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(237, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "Range number (n):";
            // 
            // comboBox_rangeNumber
            // 
            this.comboBox_rangeNumber.FormattingEnabled = true;
            this.comboBox_rangeNumber.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "12",
            "15",
            "20"});
            this.comboBox_rangeNumber.Location = new System.Drawing.Point(350, 35);
            this.comboBox_rangeNumber.Name = "comboBox_rangeNumber";
            this.comboBox_rangeNumber.Size = new System.Drawing.Size(45, 20);
            this.comboBox_rangeNumber.TabIndex = 33;
            this.comboBox_rangeNumber.Text = "7";
            // 
            // textBox_PDF
            // 
            this.textBox_PDF.Location = new System.Drawing.Point(300, 114);
            this.textBox_PDF.Name = "textBox_PDF";
            this.textBox_PDF.Size = new System.Drawing.Size(103, 21);
            this.textBox_PDF.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(247, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "f(x)=a*(x^-b)";
            // 
            // textBox_a
            // 
            this.textBox_a.Location = new System.Drawing.Point(300, 138);
            this.textBox_a.Name = "textBox_a";
            this.textBox_a.Size = new System.Drawing.Size(103, 21);
            this.textBox_a.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(247, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 32;
            this.label6.Text = "index(b):";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(278, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 32;
            this.label7.Text = "a:";
            // 
            // textBox_r
            // 
            this.textBox_r.Location = new System.Drawing.Point(300, 162);
            this.textBox_r.Name = "textBox_r";
            this.textBox_r.Size = new System.Drawing.Size(103, 21);
            this.textBox_r.TabIndex = 36;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(278, 189);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 32;
            this.label8.Text = "k:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(236, 424);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 71);
            this.label9.TabIndex = 32;
            this.label9.Text = "Note: Range number determines the number of value that used in the distribution analysis. In the right table, only the data with light blue are used";
            // 
            // btn_poreDistribution
            // 
            this.btn_poreDistribution.Location = new System.Drawing.Point(236, 287);
            this.btn_poreDistribution.Name = "btn_poreDistribution";
            this.btn_poreDistribution.Size = new System.Drawing.Size(59, 40);
            this.btn_poreDistribution.TabIndex = 37;
            this.btn_poreDistribution.Text = "Pore porosity distribution fractal dimension";
            this.btn_poreDistribution.UseVisualStyleBackColor = true;
            this.btn_poreDistribution.Click += new System.EventHandler(this.btn_poreDistribution_Click);
            // 
            // btn_testAB
            // 
            this.btn_testAB.Location = new System.Drawing.Point(328, 482);
            this.btn_testAB.Name = "btn_testAB";
            this.btn_testAB.Size = new System.Drawing.Size(75, 21);
            this.btn_testAB.TabIndex = 38;
            this.btn_testAB.Text = "Test AB";
            this.btn_testAB.UseVisualStyleBackColor = true;
            this.btn_testAB.Click += new System.EventHandler(this.btn_testAB_Click);
            // 
            // checkBox_root
            // 
            this.checkBox_root.AutoSize = true;
            this.checkBox_root.Checked = true;
            this.checkBox_root.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_root.Location = new System.Drawing.Point(239, 271);
            this.checkBox_root.Name = "checkBox_root";
            this.checkBox_root.Size = new System.Drawing.Size(90, 16);
            this.checkBox_root.TabIndex = 39;
            this.checkBox_root.Text = "Square root";
            this.checkBox_root.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(233, 363);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(317, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "-------------------------Test-----------------------";
            // 
            // textBox_k
            // 
            this.textBox_k.Location = new System.Drawing.Point(300, 186);
            this.textBox_k.Name = "textBox_k";
            this.textBox_k.Size = new System.Drawing.Size(103, 21);
            this.textBox_k.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(278, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 32;
            this.label3.Text = "r:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(233, 213);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 12);
            this.label10.TabIndex = 32;
            this.label10.Text = "f(S) average:";
            // 
            // textBox_fareaAver
            // 
            this.textBox_fareaAver.Location = new System.Drawing.Point(300, 210);
            this.textBox_fareaAver.Name = "textBox_fareaAver";
            this.textBox_fareaAver.Size = new System.Drawing.Size(103, 21);
            this.textBox_fareaAver.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(233, 237);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 12);
            this.label11.TabIndex = 32;
            this.label11.Text = "Pore area average:";
            // 
            // textBox_areaAver
            // 
            this.textBox_areaAver.Location = new System.Drawing.Point(300, 250);
            this.textBox_areaAver.Name = "textBox_areaAver";
            this.textBox_areaAver.Size = new System.Drawing.Size(103, 21);
            this.textBox_areaAver.TabIndex = 36;
            // 
            // button_sorting
            // 
            this.button_sorting.Location = new System.Drawing.Point(8, 3);
            this.button_sorting.Name = "button_sorting";
            this.button_sorting.Size = new System.Drawing.Size(75, 23);
            this.button_sorting.TabIndex = 40;
            this.button_sorting.Text = "Sorting";
            this.button_sorting.UseVisualStyleBackColor = true;
            this.button_sorting.Click += new System.EventHandler(this.button_sorting_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(301, 287);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(102, 40);
            this.button3.TabIndex = 37;
            this.button3.Text = "new Pore porosity distribution fractal dimension";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btn_newPoreDistribution_Click);
            // 
            // probabilityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 503);
            this.Controls.Add(this.button_sorting);
            this.Controls.Add(this.checkBox_root);
            this.Controls.Add(this.btn_testAB);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btn_poreDistribution);
            this.Controls.Add(this.textBox_areaAver);
            this.Controls.Add(this.textBox_fareaAver);
            this.Controls.Add(this.textBox_k);
            this.Controls.Add(this.textBox_r);
            this.Controls.Add(this.textBox_a);
            this.Controls.Add(this.textBox_PDF);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox_rangeNumber);
            this.Controls.Add(this.comboBox_unit);
            this.Controls.Add(this.label_B);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label_A);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBoxB);
            this.Controls.Add(this.richTextBoxA);
            this.Controls.Add(this.button1);
            this.Name = "probabilityForm";
            this.Text = "Distribution";
            this.Load += new System.EventHandler(this.probabilityForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox richTextBoxA;
        private System.Windows.Forms.ComboBox comboBox_unit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_A;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RichTextBox richTextBoxB;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_rangeNumber;
        private System.Windows.Forms.TextBox textBox_PDF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_a;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_v1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_v2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_v3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_v4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_v5;
        private System.Windows.Forms.TextBox textBox_r;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_poreDistribution;
        private System.Windows.Forms.Button btn_testAB;
        private System.Windows.Forms.CheckBox checkBox_root;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_k;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_fareaAver;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_areaAver;
        private System.Windows.Forms.Button button_sorting;
        private System.Windows.Forms.Button button3;
    }
}
