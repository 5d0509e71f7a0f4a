namespace 分形2005
{
    partial class picForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.open_btn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_threshold = new System.Windows.Forms.NumericUpDown();
            this.binary_btn = new System.Windows.Forms.Button();
            this.particles_btn = new System.Windows.Forms.Button();
            this.cracks_btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDown_maxWidth = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown_prune = new System.Windows.Forms.NumericUpDown();
            this.distribution_btn = new System.Windows.Forms.Button();
            this.rose_btn = new System.Windows.Forms.Button();
            this.boxCount_btn = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_prune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // open_btn
            // 
            this.open_btn.Location = new System.Drawing.Point(7, 12);
            this.open_btn.Name = "open_btn";
            this.open_btn.Size = new System.Drawing.Size(140, 25);
            this.open_btn.TabIndex = 1;
            this.open_btn.Text = "Open image";
            this.open_btn.UseVisualStyleBackColor = true;
            this.open_btn.Click += new System.EventHandler(this.open_btn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Threshold";
            // 
            // numericUpDown_threshold
            // 
            this.numericUpDown_threshold.Location = new System.Drawing.Point(87, 46);
            this.numericUpDown_threshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_threshold.Name = "numericUpDown_threshold";
            this.numericUpDown_threshold.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_threshold.TabIndex = 3;
            this.numericUpDown_threshold.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // binary_btn
            // 
            this.binary_btn.Location = new System.Drawing.Point(7, 75);
            this.binary_btn.Name = "binary_btn";
            this.binary_btn.Size = new System.Drawing.Size(140, 25);
            this.binary_btn.TabIndex = 4;
            this.binary_btn.Text = "Binary";
            this.binary_btn.UseVisualStyleBackColor = true;
            this.binary_btn.Click += new System.EventHandler(this.binary_btn_Click);
            // 
            // particles_btn
            // 
            this.particles_btn.Location = new System.Drawing.Point(7, 106);
            this.particles_btn.Name = "particles_btn";
            this.particles_btn.Size = new System.Drawing.Size(140, 25);
            this.particles_btn.TabIndex = 5;
            this.particles_btn.Text = "Particles (pores)";
            this.particles_btn.UseVisualStyleBackColor = true;
            this.particles_btn.Click += new System.EventHandler(this.particles_btn_Click);
            // 
            // cracks_btn
            // 
            this.cracks_btn.Location = new System.Drawing.Point(7, 137);
            this.cracks_btn.Name = "cracks_btn";
            this.cracks_btn.Size = new System.Drawing.Size(140, 25);
            this.cracks_btn.TabIndex = 6;
            this.cracks_btn.Text = "Cracks";
            this.cracks_btn.UseVisualStyleBackColor = true;
            this.cracks_btn.Click += new System.EventHandler(this.cracks_btn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 171);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Maximum crack width";
            // 
            // numericUpDown_maxWidth
            // 
            this.numericUpDown_maxWidth.Location = new System.Drawing.Point(87, 187);
            this.numericUpDown_maxWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_maxWidth.Name = "numericUpDown_maxWidth";
            this.numericUpDown_maxWidth.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_maxWidth.TabIndex = 8;
            this.numericUpDown_maxWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Prune length";
            // 
            // numericUpDown_prune
            // 
            this.numericUpDown_prune.Location = new System.Drawing.Point(87, 213);
            this.numericUpDown_prune.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_prune.Name = "numericUpDown_prune";
            this.numericUpDown_prune.Size = new System.Drawing.Size(60, 20);
            this.numericUpDown_prune.TabIndex = 10;
            this.numericUpDown_prune.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // distribution_btn
            // 
            this.distribution_btn.Location = new System.Drawing.Point(7, 245);
            this.distribution_btn.Name = "distribution_btn";
            this.distribution_btn.Size = new System.Drawing.Size(140, 25);
            this.distribution_btn.TabIndex = 11;
            this.distribution_btn.Text = "Distribution";
            this.distribution_btn.UseVisualStyleBackColor = true;
            this.distribution_btn.Click += new System.EventHandler(this.distribution_btn_Click);
            // 
            // rose_btn
            // 
            this.rose_btn.Location = new System.Drawing.Point(7, 276);
            this.rose_btn.Name = "rose_btn";
            this.rose_btn.Size = new System.Drawing.Size(140, 25);
            this.rose_btn.TabIndex = 12;
            this.rose_btn.Text = "Rose diagram";
            this.rose_btn.UseVisualStyleBackColor = true;
            this.rose_btn.Click += new System.EventHandler(this.rose_btn_Click);
            // 
            // boxCount_btn
            // 
            this.boxCount_btn.Location = new System.Drawing.Point(7, 307);
            this.boxCount_btn.Name = "boxCount_btn";
            this.boxCount_btn.Size = new System.Drawing.Size(140, 25);
            this.boxCount_btn.TabIndex = 14;
            this.boxCount_btn.Text = "Fractal dimension";
            this.boxCount_btn.UseVisualStyleBackColor = true;
            this.boxCount_btn.Click += new System.EventHandler(this.boxCount_btn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(153, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(500, 500);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // picForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 520);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.boxCount_btn);
            this.Controls.Add(this.rose_btn);
            this.Controls.Add(this.distribution_btn);
            this.Controls.Add(this.numericUpDown_prune);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDown_maxWidth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cracks_btn);
            this.Controls.Add(this.particles_btn);
            this.Controls.Add(this.binary_btn);
            this.Controls.Add(this.numericUpDown_threshold);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.open_btn);
            this.Name = "picForm";
            this.Text = "Image";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_maxWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_prune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button open_btn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_threshold;
        private System.Windows.Forms.Button binary_btn;
        private System.Windows.Forms.Button particles_btn;
        private System.Windows.Forms.Button cracks_btn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDown_maxWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_prune;
        private System.Windows.Forms.Button distribution_btn;
        private System.Windows.Forms.Button rose_btn;
        private System.Windows.Forms.Button boxCount_btn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
