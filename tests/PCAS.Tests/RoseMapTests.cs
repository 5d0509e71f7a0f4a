/*
 * Checks the rose-diagram form from start to finish, along with the entropy and roseMap routines
 * behind it. Directions fold onto half a circle, so opposite bearings count as one direction.
 */
using System.Windows.Forms;
using Xunit;

namespace 分形2005.Tests
{
    public class RoseMapTests
    {
        [Fact]
        public void RoseDiagramDrawsTheDirectionsAndTheirEntropy()
        {
            roseMapForm form = new roseMapForm();
            form.Show();
            PictureBox picture = UI.Get<PictureBox>(form, "pictureBox1");
            RichTextBox directions = UI.Get<RichTextBox>(form, "richTextBox1");
            UI.Click(form, "createRose_btn_Click");
            // With no directions entered, no image is drawn.
            Assert.Null(picture.Image);

            directions.Text = "45\n45\n225";
            UI.Click(form, "createRose_btn_Click");
            Assert.Equal(1240, picture.Image.Width);
            // 225 folds onto 45, so all three directions share one bin and the entropy is 0.
            Assert.Equal("0", UI.Get<TextBox>(form, "textBox1").Text);

            UI.Get<CheckBox>(form, "checkBox_bigRose").Checked = false;
            UI.Click(form, "createRose_btn_Click");
            Assert.Equal(640, picture.Image.Width);
            form.Close();
        }

        [Fact]
        public void EntropyAndRoseMaximaFollowTheDirections()
        {
            Assert.Equal(0, mathFuns.entropy(new double[] { 45, 46, 49 }, 10));
            // Eighteen directions, one in each 10-degree bin from 0 to 180, are spread evenly and
            // give the highest entropy, 1.
            Assert.Equal(1, mathFuns.entropy(new double[] { 5, 15, 25, 35, 45, 55, 65, 75, 85, 95, 105, 115, 125, 135, 145, 155, 165, 175 }, 10), 10);

            // 210 folds onto 30; maxima come sorted by probability, the smaller first.
            double[,] maxima;
            mathFuns.roseMap(new double[] { 30, 210, 120 }, 1, out maxima);
            Assert.Equal(2, maxima.GetLength(1));
            Assert.Equal(120, maxima[0, 0]);
            Assert.Equal(30, maxima[0, 1]);
            // Row 0 holds the directions and row 1 their probabilities: 120 has 1/3 and 30 has
            // 2/3.
            Assert.True(maxima[1, 1] > maxima[1, 0]);
        }
    }
}
