/*
 * Holds one static progress bar field that other classes can set and read.
 */
namespace 分形2005
{
    public class tableForm
    {
        public static System.Windows.Forms.ToolStripProgressBar progressBar1;
    }
}
