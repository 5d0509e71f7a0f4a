/*
 * Reads numbers typed one per line, turns them into a rose diagram shown in the picture box,
 * displays their entropy, and saves the shown image as PNG or GIF. The mixture value from the
 * combo box goes to mathFuns.roseMap, whose result mathFuns.drawRoseMap renders at width 640, or
 * 1240 when the large box is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace 分形2005
{
    public partial class roseMapForm : Form
    {
        public roseMapForm()
        {
            InitializeComponent();
        }

        private void createRose_btn_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Lines.Length == 0)
            {
                return;
            }

            Stack<double> inStack = new Stack<double>();
            try
            {
                for (int i = 0; i < richTextBox1.Lines.Length; i++)
                {
                    try
                    {
                        // Lines that do not parse as numbers under the current culture are
                        // skipped, so text mixed with numbers still draws.
                        inStack.Push(Convert.ToDouble(richTextBox1.Lines[i]));
                    }
                    catch
                    {
                        continue;
                    }
                }
                if (inStack.Count == 0)
                {
                    return;
                }
                double[] indata = inStack.ToArray();
                // Non-numeric mixture text throws here and lands in the outer catch, which shows a
                // message.
                double mixture = Convert.ToDouble(comboBox1.Text);
                double[,] array;
                double[] roseMapArray = mathFuns.roseMap(indata, mixture, out array);

                int width = 640;
                if (checkBox_bigRose.Checked == true)
                {
                    width = 1240;
                }
                System.Drawing.Bitmap roseMap = mathFuns.drawRoseMap(roseMapArray, width);
                // The previous image is disposed only after the new one is shown, so the box never
                // points at a disposed bitmap.
                System.Drawing.Image oldRoseMap = pictureBox1.Image;
                pictureBox1.Image = roseMap;
                if (oldRoseMap != null)
                {
                    oldRoseMap.Dispose();
                }

                double en = mathFuns.entropy(indata, 10);
                textBox1.Text = Math.Round(en, 4).ToString();
            }
            catch
            {
                MessageBox.Show("Please check the input data");
            }
        }

        private void saveRose_btn_Click(object sender, EventArgs e)
        {
            try
            {
                if (pictureBox1.Image == null)
                {
                    MessageBox.Show("create the rose diagram first");
                    return;
                }
                saveFileDialog1.Filter = "PNG Image(*.PNG)|*.PNG|GIF Image(*.gif)|*.GIF";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.FileName = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName != "")
                {
                    // FilterIndex is 1-based, so 2 selects the GIF entry and any other value saves
                    // PNG.
                    pictureBox1.Image.Save(saveFileDialog1.FileName, saveFileDialog1.FilterIndex == 2 ? System.Drawing.Imaging.ImageFormat.Gif : System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            catch
            {
                MessageBox.Show("error in saving");
            }
        }
    }
}
