/*
 * Tests the image and math routines one at a time on small hand-built inputs whose results can be
 * worked out by hand. In the bool pictures true is white and false is black, and arrays are
 * indexed [x, y]. The static progress-bar fields get a bar of their own because no main window is
 * open.
 */
using System.Windows.Forms;
using Xunit;

namespace 分形2005.Tests
{
    public class RoutineTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a fresh bar in both
        /// static fields.
        /// </summary>
        public RoutineTests()
        {
            mpfun.progressBar1 = picFuns.progressBar1 = new ToolStripProgressBar();
        }

        [Fact]
        public void LinearFitsSlopeInterceptAndRAndKeepsVerticalAndFlatLines()
        {
            double r, a;
            // Worked: y falls by 1 for each 2 steps of x, giving slope -0.5, and the line crosses
            // x = 0 at 3.
            Assert.Equal(-0.5, mathFuns.linear(new double[] { 0, 2, 4 }, new double[] { 3, 2, 1 }, out r, out a));
            Assert.Equal(3, a);
            Assert.Equal(1, r, 10);

            // A vertical line has no finite slope and is reported as double.MaxValue; a flat line
            // gets slope 0 with the intercept at its height.
            Assert.Equal(double.MaxValue, mathFuns.linear(new double[] { 2, 2, 2 }, new double[] { 1, 2, 3 }, out r, out a));
            Assert.Equal(0, mathFuns.linear(new double[] { 1, 2, 3 }, new double[] { 4, 4, 4 }, out r, out a));
            Assert.Equal(4, a);
        }

        [Fact]
        public void OptimalThresholdOfATwelveMegapixelHistogram()
        {
            int[] histogram = new int[768];
            histogram[0] = 3000000;
            histogram[765] = 9000000;
            // A quarter of the pixels sit at 0 and three quarters at 765, and the threshold falls
            // halfway between them, at 382.5.
            Assert.Equal(382.5, mathFuns.optimalT(histogram));
        }

        [Fact]
        public void AverageWidthLeavesOutOnlyTheEndsItCounted()
        {
            line crack = new line();
            crack.A = new vPoint(0, 0);
            crack.B = new vPoint(3, 0);
            for (int x = 0; x < 4; x++)
            {
                crack.items.Push(new System.Drawing.Point(x, 0));
            }
            crack.itemArray = crack.items.ToArray();
            // The widths along the crack are 0, 4, 6 and 2 at x = 0 to 3; leaving out the two end
            // points gives (4 + 6) / 2 = 5.
            double[,] width = { { 0 }, { 4 }, { 6 }, { 2 } };
            line.addAverWidth(width, new[] { crack });
            Assert.Equal(5, crack.averWidth);
        }

        [Fact]
        public void SampleWidthOfAnImageWithNoBlackEnds()
        {
            bool[,] white = UI.Pic("....", "....");
            // Runs on a task with a five-second wait, so a loop that never ends fails the test
            // instead of blocking the run; with no black pixel the width is 0.
            System.Threading.Tasks.Task<double> sample = System.Threading.Tasks.Task.Run(() => measFuns.sampleWidth(white, mathFuns.getAroundPoints(3), 5));
            Assert.True(sample.Wait(5000));
            Assert.Equal(0, sample.Result);
        }

        [Fact]
        public void PictureBoxSizeFitsAWideImageSmallerThanTheBox()
        {
            using (System.Drawing.Bitmap wide = new System.Drawing.Bitmap(300, 100))
            {
                // The width is stretched to the 400-pixel box and the height scaled with it: 100 *
                // 400 / 300 = 133.3, kept as 133.
                Assert.Equal(new System.Drawing.Size(400, 133), picFuns.pictureBoxSize(wide, 400, 400));
            }
        }

