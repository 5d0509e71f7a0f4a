/*
 * End-to-end tests of picForm. Each test draws a small PNG in a new temp folder, starts the main
 * window with its picForm child, opens the image and invokes private handlers by reflection. The
 * results are read from the picture box, the dataBox and probabilityForm children, the status
 * label and the XML written beside the image. Each test that opens the main window closes it at
 * the end, and the assembly runs its tests one at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 分形2005.Tests
{
    public class PicFormTests
    {
        /// <summary>
        /// Returns the first table of the DataSet. Its values come back as strings, which is why
        /// the tests compare with "40" and select on area = '800'.
        /// </summary>
        static DataTable ReadXml(string file)
        {
            DataSet set = new DataSet();
            set.ReadXml(file);
            return set.Tables[0];
        }

        /// <summary>
        /// Child returns the first dataBox in MdiChildren, so this reads the earliest open table.
        /// </summary>
        static DataGridView Table(regionForm main)
        {
            return UI.Get<DataGridView>(UI.Child<dataBox>(main), "dataGridView_1");
        }

        [Fact]
        public void OpenSetsThresholdBetweenTheGreyAndTheWhiteOfTheHistogram()
        {
            string file = UI.DrawPng(60, 40, g => g.FillRectangle(new SolidBrush(Color.FromArgb(60, 60, 60)), 10, 10, 20, 20));
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);

            // R+G+B sums 180 and 765 meet at 472.5, which is 157.5 per channel and rounds to 158.
            Assert.Equal(158m, UI.Get<NumericUpDown>(pic, "numericUpDown_threshold").Value);
            Assert.Equal(new Size(60, 40), UI.Get<PictureBox>(pic, "pictureBox1").Image.Size);
            main.Close();
        }

        [Fact]
        public void BinaryShowsDarkPixelsBlackAndLightOnesWhite()
        {
            string file = UI.DrawPng(60, 40, g => g.FillRectangle(new SolidBrush(Color.FromArgb(60, 60, 60)), 10, 10, 20, 20));
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);
            UI.Click(pic, "binary_btn_Click");

            Bitmap shown = (Bitmap)UI.Get<PictureBox>(pic, "pictureBox1").Image;
            // Pixel (15,15) lies inside the grey square at 10 to 29, and (5,5) lies outside it.
            Assert.Equal(Color.Black.ToArgb(), shown.GetPixel(15, 15).ToArgb());
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(5, 5).ToArgb());
            main.Close();
        }

        [Fact]
        public void ParticlesAreMeasuredTabledAndWrittenToXml()
        {
            string file = UI.DrawPng(200, 150, g =>
            {
                // Three discs and a 40 by 20 rectangle, all apart from each other, so four
                // particles are expected.
                g.FillEllipse(Brushes.Black, 20, 20, 30, 30);
                g.FillEllipse(Brushes.Black, 100, 30, 20, 20);
                g.FillEllipse(Brushes.Black, 40, 100, 14, 14);
                g.FillRectangle(Brushes.Black, 140, 90, 40, 20);
            });
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);
            UI.Click(pic, "particles_btn_Click");

            DataTable rows = ReadXml(Path.Combine(Path.GetDirectoryName(file), "particles.xml"));
            Assert.Equal(4, rows.Rows.Count);
            // The rectangle has an area of 40*20 = 800 and a perimeter of 2*40 + 2*18 = 116 edge
            // pixels; being horizontal, its direction is 0.
            DataRow rect = rows.Select("area = '800'")[0];
            Assert.Equal("40", rect["width"]);
            Assert.Equal("20", rect["height"]);
            Assert.Equal("116", rect["perimeter"]);
            Assert.Equal("0", rect["fdirection"]);
            // A disc is symmetric, so its width equals its height.
            foreach (DataRow disc in rows.Select("area <> '800'"))
            {
                Assert.Equal(disc["width"], disc["height"]);
            }
            DataGridView table = Table(main);
            Assert.Equal(4, table.Rows.Count);
            Assert.Equal("Perimeter", table.Columns[2].HeaderText);
            Assert.StartsWith("4 particles", pic.bottomLabel1.Text);
            main.Close();
        }

        [Fact]
        public void CracksOfAnXWithAStemAreMeasuredTabledAndWrittenToXml()
        {
            // The two diagonals cross at (60,50), and the stem runs down from there, giving five
            // cracks. Each arm is about sqrt(50² + 40²) ≈ 64 long and the stem is 45, all within
            // 40 to 70; the 5-pixel pen explains the 4.5 to 5.5 width range.
            string file = UI.DrawPng(120, 100, g =>
            {
                Pen pen = new Pen(Color.Black, 5);
                g.DrawLine(pen, 10, 10, 110, 90);
                g.DrawLine(pen, 110, 10, 10, 90);
                g.DrawLine(pen, 60, 50, 60, 95);
            });
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);
            UI.Click(pic, "cracks_btn_Click");

            DataTable rows = ReadXml(Path.Combine(Path.GetDirectoryName(file), "cracks.xml"));
            Assert.Equal(5, rows.Rows.Count);
            int stems = 0;
            foreach (DataRow crack in rows.Rows)
            {
                Assert.InRange(double.Parse(crack["length"].ToString()), 40, 70);
                Assert.InRange(double.Parse(crack["width"].ToString()), 4.5, 5.5);
                // Only the vertical stem has a direction of 90.
                if (crack["direction"].ToString() == "90")
                {
                    stems++;
                }
            }
            Assert.Equal(1, stems);
            Assert.Equal(5, Table(main).Rows.Count);
            main.Close();
        }

        [Fact]
        public void DistributionGetsTheLastAnalysisValues()
        {
            // Both shapes cover 100 pixels. Their perimeters are 4*10 - 4 = 36 for the square and
            // 2*20 + 2*3 = 46 for the rectangle.
            string file = UI.DrawPng(100, 60, g =>
            {
                g.FillRectangle(Brushes.Black, 10, 10, 10, 10);
                g.FillRectangle(Brushes.Black, 40, 10, 20, 5);
            });
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);
            UI.Click(pic, "particles_btn_Click");
            UI.Click(pic, "distribution_btn_Click");

            probabilityForm form = UI.Child<probabilityForm>(main);
            // A receives the areas and B the perimeters, one value per line.
            Assert.Equal(new[] { "100", "100" }, UI.Get<RichTextBox>(form, "richTextBoxA").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal(new[] { "36", "46" }, UI.Get<RichTextBox>(form, "richTextBoxB").Text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("A: Area", UI.Get<Label>(form, "label_A").Text);
            Assert.Equal("1", UI.Get<ComboBox>(form, "comboBox_unit").Text);
            main.Close();
        }

        [Fact]
        public void FractalDimensionOfALineIsOne()
        {
            // The line lies at y = 100, inside the 180 by 180 square at the origin, so N = 180/r
            // for every box size and the fit is exact.
            string file = UI.DrawPng(200, 200, g => g.FillRectangle(Brushes.Black, 0, 100, 200, 1));
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            pic.openPic(file);
            UI.Click(pic, "boxCount_btn_Click");

            // The side is 180, whose divisors below it are the 17 box sizes.
            Assert.Equal("Fractal dimension (box counting): 1, r: 1", pic.bottomLabel1.Text);
            Assert.Equal(17, Table(main).Rows.Count);
            main.Close();
        }

        [Fact]
        public void RoseDiagramOpensAsAChildOfTheMainWindow()
        {
            regionForm main;
            picForm pic = UI.StartPicForm(out main);
            // No image is opened first, since the rose window does not need one.
            UI.Click(pic, "rose_btn_Click");

            Assert.NotNull(UI.Child<roseMapForm>(main));
            main.Close();
        }
    }
}
