/*
 * Static image helpers for a Windows Forms program. They turn a Bitmap into per-pixel channel sums
 * or a bool mask by thresholding. They label the connected parts of a mask in an int[,] map, grow
 * and prune those labels, and paint maps or point sets back onto bitmaps. Their types chain
 * together: picToBool, or picToSumRGB followed by picSumRGBToBool, yields the mask that
 * getWhiteArea, getBlackArea or getExactArea label. areaArrayToStack then groups the labelled
 * pixels, and setEdgeNum must fill edgeNum before cleanEdgeArea reads it. In every label map, 0
 * and 1 are unlabelled values and region labels start at 2. Many methods write to the shared
 * static progressBar1 and bottomLabel1, so both must be assigned before those methods run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.Management;

namespace 分形2005
{
    public class picFuns
    {
        /// <summary>
        /// Shared progress bar. Every long loop here moves it through setProgressBarValue and
        /// resets it to 0 afterwards, so it must be set before any of those methods is called.
        /// </summary>
        public static System.Windows.Forms.ToolStripProgressBar progressBar1;
        /// <summary>
        /// Status label whose text picToBool and boolToWB set back to bottomWord_str when they
        /// finish.
        /// </summary>
        public static System.Windows.Forms.ToolStripStatusLabel bottomLabel1;
        /// <summary>
        /// Upper bound used for both coordinates by findFourSideBlack and by the int[,] overload of
        /// findFourSideDiffer, so it must equal the side of the square map those methods are given.
        /// </summary>
        public static int regSide;
        /// <summary>
        /// Text put back into bottomLabel1 at the end of picToBool and boolToWB.
        /// </summary>
        public static string bottomWord_str = "Sample Studio-info@studio.example";
        /// <summary>
        /// The result is true where all in-bounds 4-neighbours equal the pixel, so true marks
        /// interior pixels and false marks pixels on a true/false border. Example, a one-row mask F
        /// F T T: positions 0 and 3 become true, and positions 1 and 2 become false.
        /// </summary>
        public static bool[,] getBoundary(bool[,] picBool)
        {
            int w = picBool.GetLength(0);
            int h = picBool.GetLength(1);
            bool[,] picBool2 = new bool[w, h];
            int i, j;
            for (i = 0; i < w; i++)
            {
                for (j = 0; j < h; j++)
                {
                    if (!findFourSideDiffer(i, j, picBool, w, h))
                    {
                        picBool2[i, j] = true;
                    }
                }
            }

            return picBool2;
        }
        /// <summary>
        /// Neighbours outside the w by h array are skipped, not treated as different, so lying on
        /// the image edge alone never makes a pixel a border pixel.
        /// </summary>
        public static bool findFourSideDiffer(int i, int j, bool[,] picBool, int w, int h)
        {
            if (i + 1 < w && picBool[i + 1, j] != picBool[i, j])
            {
                return true;
            }
            if (i - 1 >= 0 && picBool[i - 1, j] != picBool[i, j])
            {
                return true;
            }
            if (j + 1 < h && picBool[i, j + 1] != picBool[i, j])
            {
                return true;
            }
            if (j - 1 >= 0 && picBool[i, j - 1] != picBool[i, j])
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Only the red channel is tested. R == 0 gives white and anything else gives black, so a
        /// pure blue pixel (0,0,255) turns white. The result is a new bitmap and the input is left
        /// as it was.
        /// </summary>
        public static Bitmap reverseBW(Bitmap picIn)
        {
            int w = picIn.Width;
            int h = picIn.Height;
            Bitmap picReverse = new Bitmap(w, h);
            int i, j;
            for (i = 0; i < w; i++)
            {
                for (j = 0; j < h; j++)
                {
                    if (picIn.GetPixel(i, j).R == 0)
                    {
                        picReverse.SetPixel(i, j, Color.White);
                    }
                    else
                    {
                        picReverse.SetPixel(i, j, Color.Black);
                    }
                }
            }

            return picReverse;
        }
        /// <summary>
        /// Plots each point in pColor on a square black canvas. The bounding box of the points is
        /// centred on the canvas with a margin on every side.
        /// </summary>
        public static Bitmap pointsToPic(System.Collections.Generic.Stack<Point> points, Color pColor)
        {
            double sideScale = 0.1;
            int xMin = int.MaxValue, xMax = 0, yMin = int.MaxValue, yMax = 0;
            // Popping a copy leaves the caller's stack intact. The same copy is made again before
            // plotting.
            Stack<Point> pTemp = new Stack<Point>(points);
            Point nowPoint;
            while (pTemp.Count > 0)
            {
                nowPoint = pTemp.Pop();
                xMin = Math.Min(nowPoint.X, xMin);
                xMax = Math.Max(nowPoint.X, xMax);
                yMin = Math.Min(nowPoint.Y, yMin);
                yMax = Math.Max(nowPoint.Y, yMax);
            }
            Size picSize = new Size(xMax - xMin + 1, yMax - yMin + 1);
            int sideLength = Math.Max(picSize.Width, picSize.Height);
            // The margin is 10% of the longer side, rounded up. Example: x from 10 to 29 and y
            // from 5 to 14 give a 20x10 box, sideLength 20, sideExtend 2, and a 24x24 canvas.
            int sideExtend = (int)Math.Ceiling(sideLength * sideScale);
            int xMove, yMove;
            // The shorter axis is shifted by half the size difference to centre it. In the 20x10
            // example, xMove = 2 and yMove = 2 + 5 = 7, so point (10,5) lands at (2,7) and point
            // (29,14) lands at (21,16).
            if (picSize.Width > picSize.Height)
            {
                xMove = sideExtend;
                yMove = sideExtend + (picSize.Width - picSize.Height) / 2;
            }
            else
            {
                yMove = sideExtend;
                xMove = sideExtend + (picSize.Height - picSize.Width) / 2;
            }

            picSize = new Size(sideLength + sideExtend * 2, sideLength + sideExtend * 2);
            Bitmap picResult = new Bitmap(picSize.Width, picSize.Height);
            pTemp = new Stack<Point>(points);
            int i, j;
            // A new Bitmap starts with zeroed, transparent pixels. Painting it black first makes
            // every unplotted pixel opaque black.
            for (i = 0; i < picSize.Width; i++)
            {
                for (j = 0; j < picSize.Height; j++)
                {
                    picResult.SetPixel(i, j, Color.Black);
                }
            }
            while (pTemp.Count > 0)
            {
                nowPoint = pTemp.Pop();
                picResult.SetPixel(nowPoint.X + xMove - xMin, nowPoint.Y + yMove - yMin, pColor);
            }



            return picResult;
        }
        /// <summary>
        /// Marks pixels whose RGB colour lies strictly inside a sphere of radius dis around
        /// (cR,cG,cB).
        /// </summary>
        public static bool[,] picColorSeg(int cR, int cG, int cB, double dis, Bitmap picOrigin)
        {
            // Squaring the radius once lets the test compare squared distances without a square
            // root.
            dis *= dis;
            int w = picOrigin.Width;
            int h = picOrigin.Height;
            int tR, tG, tB;
            bool[,] picOrigin_bool = new bool[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    tR = picOrigin.GetPixel(i, j).R - cR;
                    tG = picOrigin.GetPixel(i, j).G - cG;
                    tB = picOrigin.GetPixel(i, j).B - cB;

                    // The test is strict. With centre (100,100,100) and dis 10, pixel
                    // (106,108,100) gives 36 + 64 = 100, which is not below 100, so it is false.
                    if (tR * tR + tG * tG + tB * tB < dis)
                    {
                        picOrigin_bool[i, j] = true;
                    }
                    else
                    {
                        picOrigin_bool[i, j] = false;
                    }
                }
            }
            return picOrigin_bool;
        }
        /// <summary>
        /// Stores R+G+B for each pixel, in the range 0..765. getHistogramLong counts these values
        /// and picSumRGBToBool thresholds them.
        /// </summary>
        public static int[,] picToSumRGB(Bitmap picIn)
        {
            int[,] picSumRGB = new int[picIn.Width, picIn.Height];
            double curProgress = 0;
            // Each column adds Maximum/width, so the bar nears Maximum on the last column.
            // setProgressBarValue clamps any rounding overshoot.
            double progressUnit = (double)picFuns.progressBar1.Maximum / picIn.Width;

            for (int i = 0; i < picIn.Width; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < picIn.Height; j++)
                {
                    picSumRGB[i, j] = picIn.GetPixel(i, j).R + picIn.GetPixel(i, j).G + picIn.GetPixel(i, j).B;
                }
            }
            // The bar is cleared once the work is done, as it is in every method here that drives
            // it.
            picFuns.progressBar1.Value = 0;

            return picSumRGB;
        }
        /// <summary>
        /// Like picToSumRGB, but the channels are weighted. The weights add up to 3, so white still
        /// maps to 765 and the output fits the same thresholds and histogram.
        /// </summary>
        public static int[,] picToSumRGB2(Bitmap picIn)
        {
            int[,] picSumRGB = new int[picIn.Width, picIn.Height];
            double curProgress = 0;
            double progressUnit = (double)picFuns.progressBar1.Maximum / picIn.Width;

            for (int i = 0; i < picIn.Width; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < picIn.Height; j++)
                {
                    // The cast truncates toward zero. Example: (100,100,100) gives 299.99...
                    picSumRGB[i, j] = (int)(picIn.GetPixel(i, j).R * 0.897 + picIn.GetPixel(i, j).G * 1.761 + picIn.GetPixel(i, j).B * 0.342);
                }
            }
            picFuns.progressBar1.Value = 0;

            return picSumRGB;
        }
        /// <summary>
        /// Keeps sums inside the inclusive band [3*limit, 3*max], so limit and max are given as
        /// per-channel averages. Unlike picToBool, it leaves bottomLabel1 unchanged.
        /// </summary>
        public static bool[,] picSumRGBToBool(int[,] sumRGB, double limit, double max)
        {
            bool[,] picOrigin_bool = new bool[sumRGB.GetLength(0), sumRGB.GetLength(1)];
            // Example: limit 100 and max 200 keep sums from 300 to 600. Pixels outside the band
            // stay at the default value false.
            limit *= 3;
            max *= 3;
            int w = sumRGB.GetLength(0);
            int h = sumRGB.GetLength(1);
            double curProgress = 0;
            double progressUnit = (double)picFuns.progressBar1.Maximum / w;

            for (int i = 0; i < w; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < h; j++)
                {
                    if (sumRGB[i, j] >= limit && sumRGB[i, j] <= max)
                    {
                        picOrigin_bool[i, j] = true;
                    }
                }
            }
            picFuns.progressBar1.Value = 0;

            return picOrigin_bool;
        }
        /// <summary>
        /// Does the same as picToSumRGB followed by picSumRGBToBool, but reads the bitmap directly
        /// without keeping the sums.
        /// </summary>
        public static bool[,] picToBool(Bitmap picIn, double limit, double max)
        {
            limit *= 3;
            max *= 3;
            int sum;
            bool[,] picOrigin_bool = new bool[picIn.Width, picIn.Height];
            double curProgress = 0;
            double progressUnit = (double)picFuns.progressBar1.Maximum / picIn.Width;

            for (int i = 0; i < picIn.Width; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < picIn.Height; j++)
                {
                    sum = picIn.GetPixel(i, j).R + picIn.GetPixel(i, j).G + picIn.GetPixel(i, j).B;
                    // The band is inclusive at both ends, so a pixel whose average equals limit or
                    // max is marked true.
                    if (sum >= limit && sum <= max)
                    {
                        picOrigin_bool[i, j] = true;
                    }
                }
            }
            picFuns.progressBar1.Value = 0;
            // Puts the fixed status text back after the run.
            bottomLabel1.Text = bottomWord_str;
            return picOrigin_bool;
        }
        public static bool[,] reverseBool(bool[,] boolIn)
        {
            int w = boolIn.GetLength(0);
            int h = boolIn.GetLength(1);
            bool[,] boolOut = new bool[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    boolOut[i, j] = !boolIn[i, j];
                }
            }
            return boolOut;
        }
        /// <summary>
        /// Thresholds a weighted sum of the chosen channels. Each decimal digit of model weights R,
        /// G or B in turn.
        /// </summary>
        public static bool[,] picToBool(Bitmap picIn, double limit, double max, int model)
        {
            int sum;
            //0<=model<1000, 100 model--R, 10 model--G, 1 model--B;
            int i1 = model / 100;
            int i2 = (model / 10) % 10;
            int i3 = model % 10;
            // Scaling by the digit total keeps limit and max in per-channel terms. Example: model
            // 110 uses R+G and doubles both bounds. Model 0 zeroes every weight and both bounds,
            // so every pixel passes the test and is marked true.
            limit *= i1 + i2 + i3;
            max *= i1 + i2 + i3;
            bool[,] picOrigin_bool = new bool[picIn.Width, picIn.Height];
            double curProgress = 0;
            double progressUnit = (double)picFuns.progressBar1.Maximum / picIn.Width;

            for (int i = 0; i < picIn.Width; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < picIn.Height; j++)
                {
                    sum = picIn.GetPixel(i, j).R * i1 + picIn.GetPixel(i, j).G * i2 + picIn.GetPixel(i, j).B * i3;
                    if (sum >= limit && sum <= max)
                    {
                        picOrigin_bool[i, j] = true;
                    }
                }
            }
            picFuns.progressBar1.Value = 0;
            bottomLabel1.Text = bottomWord_str;
            return picOrigin_bool;
        }
        /// <summary>
        /// Paints in place: true gives white and false gives black. The bitmap's size drives the
        /// loops, so the mask must be at least that large.
        /// </summary>
        public static void boolToWB(bool[,] picIn_bool, Bitmap picResultOrigin)
        {
            double curProgress = 0;
            double progressUnit = (double)picFuns.progressBar1.Maximum / picResultOrigin.Width;

            for (int i = 0; i < picResultOrigin.Width; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < picResultOrigin.Height; j++)
                {
                    if (picIn_bool[i, j])
                    {
                        picResultOrigin.SetPixel(i, j, Color.White);
                    }
                    else
                    {
                        picResultOrigin.SetPixel(i, j, Color.Black);
                    }
                }
            }
            picFuns.progressBar1.Value = 0;
            bottomLabel1.Text = bottomWord_str;
        }
        /// <summary>
        /// Fades everything outside region by setting each pixel's alpha to 50 while keeping its
        /// RGB. The region must lie inside the bitmap.
        /// </summary>
        public static void stressReg(Bitmap picResultOrigin, Rectangle region)
        {
            int picW = picResultOrigin.Width;
            int picH = picResultOrigin.Height;

            // The four passes cover the full-height strips to the left and right of the region,
            // then the strips above and below it limited to the region's columns. As a result,
            // each outside pixel is faded exactly once.
            for (int i = 0; i < region.X; i++)
            {
                for (int j = 0; j < picH; j++)
                {
                    // FromArgb(50, colour) replaces the alpha rather than scaling it, so pixels
                    // that were already faded remain at 50.
                    picResultOrigin.SetPixel(i, j, Color.FromArgb(50, picResultOrigin.GetPixel(i, j)));
                }
            }
            for (int i = region.X + region.Width; i < picW; i++)
            {
                for (int j = 0; j < picH; j++)
                {
                    picResultOrigin.SetPixel(i, j, Color.FromArgb(50, picResultOrigin.GetPixel(i, j)));
                }
            }
            for (int i = 0; i < region.Y; i++)
            {
                for (int j = region.X; j < region.X + region.Width; j++)
                {
                    picResultOrigin.SetPixel(j, i, Color.FromArgb(50, picResultOrigin.GetPixel(j, i)));
                }
            }
            for (int i = region.Y + region.Height; i < picH; i++)
            {
                for (int j = region.X; j < region.X + region.Width; j++)
                {
                    picResultOrigin.SetPixel(j, i, Color.FromArgb(50, picResultOrigin.GetPixel(j, i)));
                }
            }
        }
        /// <summary>
        /// Clamps the value to the range 0..Maximum before assigning it, so accumulated rounding
        /// past the top cannot cause an out-of-range value.
        /// </summary>
        public static void setProgressBarValue(double value)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
            // neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
            int tempValue = Convert.ToInt32(value);
            int tempMax = picFuns.progressBar1.Maximum;
            if (tempValue > tempMax)
            {
                picFuns.progressBar1.Value = tempMax;

            }
            else if (tempValue < 0)
            {
                picFuns.progressBar1.Value = 0;
            }
            else
            {
                picFuns.progressBar1.Value = tempValue;
            }
        }
        /// <summary>
        /// Fits the longer side to maxLength and scales the other side with integer truncation.
        /// Example: 800x600 with maxLength 400 gives 400x300. A square image takes the else branch
        /// and gives maxLength on both sides.
        /// </summary>
        public static Size pictureBoxSize(Bitmap picOrigin, int maxLength)
        {
            int w = 0, h = 0;
            if (picOrigin.Width > picOrigin.Height)
            {
                w = maxLength;
                h = maxLength * picOrigin.Height / picOrigin.Width;
            }
            else
            {
                h = maxLength;
                w = maxLength * picOrigin.Width / picOrigin.Height;
            }
            Size picSize = new Size(w, h);
            return picSize;
        }
        /// <summary>
        /// The larger image/box ratio picks which side gets pinned. Example: 1000x500 in a 400x400
        /// box gives 2.5 &gt; 1.25, so the result is 400x200.
        /// </summary>
        public static Size pictureBoxSize(Bitmap picOrigin, int maxWidth, int maxHeight)
        {
            int w = 0, h = 0;
            if (((double)picOrigin.Width / maxWidth) > ((double)picOrigin.Height / maxHeight))
            {
                w = maxWidth;
                h = maxWidth * picOrigin.Height / picOrigin.Width;
            }
            else
            {
                h = maxHeight;
                w = maxHeight * picOrigin.Width / picOrigin.Height;
            }
            Size picSize = new Size(w, h);
            return picSize;
        }
        /// <summary>
        /// Counts the r by r cells that contain at least one false pixel. This variant also sets
        /// every pixel of such a cell to false in the caller's array.
        /// </summary>
        public static int countBlackGridNum2(bool[,] picIn, int r)
        {
            // The grid side comes from the first dimension only and is used for both axes, so the
            // mask is treated as square. Leftover pixels past sideNum*r are ignored.
            int sideNum = picIn.GetLength(0) / r;
            bool[,] blackGrid = new bool[sideNum, sideNum];
            for (int i = 0; i < sideNum; i++)
            {
                for (int j = 0; j < sideNum; j++)
                {
                    blackGrid[i, j] = true;
                }
            }
            int gridNum = 0;

            double curProgress = 0;
            // Both operands are int, so the division truncates before the conversion to double.
            // Example: Maximum 100 and 30 cells give 3 per step, and the bar tops out at 90.
            double progressUnit = picFuns.progressBar1.Maximum / sideNum;
            for (int i = 0; i < sideNum; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);

                for (int j = 0; j < sideNum; j++)
                {
                    for (int x = r * i; x < r * (i + 1); x++)
                    {
                        for (int y = r * j; y < r * (j + 1); y++)
                        {
                            // At the first false pixel the cell is counted. The break checks below
                            // then leave both pixel loops, so no cell is counted twice.
                            if (!picIn[x, y])
                            {
                                blackGrid[i, j] = false;
                                gridNum++;
                                for (int m = r * i; m < r * (i + 1); m++)
                                {
                                    for (int n = r * j; n < r * (j + 1); n++)
                                    {
                                        picIn[m, n] = false;
                                    }
                                }
                            }
                            if (!blackGrid[i, j])
                            {
                                break;
                            }
                        }
                        if (!blackGrid[i, j])
                        {
                            break;
                        }
                    }
                }
            }
            picFuns.progressBar1.Value = 0;
            return gridNum;
        }
        /// <summary>
        /// Same cell count as countBlackGridNum2, but picIn is only read, never written.
        /// </summary>
        public static int countBlackGridNum(bool[,] picIn, int r)
        {
            int sideNum = picIn.GetLength(0) / r;
            bool[,] blackGrid = new bool[sideNum, sideNum];
            for (int i = 0; i < sideNum; i++)
            {
                for (int j = 0; j < sideNum; j++)
                {
                    blackGrid[i, j] = true;
                }
            }
            int gridNum = 0;
            double curProgress = 0;
            double progressUnit = picFuns.progressBar1.Maximum / sideNum;
            for (int i = 0; i < sideNum; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);

                for (int j = 0; j < sideNum; j++)
                {
                    for (int x = r * i; x < r * (i + 1); x++)
                    {
                        for (int y = r * j; y < r * (j + 1); y++)
                        {
                            if (!picIn[x, y])
                            {
                                blackGrid[i, j] = false;
                                gridNum++;
                            }
                            if (!blackGrid[i, j])
                            {
                                break;
                            }
                        }
                        if (!blackGrid[i, j])
                        {
                            break;
                        }
                    }
                }
            }
            picFuns.progressBar1.Value = 0;
            return gridNum;
        }
        /// <summary>
        /// Scanline flood fill. Starting from the seed, it writes areaID into every unlabelled
        /// pixel that is true in picToScan_bool and 4-connected to the seed. pAreaID must hold 0
        /// only where filling is allowed, because a nonzero label stops a seed.
        /// </summary>
        public static void scanSeed(Point seedFirst, bool[,] picToScan_bool, int areaID, int[,] pAreaID)
        {
            Stack<Point> pSeed = new Stack<Point>();
            pSeed.Push(seedFirst);
            Point seedCur = new Point();
            int x1, x2;
            int k;

            while (pSeed.Count > 0)
            {
                seedCur = pSeed.Pop();
                // A seed can be pushed more than once before it is popped. This check drops
                // repeats. The seed itself is labelled even if its mask value is false.
                if (pAreaID[seedCur.X, seedCur.Y] == 0)
                {
                    pAreaID[seedCur.X, seedCur.Y] = areaID;
                    // The run grows right and then left while the mask stays true, and pixels are
                    // labelled as the run grows. x2 and x1 end up as the inclusive run ends.
                    for (k = 1; seedCur.X + k < picToScan_bool.GetLength(0) && picToScan_bool[seedCur.X + k, seedCur.Y]; k++)
                    {
                        pAreaID[seedCur.X + k, seedCur.Y] = areaID;
                    }
                    x2 = seedCur.X + k - 1;

                    for (k = 1; seedCur.X - k >= 0 && picToScan_bool[seedCur.X - k, seedCur.Y]; k++)
                    {
                        pAreaID[seedCur.X - k, seedCur.Y] = areaID;
                    }
                    x1 = seedCur.X - k + 1;

                    if (seedCur.Y + 1 < picToScan_bool.GetLength(1))
                    {
                        // In the row below, the code pushes the right end of each true run in
                        // x1..x2. A true pixel is an end when its right neighbour is false.
                        // Example: row x = 2..6 reading T T F T T pushes x = 3 here, and x = 6
                        // through the x2 check that follows.
                        for (k = 0; x1 + k < x2; k++)
                        {

                            if (!picToScan_bool[x1 + k + 1, seedCur.Y + 1] && picToScan_bool[x1 + k, seedCur.Y + 1] && pAreaID[x1 + k, seedCur.Y + 1] == 0)
                            {
                                pSeed.Push(new Point(x1 + k, seedCur.Y + 1));
                            }
                        }
                        // x2 is checked separately because the loop stops before it, and a run
                        // reaching x2 may continue past it. Popping that seed later extends the
                        // run both ways.
                        if (picToScan_bool[x2, seedCur.Y + 1] && pAreaID[x2, seedCur.Y + 1] == 0)
                        {
                            pSeed.Push(new Point(x2, seedCur.Y + 1));
                        }
                    }


                    // The row above is seeded the same way, so each scan line is filled from both
                    // directions.
                    if (seedCur.Y - 1 >= 0)
                    {
                        for (k = 0; x1 + k < x2; k++)
                        {

                            if (!picToScan_bool[x1 + k + 1, seedCur.Y - 1] && picToScan_bool[x1 + k, seedCur.Y - 1] && pAreaID[x1 + k, seedCur.Y - 1] == 0)
                            {
                                pSeed.Push(new Point(x1 + k, seedCur.Y - 1));
                            }
                        }
                        if (picToScan_bool[x2, seedCur.Y - 1] && pAreaID[x2, seedCur.Y - 1] == 0)
                        {
                            pSeed.Push(new Point(x2, seedCur.Y - 1));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A variant of scanSeed that also follows diagonal steps just past each run's ends. It is
        /// used by getBlackArea to label black parts.
        /// </summary>
        public static void scanSeed8(Point seedFirst, bool[,] picToScan_bool, int areaID, int[,] pAreaID)
        {
            Stack<Point> pSeed = new Stack<Point>();
            int w = picToScan_bool.GetLength(0);
            int h = picToScan_bool.GetLength(1);
            pSeed.Push(seedFirst);
            Point seedCur = new Point();
            int x1, x2;
            int k;

            while (pSeed.Count > 0)
            {
                seedCur = pSeed.Pop();
                if (pAreaID[seedCur.X, seedCur.Y] == 0)
                {
                    pAreaID[seedCur.X, seedCur.Y] = areaID;
                    for (k = 1; seedCur.X + k < w && picToScan_bool[seedCur.X + k, seedCur.Y]; k++)
                    {
                        pAreaID[seedCur.X + k, seedCur.Y] = areaID;
                    }
                    x2 = seedCur.X + k - 1;

                    for (k = 1; seedCur.X - k >= 0 && picToScan_bool[seedCur.X - k, seedCur.Y]; k++)
                    {
                        pAreaID[seedCur.X - k, seedCur.Y] = areaID;
                    }
                    x1 = seedCur.X - k + 1;

                    if (seedCur.Y + 1 < h)
                    {
                        for (k = 0; x1 + k < x2; k++)
                        {
                            if (picToScan_bool[x1 + k, seedCur.Y + 1] && !picToScan_bool[x1 + k + 1, seedCur.Y + 1] && pAreaID[x1 + k, seedCur.Y + 1] == 0)
                            {
                                pSeed.Push(new Point(x1 + k, seedCur.Y + 1));
                            }
                        }
                        if (picToScan_bool[x2, seedCur.Y + 1] && pAreaID[x2, seedCur.Y + 1] == 0)
                        {
                            pSeed.Push(new Point(x2, seedCur.Y + 1));
                        }
                        //corner
                        if (x1 - 1 >= 0 && picToScan_bool[x1 - 1, seedCur.Y + 1] && !picToScan_bool[x1, seedCur.Y + 1])
                        {
                            // This push happens only when x1 is false in that row. If x1 were
                            // true, a seed already taken from its run would extend left past x1 -
                            // 1 by itself.
                            pSeed.Push(new Point(x1 - 1, seedCur.Y + 1));
                        }
                        if (x2 + 1 < w && picToScan_bool[x2 + 1, seedCur.Y + 1] && !picToScan_bool[x2, seedCur.Y + 1])
                        {
                            // This mirrors the left corner. The diagonal pixel past x2 is needed
                            // only when x2 is false, since a true x2 is pushed above and grows
                            // right.
                            pSeed.Push(new Point(x2 + 1, seedCur.Y + 1));
                        }
                    }

                    if (seedCur.Y - 1 >= 0)
                    {
                        for (k = 0; x1 + k < x2; k++)
                        {
                            if (!picToScan_bool[x1 + k + 1, seedCur.Y - 1] && picToScan_bool[x1 + k, seedCur.Y - 1] && pAreaID[x1 + k, seedCur.Y - 1] == 0)
                            {
                                pSeed.Push(new Point(x1 + k, seedCur.Y - 1));
                            }
                        }
                        if (picToScan_bool[x2, seedCur.Y - 1] && pAreaID[x2, seedCur.Y - 1] == 0)
                        {
                            pSeed.Push(new Point(x2, seedCur.Y - 1));
                        }
                        //corner
                        if (x1 - 1 >= 0 && picToScan_bool[x1 - 1, seedCur.Y - 1] && !picToScan_bool[x1, seedCur.Y - 1])
                        {
                            pSeed.Push(new Point(x1 - 1, seedCur.Y - 1));
                        }
                        if (x2 + 1 < w && picToScan_bool[x2 + 1, seedCur.Y - 1] && !picToScan_bool[x2, seedCur.Y - 1])
                        {
                            pSeed.Push(new Point(x2 + 1, seedCur.Y - 1));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Labels white regions on a coarse grid of holeSide cells, so areas joined only through
        /// passages too narrow to hold a clean cell stay separate. It then copies the labels back
        /// to full size and grows them over the leftover white pixels. areaNum gets the highest
        /// label plus one.
        /// </summary>
        public static int[,] getExactArea(int holeSide, bool[,] picIn, out int areaNum)
        {
            int w = picIn.GetLength(0);
            int h = picIn.GetLength(1);
            int wExtend = w / holeSide;
            int hExtend = h / holeSide;
            bool[,] picOrigin_bool_ext = new bool[wExtend, hExtend];
            int[,] picOrigin_area_ext = new int[wExtend, hExtend];
            bool[,] picOrigin_bool = new bool[w, h];

            int[,] pAreaID = new int[w, h];
            double curProgress = 0;
            setProgressBarValue(curProgress);

            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (!picIn[i, j])
                    {
                        // Full-size map: false pixels become 1, meaning black, and all other
                        // pixels start at 0.
                        pAreaID[i, j] = 1;
                    }
                    picOrigin_bool[i, j] = true;
                }
            }
            curProgress = picFuns.progressBar1.Maximum * 0.05;
            setProgressBarValue(curProgress);

            for (int i = 0; i < wExtend; i++)
            {
                for (int j = 0; j < hExtend; j++)
                {
                    picOrigin_bool_ext[i, j] = true;
                }
            }
            curProgress = picFuns.progressBar1.Maximum * 0.1;
            setProgressBarValue(curProgress);

            double progressUnit = picFuns.progressBar1.Maximum * 0.15 / wExtend;
            // A cell is clean, with _ext true and area 0, only if it has no false pixel. Otherwise
            // it is marked 1 so that the coarse fill treats it as a wall. Example: holeSide 4 on a
            // 10x10 image gives a 2x2 grid that covers only the top-left 8x8 block.
            for (int i = 0; i < wExtend; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < hExtend; j++)
                {
                    for (int x = holeSide * i; x < holeSide * (i + 1); x++)
                    {
                        for (int y = holeSide * j; y < holeSide * (j + 1); y++)//scale
                        {
                            if (!picIn[x, y])
                            {
                                picOrigin_bool_ext[i, j] = false;
                                picOrigin_area_ext[i, j] = 1;
                                for (int m = holeSide * i; m < holeSide * (i + 1); m++)//fill
                                {
                                    for (int n = holeSide * j; n < holeSide * (j + 1); n++)
                                    {
                                        picOrigin_bool[m, n] = false;
                                    }
                                }
                            }
                            if (!picOrigin_bool_ext[i, j])
                            {
                                break;
                            }
                        }
                        if (!picOrigin_bool_ext[i, j])
                        {
                            break;
                        }
                    }
                }
            }
            //scan area
            progressUnit = picFuns.progressBar1.Maximum * 0.2 / wExtend;
            // Labels start at 2, so the coarse values 0 and 1 are never reused as region IDs.
            int blackAreaNum = 1;
            for (int i = 0; i < wExtend; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);
                for (int j = 0; j < hExtend; j++)
                {
                    if (picOrigin_area_ext[i, j] == 0)
                    {
                        blackAreaNum++;
                        // Each still-zero coarse cell starts a new region, and scanSeed labels
                        // every clean cell 4-connected to it.
                        scanSeed(new Point(i, j), picOrigin_bool_ext, blackAreaNum, picOrigin_area_ext);
                    }
                }
            }
            //recorrect;
            for (int i = 0; i < wExtend; i++)
            {
                for (int j = 0; j < hExtend; j++)
                {
                    for (int m = 0; m < holeSide; m++)
                    {
                        for (int n = 0; n < holeSide; n++)
                        {
                            // Only cells labelled above 1 are expanded. Such cells contain no
                            // black pixel, so the pixels they overwrite were all 0, and black
                            // pixels stay 1.
                            if (picOrigin_area_ext[i, j] > 1)
                            {
                                pAreaID[i * holeSide + m, j * holeSide + n] = picOrigin_area_ext[i, j];
                            }
                        }
                    }
                }
            }
            // Highest label plus one, which is the array length that areaArrayToStack(int[,], int)
            // expects.
            areaNum = blackAreaNum + 1;
            curProgress = picFuns.progressBar1.Maximum * 0.8;
            // Spreads labels into the pixels still 0: mixed cells, and the strip outside the
            // coarse grid. Pixels that cannot reach any label stay 0.
            combineWhite(pAreaID);
            setProgressBarValue(curProgress);
            setProgressBarValue(0);

            return pAreaID;
        }
        /// <summary>
        /// Copies the frame-sized block that starts at (frame.X, frame.Y) into a new array, so
        /// index (0,0) of the result is the frame's top-left pixel.
        /// </summary>
        public static bool[,] delFrame(bool[,] picIn, Rectangle frame)
        {
            bool[,] picOut = new bool[frame.Width, frame.Height];
            for (int i = 0; i < frame.Width; i++)
            {
                for (int j = 0; j < frame.Height; j++)
                {
                    picOut[i, j] = picIn[frame.X + i, frame.Y + j];
                }
            }

            return picOut;
        }
        /// <summary>
        /// Same layered growth as combineWhite, but find8SideID also lets labels cross diagonal
        /// steps.
        /// </summary>
        public static void combineWhite8(int[,] pAreaID)
        {
            Stack<Point> pSeed = new Stack<Point>();
            int p;
            int w = pAreaID.GetLength(0);
            int h = pAreaID.GetLength(1);
            Stack<Point> pNewWhite = new Stack<Point>();
            Stack<Point> pWhitePoint = new Stack<Point>();
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (pAreaID[i, j] == 0)
                    {
                        pWhitePoint.Push(new Point(i, j));
                    }
                }
            }
            Point pointCur = new Point();
            int pNum = 1;
            int iW = pAreaID.GetLength(0);
            int iH = pAreaID.GetLength(1);
            // Each round fills one more layer of 0 pixels. The loop stops when no pixel changes,
            // and unreachable pixels are left as 0.
            while (pWhitePoint.Count > 0 && pNum > 0)
            {

                pSeed = pWhitePoint;
                pWhitePoint = new Stack<Point>();
                while (pSeed.Count > 0)
                {
                    pointCur = pSeed.Pop();
                    p = find8SideID(pointCur.X, pointCur.Y, pAreaID, iW, iH);
                    if (p > 1)
                    {
                        // The negative mark hides the new pixel from the rest of this round,
                        // because only values above 1 are read as labels. A label therefore
                        // spreads by one pixel per round, not along the scan order.
                        pAreaID[pointCur.X, pointCur.Y] = -p;
                        pNewWhite.Push(pointCur);
                    }
                    else
                    {
                        pWhitePoint.Push(pointCur);
                    }
                }
                pNum = pNewWhite.Count;
                while (pNewWhite.Count > 0)
                {
                    pointCur = pNewWhite.Pop();
                    pAreaID[pointCur.X, pointCur.Y] *= -1;
                }
            }
        }
        /// <summary>
        /// Grows labels above 1 into 0 pixels, one 4-neighbour layer per round, until nothing
        /// changes. Pixels valued 1 are never changed and block the growth.
        /// </summary>
        public static void combineWhite(int[,] pAreaID)
        {
            Stack<Point> pSeed = new Stack<Point>();
            int p;
            int w = pAreaID.GetLength(0);
            int h = pAreaID.GetLength(1);
            Stack<Point> pNewWhite = new Stack<Point>();
            Stack<Point> pWhitePoint = new Stack<Point>();
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (pAreaID[i, j] == 0)
                    {
                        pWhitePoint.Push(new Point(i, j));
                    }
                }
            }
            Point pointCur = new Point();
            int pNum = 1;
            while (pWhitePoint.Count > 0 && pNum > 0)
            {

                pSeed = pWhitePoint;
                pWhitePoint = new Stack<Point>();
                while (pSeed.Count > 0)
                {
                    pointCur = pSeed.Pop();
                    // A ring of black 1s around a 0 pixel keeps it at 0. When several labels touch
                    // a pixel, the first found in the order +x, -x, +y, -y wins. Example: 0
                    // between label 2 on the left and label 3 on the right becomes 3.
                    p = findFourSideID(pointCur.X, pointCur.Y, pAreaID);
                    if (p > 1)
                    {
                        pAreaID[pointCur.X, pointCur.Y] = -p;
                        pNewWhite.Push(pointCur);
                    }
                    else
                    {
                        pWhitePoint.Push(pointCur);
                    }
                }
                pNum = pNewWhite.Count;
                while (pNewWhite.Count > 0)
                {
                    pointCur = pNewWhite.Pop();
                    // Turns this round's marks positive, so the next round can spread from them.
                    pAreaID[pointCur.X, pointCur.Y] *= -1;
                }
            }
        }
        /// <summary>
        /// 0 gives white, 1 gives black, and higher labels get a colour with each channel between
        /// 50 and 234.
        /// </summary>
        public static Color areaIDToColor(int areaID)
        {
            if (areaID == 0)
            {
                return Color.White;
            }
            else if (areaID == 1)
            {
                return Color.Black;
            }
            else
            {
                // Example: ID 2 gives (600%185+50, 400%185+50, 200%185+50) = (95, 80, 65). IDs
                // that differ by 185 get the same colour.
                return Color.FromArgb(areaID * 300 % 185 + 50, areaID * 200 % 185 + 50, areaID * 100 % 185 + 50);
            }
        }
        /// <summary>
        /// Inverse palette: 0 gives black, 1 gives white, and labels map to channels between 0 and
        /// 184 with no offset. For example, ID 2 gives (45, 30, 15).
        /// </summary>
        public static Color areaIDToColor2(int areaID)
        {
            if (areaID == 0)
            {
                return Color.Black;
            }
            else if (areaID == 1)
            {
                return Color.White;
            }
            else
            {
                return Color.FromArgb(areaID * 300 % 185, areaID * 200 % 185, areaID * 100 % 185);
            }
        }
        /// <summary>
        /// Finds the largest label and sizes the array one past it, so that every label present has
        /// a slot.
        /// </summary>
        public static Area[] areaArrayToStack(int[,] pAreaID)
        {
            int areaNum = 0;
            int w = pAreaID.GetLength(0);
            int h = pAreaID.GetLength(1);
            int x, y;
            for (x = 0; x < w; x++)
            {
                for (y = 0; y < h; y++)
                {
                    if (pAreaID[x, y] > areaNum)
                    {
                        areaNum = pAreaID[x, y];
                    }
                }
            }
            Area[] allArea = areaArrayToStack(pAreaID, areaNum + 1);
            return allArea;
        }
        /// <summary>
        /// Builds one Area per index, with the index used as its ID, and pushes every pixel of the
        /// map onto the items of its label. areaNum must exceed every label in pAreaID.
        /// </summary>
        public static Area[] areaArrayToStack(int[,] pAreaID, int areaNum)
        {
            int w = pAreaID.GetLength(0);
            int h = pAreaID.GetLength(1);
            Area[] allArea = new Area[areaNum];//0--whiteArea,1--blackArea
            allArea[0] = new Area(0, Color.FromArgb(255, 255, 255));
            allArea[1] = new Area(1, Color.FromArgb(0, 0, 0));
            for (int i = 2; i < areaNum; i++)
            {
                allArea[i] = new Area(i, areaIDToColor(i));
            }
            int nowAreaID;
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    nowAreaID = pAreaID[i, j];
                    // Pixels are pushed column by column, so popping items returns them in reverse
                    // scan order.
                    allArea[nowAreaID].items.Push(new Point(i, j));
                }
            }

            return allArea;
        }
        /// <summary>
        /// Labels white regions of a mask, 4-connected, with IDs from 2 up, and returns the last ID
        /// used. Two white regions give labels 2 and 3 and a return value of 3. pAreaID must start
        /// all zero.
        /// </summary>
        public static int getWhiteArea(bool[,] picOrigin_bool, int[,] pAreaID)
        {
            //pAreaID每个点要么是0（白色部分）,要么是1（黑色部分)
            int w = picOrigin_bool.GetLength(0);
            int h = picOrigin_bool.GetLength(1);
            double curProgress = 0;
            setProgressBarValue(curProgress);

            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (!picOrigin_bool[i, j])
                    {
                        // Black pixels become walls. Only pixels still at 0 can become seeds
                        // below.
                        pAreaID[i, j] = 1;//white--0,black--1
                    }
                }
            }
            curProgress = picFuns.progressBar1.Maximum * 0.2;
            setProgressBarValue(curProgress);

            double progressUnit = picFuns.progressBar1.Maximum * 0.8 / w;
            int whiteAreaNum = 1;
            for (int i = 0; i < w; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);

                for (int j = 0; j < h; j++)
                {
                    if (pAreaID[i, j] == 0)
                    {
                        whiteAreaNum++;
                        // Each pixel still at 0 begins a new region. scanSeed labels the pixel and
                        // everything connected to it, so the scan skips them later.
                        scanSeed(new Point(i, j), picOrigin_bool, whiteAreaNum, pAreaID);
                    }
                }
            }
            setProgressBarValue(0);

            return whiteAreaNum;
        }
        /// <summary>
        /// Labels black regions with scanSeed8 and returns the highest label plus one. In this map,
        /// 1 marks white pixels rather than black ones.
        /// </summary>
        public static int getBlackArea(bool[,] picOrigin_bool, int[,] pAreaID)
        {
            //pAreaID每个点要么是0（白色部分）,要么是1（黑色部分)
            int w = picOrigin_bool.GetLength(0);
            int h = picOrigin_bool.GetLength(1);
            bool[,] picScan = new bool[w, h];
            double curProgress = 0;
            setProgressBarValue(curProgress);

            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    if (!picOrigin_bool[i, j])
                    {
                        // The mask is inverted so that black pixels count as fillable for
                        // scanSeed8, while white ones are walled off by the 1 written in pAreaID.
                        picScan[i, j] = true;
                    }
                    else
                    {
                        pAreaID[i, j] = 1;//white--0,black--1
                    }
                }
            }
            curProgress = picFuns.progressBar1.Maximum * 0.2;
            setProgressBarValue(curProgress);

            double progressUnit = picFuns.progressBar1.Maximum * 0.8 / w;
            int blackAreaNum = 1;
            for (int i = 0; i < w; i++)
            {
                curProgress += progressUnit;
                setProgressBarValue(curProgress);

                for (int j = 0; j < h; j++)
                {
                    if (pAreaID[i, j] == 0)
                    {
                        blackAreaNum++;
                        scanSeed8(new Point(i, j), picScan, blackAreaNum, pAreaID);
                    }
                }
            }
            setProgressBarValue(0);

            // Returns one past the last label, ready to pass as areaNum to areaArrayToStack.
            return blackAreaNum + 1;
        }
        /// <summary>
        /// Paints the map into region of picResult with areaIDToColor. The map's (0,0) lands at
        /// (region.X, region.Y), and the map must be at least region's size.
        /// </summary>
        public static void arrayToPic(int[,] pAreaID, Bitmap picResult, Rectangle region)
        {
            for (int i = 0; i < region.Width; i++)
            {
                for (int j = 0; j < region.Height; j++)
                {
                    picResult.SetPixel(region.X + i, region.Y + j, areaIDToColor(pAreaID[i, j]));
                }
            }
        }
        /// <summary>
        /// Same as arrayToPic, but uses the inverse palette of areaIDToColor2.
        /// </summary>
        public static void arrayToPic2(int[,] pAreaID, Bitmap picResult, Rectangle region)
        {
            for (int i = 0; i < region.Width; i++)
            {
                for (int j = 0; j < region.Height; j++)
                {
                    picResult.SetPixel(region.X + i, region.Y + j, areaIDToColor2(pAreaID[i, j]));
                }
            }
        }
        /// <summary>
        /// Returns the first 4-neighbour label above 1, checked in the order +x, -x, +y, -y, or 0
        /// if there is none. Values 0 and 1, and the negative marks that combineWhite writes, are
        /// never returned.
        /// </summary>
        public static int findFourSideID(int x, int y, int[,] pAreaID)
        {
            if (x + 1 < pAreaID.GetLength(0) && pAreaID[x + 1, y] > 1)
            {
                return pAreaID[x + 1, y];
            }
            if (x - 1 >= 0 && pAreaID[x - 1, y] > 1)
            {
                return pAreaID[x - 1, y];
            }
            if (y + 1 < pAreaID.GetLength(1) && pAreaID[x, y + 1] > 1)
            {
                return pAreaID[x, y + 1];
            }
            if (y - 1 >= 0 && pAreaID[x, y - 1] > 1)
            {
                return pAreaID[x, y - 1];
            }

            return 0;
        }
        /// <summary>
        /// Checks the four edge neighbours first and then the diagonals. A side label therefore
        /// always wins over a corner label.
        /// </summary>
        public static int find8SideID(int x, int y, int[,] pAreaID, int w, int h)
        {
            if (x + 1 < w && pAreaID[x + 1, y] > 1)
            {
                return pAreaID[x + 1, y];
            }
            if (x - 1 >= 0 && pAreaID[x - 1, y] > 1)
            {
                return pAreaID[x - 1, y];
            }
            if (y + 1 < h && pAreaID[x, y + 1] > 1)
            {
                return pAreaID[x, y + 1];
            }
            if (y - 1 >= 0 && pAreaID[x, y - 1] > 1)
            {
                return pAreaID[x, y - 1];
            }
            //corner
            if (x + 1 < w && y + 1 < h && pAreaID[x + 1, y + 1] > 1)
            {
                return pAreaID[x + 1, y + 1];
            }
            if (x + 1 < w && y - 1 >= 0 && pAreaID[x + 1, y - 1] > 1)
            {
                return pAreaID[x + 1, y - 1];
            }
            if (x - 1 >= 0 && y + 1 < h && pAreaID[x - 1, y + 1] > 1)
            {
                return pAreaID[x - 1, y + 1];
            }
            if (x - 1 >= 0 && y - 1 >= 0 && pAreaID[x - 1, y - 1] > 1)
            {
                return pAreaID[x - 1, y - 1];
            }

            return 0;
        }
        /// <summary>
        /// True if any 4-neighbour is false. The upper bounds come from regSide, not from the array
        /// size.
        /// </summary>
        public static bool findFourSideBlack(int x, int y, bool[,] picOrigin_bool)
        {
            if (x + 1 < regSide && !picOrigin_bool[x + 1, y])
            {
                return true;
            }
            if (x - 1 >= 0 && !picOrigin_bool[x - 1, y])
            {
                return true;
            }
            if (y + 1 < regSide && !picOrigin_bool[x, y + 1])
            {
                return true;
            }
            if (y - 1 >= 0 && !picOrigin_bool[x, y - 1])
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True if any 4-neighbour holds 1, with regSide bounding both axes.
        /// </summary>
        public static bool findFourSideBlack(int x, int y, int[,] pAreaID)
        {
            if (x + 1 < regSide && pAreaID[x + 1, y] == 1)
            {
                return true;
            }
            if (x - 1 >= 0 && pAreaID[x - 1, y] == 1)
            {
                return true;
            }
            if (y + 1 < regSide && pAreaID[x, y + 1] == 1)
            {
                return true;
            }
            if (y - 1 >= 0 && pAreaID[x, y - 1] == 1)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// True if any 4-neighbour has a different label. It is also true on the outer rows and
        /// columns of the regSide square, so those always count as edge pixels.
        /// </summary>
        public static bool findFourSideDiffer(int x, int y, int[,] pAreaID)
        {
            if (x + 1 < pAreaID.GetLength(0) && pAreaID[x + 1, y] != pAreaID[x, y])
            {
                return true;
            }
            if (x - 1 >= 0 && pAreaID[x - 1, y] != pAreaID[x, y])
            {
                return true;
            }
            if (y + 1 < pAreaID.GetLength(1) && pAreaID[x, y + 1] != pAreaID[x, y])
            {
                return true;
            }
            if (y - 1 >= 0 && pAreaID[x, y - 1] != pAreaID[x, y])
            {
                return true;
            }
            if (x == 0 || y == 0 || x == regSide - 1 || y == regSide - 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Like findFourSideDiffer, but without the border rule, so an image-edge pixel counts only
        /// if a neighbour differs.
        /// </summary>
        public static bool findFourSideDiffer2(int x, int y, int[,] pAreaID)
        {
            if (x + 1 < pAreaID.GetLength(0) && pAreaID[x + 1, y] != pAreaID[x, y])
            {
                return true;
            }
            if (x - 1 >= 0 && pAreaID[x - 1, y] != pAreaID[x, y])
            {
                return true;
            }
            if (y + 1 < pAreaID.GetLength(1) && pAreaID[x, y + 1] != pAreaID[x, y])
            {
                return true;
            }
            if (y - 1 >= 0 && pAreaID[x, y - 1] != pAreaID[x, y])
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Collects every pixel that has a differently labelled 4-neighbour. Both sides of each
        /// label boundary are included.
        /// </summary>
        public static Stack<Point> findAllEdge(int[,] pAreaID)
        {
            Stack<Point> tempResult = new Stack<Point>();
            for (int i = 0; i < pAreaID.GetLength(0); i++)
            {
                for (int j = 0; j < pAreaID.GetLength(1); j++)
                {
                    if (findFourSideDiffer2(i, j, pAreaID))
                    {
                        tempResult.Push(new Point(i, j));
                    }
                }
            }
            return tempResult;
        }
        /// <summary>
        /// True only when a 4-neighbour carries a real label above 1 that differs from this pixel.
        /// A neighbour with 0 or 1 never counts. The check order is -x, -y, +x, +y.
        /// </summary>
        public static bool find4DifferRegion(int[,] pAreaID, int x, int y)
        {
            if (x > 0 && pAreaID[x - 1, y] > 1 && pAreaID[x - 1, y] != pAreaID[x, y])
            {
                return true;
            }
            else if (y > 0 && pAreaID[x, y - 1] > 1 && pAreaID[x, y - 1] != pAreaID[x, y])
            {
                return true;
            }
            else if (x < pAreaID.GetLength(0) - 1 && pAreaID[x + 1, y] > 1 && pAreaID[x + 1, y] != pAreaID[x, y])
            {
                return true;
            }
            else if (y < pAreaID.GetLength(1) - 1 && pAreaID[x, y + 1] > 1 && pAreaID[x, y + 1] != pAreaID[x, y])
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Copies element by element into a new array of the same size, so later writes to either
        /// array do not affect the other.
        /// </summary>
        public static bool[,] copyArray(bool[,] arrayIn)
        {
            int w = arrayIn.GetLength(0);
            int h = arrayIn.GetLength(1);
            bool[,] arrayOut = new bool[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    arrayOut[i, j] = arrayIn[i, j];
                }
            }
            return arrayOut;
        }
        public static int[,] copyArray(int[,] arrayIn)
        {
            int w = arrayIn.GetLength(0);
            int h = arrayIn.GetLength(1);
            int[,] arrayOut = new int[w, h];
            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    arrayOut[i, j] = arrayIn[i, j];
                }
            }
            return arrayOut;
        }
        /// <summary>
        /// Integer mean of the three channels, in the range 0..255. Example: (10,20,31) gives 61/3
        /// = 20.
        /// </summary>
        public static int[,] picToGray(Bitmap picOrigin)
        {
            int w = picOrigin.Width;
            int h = picOrigin.Height;
            int[,] grayPic = new int[w, h];

            for (int i = 0; i < w; i++)
            {
                for (int j = 0; j < h; j++)
                {
                    grayPic[i, j] = (picOrigin.GetPixel(i, j).R + picOrigin.GetPixel(i, j).G + picOrigin.GetPixel(i, j).B) / 3;
                }
            }
            return grayPic;
        }
        /// <summary>
        /// Sets each area's edgeNum to the number of its pixels that lie on the image's outer rows
        /// or columns. A corner pixel counts once.
        /// </summary>
        public static void setEdgeNum(Area[] allArea, int[,] pAreaID)
        {
            int w = pAreaID.GetLength(0);
            int h = pAreaID.GetLength(1);
            Point p;
            Stack<Point> pTemp;
            for (int i = 0; i < allArea.Length; i++)
            {
                allArea[i].edgeNum = 0;
                // Iterating a copy leaves each area's items stack unchanged.
                pTemp = new Stack<Point>(allArea[i].items);
                while (pTemp.Count > 0)
                {
                    p = pTemp.Pop();
                    if (p.X == 0 || p.X == w - 1 || p.Y == 0 || p.Y == h - 1)
                    {
                        allArea[i].edgeNum++;
                    }
                }
            }
        }
        /// <summary>
        /// Areas with more than maxNum border pixels become 1, meaning black, in a copy of the map.
        /// The original map is kept. edgeNum must have been filled by setEdgeNum. Areas 0 and 1 are
        /// tested like any other area.
        /// </summary>
        public static int[,] cleanEdgeArea(Area[] allArea, int[,] pAreaID, double maxNum)
        {
            int[,] newPAreaID = copyArray(pAreaID);
            Stack<Point> pTemp;
            Point p;
            for (int i = 0; i < allArea.Length; i++)
            {
                if (allArea[i].edgeNum > maxNum)
                {
                    // Example: with maxNum 10, an area with 11 border pixels is painted black,
                    // while one with exactly 10 is kept.
                    pTemp = new Stack<Point>(allArea[i].items);
                    while (pTemp.Count > 0)
                    {
                        p = pTemp.Pop();
                        newPAreaID[p.X, p.Y] = 1;//全部补成黑色
                    }
                }
            }

            return newPAreaID;
        }
        /// <summary>
        /// Turns each point into {index, X, Y} strings. Copying a Stack reverses it, so index 1
        /// goes to the bottom point of points, and the returned stack has the highest index on top.
        /// </summary>
        public static Stack<Object> pointsToObjects(Stack<Point> points)
        {
            Stack<Point> pTemp = new Stack<Point>(points);
            Stack<Object> pOut = new Stack<Object>();
            Point p;
            int xx = 1;
            while (pTemp.Count > 0)
            {
                p = pTemp.Pop();
                pOut.Push(new string[3] { xx.ToString(), p.X.ToString(), p.Y.ToString() });
                xx++;
            }
            return pOut;
        }
        /// <summary>
        /// Counts how many cells hold each value. The 768 buckets cover the 0..765 sums from
        /// picToSumRGB, and every value must lie in 0..767.
        /// </summary>
        public static int[] getHistogramLong(int[,] sumRGB)
        {//获得每个点之和的分别点数
            int[] histogram = new int[768];
            // foreach over a two-dimensional array visits every element, so no width and height
            // loops are needed.
            foreach (int cv in sumRGB)
            {
                histogram[cv]++;
            }
            return histogram;
        }
    }
}
