/*
 * Main MDI window of the tool. When it loads it opens one picForm as a child window. It then hands
 * its status-strip progress bar and label to the static fields of mpfun, picFuns and tableForm,
 * and to the child, so all image routines report through one shared bar and label.
 */
namespace 分形2005
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class regionForm : Form
    {
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;

        public regionForm()
        {
            this.InitializeComponent();
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            picForm form = new picForm();
            picForm.mainForm = this;
            form.MdiParent = this;
            // This must run before any mpfun routine that reads progressBar1, since that static
            // field is null until it is assigned here.
            mpfun.progressBar1 = picFuns.progressBar1 = form.progressBar1 = this.toolStripProgressBar1;
            tableForm.progressBar1 = this.toolStripProgressBar1;
            mpfun.bottomLabel1 = picFuns.bottomLabel1 = form.bottomLabel1 = this.toolStripStatusLabel1;
            form.Show();
            this.Text = this.Text + " V" + 2.322.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(regionForm));
            this.statusStrip1 = new StatusStrip();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            base.SuspendLayout();
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripProgressBar1, this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 655);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(884, 22);
            this.statusStrip1.TabIndex = 110;
            this.statusStrip1.Text = "statusStrip1";
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(200, 16);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(208, 17);
            this.toolStripStatusLabel1.Text = "Sample Studio-info@studio.example";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(884, 677);
            base.Controls.Add(this.statusStrip1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.IsMdiContainer = true;
            base.Name = "regionForm";
            this.Text = "Particles (Pores) and Cracks Analysis System (PCAS)";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Form1_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