        [Fact]
        public void GujiaThinsAThickBarToAOnePixelLine()
        {
            bool[,] bar = new bool[30, 15];
            for (int x = 0; x < 30; x++)
            {
                for (int y = 0; y < 15; y++)
                {
                    // The black bar covers x 5 to 24 and y 4 to 10, 20 by 7 pixels, on white.
                    bar[x, y] = !(x >= 5 && x < 25 && y >= 4 && y < 11);
                }
            }
            int step;
            bool[,] line = mpfun.gujia(bar, 20, out step);

            // Columns near the ends of the bar are skipped; across the middle, every column must
            // keep exactly one black pixel.
            for (int x = 9; x < 21; x++)
            {
                int black = 0;
                for (int y = 0; y < 15; y++)
                {
                    black += line[x, y] ? 0 : 1;
                }
                Assert.Equal(1, black);
            }
        }

        [Fact]
        public void ErodeExpandOpenAndCloseChangeASmallSquareAsMorphologyDoes()
        {
            bool[,] square = UI.Pic(
                ".........",
                "..#####..",
                "..#####..",
                "..######.",
                "..#####..",
                "..#####..",
                ".........",
                ".........");
            // The cross fits at the 3x3 core and at the spike's root.
            bool[,] cross = mpfun.getCirElement(1);
            // Worked: the 3x3 core at x 3 to 5, y 2 to 4 gives 9 pixels, and (6, 3) stays because
            // its right neighbour is the spike, 10 in all.
            Assert.Equal(10, UI.BlackCount(mpfun.erode(square, cross)));
            bool[,] grown = mpfun.expand(square, cross);
            // Expansion pads the picture by one pixel on each side, so 9 wide becomes 11.
            Assert.Equal(11, grown.GetLength(0));
            // The square grows by a 5-pixel strip on each of its four sides, 25 + 20, and the
            // spike pushes one more pixel out to the right.
            Assert.Equal(25 + 20 + 1, UI.BlackCount(grown));

            // Opening takes off the spike; closing fills the hole and keeps the size.
            bool[,] opened = mpfun.openOperate(square, 1.5);
            Assert.Equal(25, UI.BlackCount(opened));
            // (7, 3) is the spike, white after opening.
            Assert.True(opened[7, 3]);
            // Punches a one-pixel hole at the centre of the square for closing to fill.
            square[4, 3] = true;
            bool[,] closed = mpfun.closeOperate(square, 1.5);
            Assert.Equal(9, closed.GetLength(0));
            Assert.False(closed[4, 3]);
        }

        [Fact]
        public void CaiJianRemovesAShortSpurAndKeepsTheLine()
        {
            bool[,] pic = UI.Pic(
                "....................",
                "....................",
                "..################..",
                "..........#.........",
                "..........#.........",
                "....................",
                "....................",
                "....................");
            // The line runs 16 pixels along row 2 and the spur 2 pixels down from x = 10; a limit
            // of 3 takes off the spur while the ends of the line survive.
            bool[,] pruned = mpfun.caiJian(pic, 3);

            Assert.Equal(16, UI.BlackCount(pruned));
            Assert.True(pruned[10, 3]);
            Assert.False(pruned[2, 2]);
            Assert.False(pruned[17, 2]);

            // A spur ending in the second last row is pruned as well.
            pic = UI.Pic(
                "....................",
                "....................",
                "....................",
                "....................",
                "..################..",
                "..........#.........",
                "..........#.........",
                "....................");
            pruned = mpfun.caiJian(pic, 3);
            Assert.Equal(16, UI.BlackCount(pruned));
            Assert.True(pruned[10, 6]);
        }

        [Fact]
        public void BlackRegionsJoinAtCornersAndWhiteRegionsDoNot()
        {
            bool[,] pic = UI.Pic(
                "##...",
                "##...",
                "..##.",
                "..##.",
                ".....");
            int[,] black = new int[5, 5];
            // Black regions join through corners, so the two squares that meet diagonally share
            // one label.
            Assert.Equal(3, picFuns.getBlackArea(pic, black));
            Assert.Equal(black[0, 0], black[3, 3]);

            int[,] white = new int[5, 5];
            // Reversing makes the squares white; white areas that meet only at a corner get
            // different labels, and those labels are above 1.
            picFuns.getWhiteArea(picFuns.reverseBool(pic), white);
            Assert.True(white[0, 0] > 1);
            Assert.NotEqual(white[0, 0], white[3, 3]);
        }
    }
}
