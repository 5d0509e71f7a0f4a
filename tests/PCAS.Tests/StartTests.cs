/*
 * Opens the main window through UI.StartPicForm and checks that it has one MDI child, a picForm.
 * It also checks that this child and the static fields of mpfun, picFuns and tableForm all hold
 * the window's one progress bar and status label, so progress and messages from any of them reach
 * the same status strip.
 */
using Xunit;

namespace 分形2005.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensPicFormAndHandsOutItsStatusStrip()
        {
            regionForm main;
            picForm pic = UI.StartPicForm(out main);

            Assert.Single(main.MdiChildren);
            Assert.EndsWith(" V2.322", main.Text);
            var bar = UI.Get<System.Windows.Forms.ToolStripProgressBar>(main, "toolStripProgressBar1");
            var label = UI.Get<System.Windows.Forms.ToolStripStatusLabel>(main, "toolStripStatusLabel1");
            Assert.Same(bar, pic.progressBar1);
            Assert.Same(bar, mpfun.progressBar1);
            Assert.Same(bar, picFuns.progressBar1);
            Assert.Same(bar, tableForm.progressBar1);
            Assert.Same(label, pic.bottomLabel1);
            Assert.Same(label, mpfun.bottomLabel1);
            Assert.Same(label, picFuns.bottomLabel1);
            Assert.Same(main, picForm.mainForm);
            main.Close();
        }
    }
}
