/*
 * Loads an image, thresholds it into a dark/light grid and runs three analyses on that grid: dark
 * regions as particles or pores, skeleton lines as cracks, and a box-counting fractal dimension.
 * openPic must run first, because the binary, particle, crack and fractal handlers return at once
 * while no image is loaded. The particle and crack runs show a coloured ID map and a table, write
 * XML beside the image, and keep two numeric columns for the distribution window. This class never
 * sets mainForm or bottomLabel1 itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace 分形2005
{
    public partial class picForm : Form
    {
        /// <summary>
        /// Static, so all instances share it; every table, distribution and rose window opened here
        /// becomes its MDI child.
        /// </summary>
        public static Form mainForm;
        public ToolStripProgressBar progressBar1;
        /// <summary>
        /// openPic and the analyses write to its Text, so it must be assigned before any of them
        /// runs.
        /// </summary>
        public ToolStripStatusLabel bottomLabel1;
        /// <summary>
        /// Stays null until openPic succeeds; the analysis handlers test only this field before
        /// they start.
        /// </summary>
        private Bitmap picOrigin;
        private string picFolder;
        // The values of the last analysis, handed to the distribution window.
        private double[] valueA, valueB;
        private string nameA, nameB;

        public picForm()
        {
            InitializeComponent();
        }

        private void open_btn_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Image files|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                openPic(openFileDialog1.FileName);
            }
        }

        public void openPic(string fileName)
        {
            // If the file cannot be read, the constructor throws before picOrigin changes, so the
            // previous image stays loaded.
            picOrigin = new Bitmap(fileName);
            // GetFullPath runs first so that a bare file name still gives a real folder and not an
            // empty string.
            picFolder = Path.GetDirectoryName(Path.GetFullPath(fileName));
            // Next comes the automatic threshold. Math.Round rounds halves to even, so a sum limit
            // of 472.5 gives 157.5 per channel and then 158; sums never pass 765, so the result
            // fits the box's 0 to 255 range.
            pictureBox1.Image = picOrigin;
            // The histogram is of R+G+B sums; picToBool's limit is per channel.
            numericUpDown_threshold.Value = (decimal)Math.Round(mathFuns.optimalT(picFuns.getHistogramLong(picFuns.picToSumRGB(picOrigin))) / 3);
            bottomLabel1.Text = fileName;
        }

        // Dark pixels (false) are the objects: pores, particles and cracks.
        private bool[,] getBool()
        {
            // The threshold box is read on every call, so editing it changes the next analysis
            // without reopening the image.
            return picFuns.picToBool(picOrigin, (double)numericUpDown_threshold.Value, 255);
        }

        private void binary_btn_Click(object sender, EventArgs e)
        {
            if (picOrigin == null)
            {
                return;
            }
            Bitmap picBinary = new Bitmap(picOrigin.Width, picOrigin.Height);
            picFuns.boolToWB(getBool(), picBinary);
            pictureBox1.Image = picBinary;
        }

        private void particles_btn_Click(object sender, EventArgs e)
        {
            if (picOrigin == null)
            {
                return;
            }
            bool[,] picBool = getBool();
            // Same size as the bool grid and indexed [x, y]. It goes to getBlackArea and
            // areaArrayToStack, and is later read as the ID map for perimeters and for the
            // coloured picture.
            int[,] pAreaID = new int[picBool.GetLength(0), picBool.GetLength(1)];
            Area[] allArea = picFuns.areaArrayToStack(pAreaID, picFuns.getBlackArea(picBool, pAreaID));
            Stack<Object> rows = new Stack<Object>();
            // Entries 0 and 1 of allArea are not reported, so each array has one slot per reported
            // region, and region i is stored at i - 2.
            double[] areas = new double[allArea.Length - 2];
            double[] perimeters = new double[allArea.Length - 2];
            for (int i = 2; i < allArea.Length; i++)
            {
                Area area = allArea[i];
                int minX = int.MaxValue, maxX = 0, minY = int.MaxValue, maxY = 0;
                foreach (Point p in area.items)
                {
                    // A pixel adds one to the perimeter when findFourSideDiffer2 holds for it, so
                    // the perimeter is a pixel count. For example, a 40 by 20 rectangle gives 2*40
                    // + 2*18 = 116.
                    if (picFuns.findFourSideDiffer2(p.X, p.Y, pAreaID))
                    {
                        area.perimeter++;
                    }
                    minX = Math.Min(p.X, minX);
                    maxX = Math.Max(p.X, maxX);
                    minY = Math.Min(p.Y, minY);
                    maxY = Math.Max(p.Y, maxY);
                }
                // The bounds are inclusive pixel indices, hence the +1: x from 140 to 179 gives a
                // width of 40.
                area.fWidth = maxX - minX + 1;
                area.fHeight = maxY - minY + 1;
                area.fDirection = mathFuns.lineDirection(area.items.ToArray());
                areas[i - 2] = area.items.Count;
                perimeters[i - 2] = area.perimeter;
                rows.Push(new string[] { (area.ID - 1).ToString(), area.items.Count.ToString(), area.perimeter.ToString(), area.fWidth.ToString(), area.fHeight.ToString(), Math.Round(area.fDirection, 2).ToString() });
            }
            showResult(pAreaID, rows, new string[] { "ID", "Area", "Perimeter", "Width", "Height", "Direction" }, areas, "Area", perimeters, "Perimeter");
            xmlFs.createParticlesXML(allArea, picFolder);
            bottomLabel1.Text = areas.Length + " particles (pores) found, saved to " + picFolder + @"\particles.xml";
        }

        private void cracks_btn_Click(object sender, EventArgs e)
        {
            if (picOrigin == null)
            {
                return;
            }
            bool[,] picBool = getBool();
            int w = picBool.GetLength(0);
            int h = picBool.GetLength(1);
            int step;
            // clearCorner thins the skeleton's staircase corners, which findVertex would otherwise take
            // for crossings.
            bool[,] picGuJia = mpfun.caiJian(mpfun.clearCorner(mpfun.gujia(picBool, 20, out step)), (int)numericUpDown_prune.Value);
            int[,] vertexType = new int[w, h];
            foreach (vPoint v in measFuns.findVertex(picGuJia))
            {
                vertexType[v.X, v.Y] = v.type;
            }
            gPoint[] allNode = measFuns.combineVertex(vertexType, 3, false).ToArray();
            // With pixelAnalyse true, a line whose end is never found keeps B at (0,0), which
            // addVpointParent turns to null and cleanLine cannot read.
            line[] allLine = measFuns.findLine(picGuJia, allNode, false).ToArray();
            measFuns.addVpointParent(allLine, allNode, new Rectangle(0, 0, w, h));
            allLine = measFuns.cleanLine(allLine);
            // IDs are assigned after cleanLine, so they run from 1 to n with no gaps. itemArray is
            // also filled from items here, before the measurements below.
            for (int i = 0; i < allLine.Length; i++)
            {
                allLine[i].itemArray = allLine[i].items.ToArray();
                allLine[i].id = i + 1;
            }
            measFuns.setLength(allLine);
            // A static flag, reset before getAllWidth so that a value from an earlier run does not
            // carry over.
            measFuns.haveOverWidth = false;
            // The maximum-width box value passes through getAroundPoints into the width
            // measurement, which reads both the skeleton and the bool grid.
            line.addAverWidth(measFuns.getAllWidth(picGuJia, picBool, mathFuns.getAroundPoints((int)numericUpDown_maxWidth.Value)), allLine);
            line.addLength1(allLine);
            line.addLength2(allLine);
            line.getDirection(allLine);
            // The returned ID map colours the result picture, and each line's bigItems count fills
            // the table's Area column.
            int[,] pBigLineID = line.createBigItems(allLine, picBool);

            Stack<Object> rows = new Stack<Object>();
            double[] lengths = new double[allLine.Length];
            double[] widths = new double[allLine.Length];
            for (int i = 0; i < allLine.Length; i++)
            {
                line l = allLine[i];
                lengths[i] = l.length;
                widths[i] = l.averWidth;
                rows.Push(new string[] { l.id.ToString(), l.bigItems.Count.ToString(), Math.Round(l.length, 2).ToString(), Math.Round(l.averWidth, 2).ToString(), Math.Round(l.direction, 2).ToString(), l.A.ToString(), l.B.ToString() });
            }
            showResult(pBigLineID, rows, new string[] { "ID", "Area", "Length", "Width", "Direction", "A", "B" }, lengths, "Length", widths, "Width");
            xmlFs.createCracksXML(allLine, picFolder);
            bottomLabel1.Text = allLine.Length + " cracks found, saved to " + picFolder + @"\cracks.xml";
        }

        // Shows the coloured map and the table of an analysis, and keeps two of its columns for
        // the distribution window.
        private void showResult(int[,] pAreaID, Stack<Object> rows, string[] columnNames, double[] A, string Aname, double[] B, string Bname)
        {
            Bitmap picResult = new Bitmap(pAreaID.GetLength(0), pAreaID.GetLength(1));
            picFuns.arrayToPic(pAreaID, picResult, new Rectangle(0, 0, picResult.Width, picResult.Height));
            pictureBox1.Image = picResult;
            showTable(rows, columnNames);
            // Each particle or crack run replaces these, so the distribution window only ever
            // receives the latest analysis.
            valueA = A;
            valueB = B;
            nameA = Aname;
            nameB = Bname;
        }

        private void showTable(Stack<Object> rows, params string[] columnNames)
        {
            dataBox box = new dataBox(rows);
            box.MdiParent = mainForm;
            box.setColumnName(columnNames);
            box.Show();
        }

        private void distribution_btn_Click(object sender, EventArgs e)
        {
            probabilityForm form = new probabilityForm();
            form.MdiParent = mainForm;
            // No image is needed here; before any particle or crack run, the form opens without
            // data.
            if (valueA != null)
            {
                form.setAB(valueA, valueB);
                form.setABLabel(nameA, nameB);
                form.setParameters("1", "7");
            }
            form.Show();
        }

        private void rose_btn_Click(object sender, EventArgs e)
        {
            roseMapForm form = new roseMapForm();
            form.MdiParent = mainForm;
            form.Show();
        }

        // Box counting on the top-left square whose side has many divisors: D is the slope of
        // log N(r) against log(1/r).
        private void boxCount_btn_Click(object sender, EventArgs e)
        {
            if (picOrigin == null)
            {
                return;
            }
            bool[,] picBool = getBool();
            // regSide is static on picFuns, so it keeps its value after this run. For a 200 by 200
            // image it comes out as 180.
            picFuns.regSide = mathFuns.moreDivisorNum(Math.Min(picBool.GetLength(0), picBool.GetLength(1)), 0.8);
            bool[,] region = picFuns.delFrame(picBool, new Rectangle(0, 0, picFuns.regSide, picFuns.regSide));
            List<double> X = new List<double>();
            List<double> Y = new List<double>();
            Stack<Object> rows = new Stack<Object>();
            // Only divisors of the side are used, so the boxes tile the square exactly; for 180
            // that gives 17 sizes, from 1 to 90.
            for (int r = 1; r < picFuns.regSide; r++)
            {
                if (picFuns.regSide % r != 0)
                {
                    continue;
                }
                int N = picFuns.countBlackGridNum(region, r);
                rows.Push(new string[] { r.ToString(), N.ToString() });
                // A zero count is still shown in the table but left out of the fit, because log 0
                // is minus infinity.
                if (N > 0)
                {
                    X.Add(Math.Log(1.0 / r));
                    Y.Add(Math.Log(N));
                }
            }
            double fitR, a;
            // For a straight one-pixel line, N = 180/r, so log N = log 180 + log(1/r) and the
            // slope D is 1.
            double D = mathFuns.linear(X.ToArray(), Y.ToArray(), out fitR, out a);
            showTable(rows, "Box side", "Boxes");
            bottomLabel1.Text = "Fractal dimension (box counting): " + Math.Round(D, 4) + ", r: " + Math.Round(fitR, 4);
        }
    }
}
