/*
 * Drives the main form through a Ui harness to check the help menu, both quit controls, and that
 * closing is refused while an RSA run is going. Each test builds its own Ui, so the form, the temp
 * folder and the settings are torn down between tests.
 */
using System.IO;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;

namespace Security.Tests
{
    public class HelpQuitTests
    {
        [Fact]
        public void HelpFileShipsBesideTheProgramAndTheMenuReportsItsPath()
        {
            // CodeBase is a URI, and LocalPath turns it into a file path so the help file is
            // looked for in the tested assembly's folder.
            string program = new System.Uri(typeof(Form1).Assembly.CodeBase).LocalPath;
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(program), "ヘルプ.chm")));
            using (var ui = new Ui())
            {
                //このMonoのProcess.Startは文書を開けないので、コードのメッセージが出る
                ui.Run(() => ui.Get<ToolStripMenuItem>("ヘルプToolStripMenuItem1").PerformClick(), ui.Msg());
                // Messages holds the text of each message box answered by ui.Msg, in the order the
                // boxes appeared.
                Assert.EndsWith("ヘルプ.chm\nが見つかりません。", ui.Messages[0]);
            }
        }

        [Fact]
        public void QuitAsksFirstAndClosesOnOk()
        {
            using (var ui = new Ui())
            {
                // Cancel on the confirmation leaves the window open; the next click answers OK,
                // and that must dispose the form.
                ui.Run(() => ui.Get<Button>("CloseButton").PerformClick(), ui.Msg(DialogResult.Cancel));
                Assert.Equal("アプリケーションを終了しますか？", ui.Messages[0]);
                Assert.True(ui.Form.Visible);
                ui.Run(() => ui.Get<Button>("CloseButton").PerformClick(), ui.Msg());
                Assert.True(ui.Form.IsDisposed);
            }
            using (var ui = new Ui())
            {
                // The menu item goes through the same confirmation, so one OK answer is expected
                // and the form ends up disposed.
                ui.Run(() => ui.Get<ToolStripMenuItem>("閉じるToolStripMenuItem").PerformClick(), ui.Msg());
                Assert.True(ui.Form.IsDisposed);
            }
        }

        [Fact]
        public void ClosingIsRefusedWhileARunIsGoing()
        {
            using (var ui = new Ui())
            {
                // Starts true so the assertion fails if the answer callback never runs.
                bool closedDuringRun = true;
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.SetList(ui.File("a.txt", 10));
                // The dialog opened by the RSA button is handled here: Close is called on the main
                // form while the dialog is still shown, then the dialog's Cancel_Button ends the
                // run.
                ui.Run(() => ui.Get<Button>("RSA_EncryptoButton").PerformClick(), f =>
                {
                    ui.Form.Close();
                    closedDuringRun = ui.Form.IsDisposed;
                    Ui.Get<Button>(f, "Cancel_Button").PerformClick();
                });
                Assert.False(closedDuringRun);
                // Once the run has returned, the same Close call must dispose the form.
                ui.Form.Close();
                Assert.True(ui.Form.IsDisposed);
            }
        }
    }
}
