/*
 * Opens the main form once and checks its icon, the single image list entry, the selected USB
 * option, the zero file count, the drive prompt text and the hidden progress bar.
 */
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithResourcesAndInitialState()
        {
            using (var ui = new Ui())
            {
                Assert.True(ui.Form.Visible);
                Assert.NotNull(ui.Form.Icon);
                Assert.Single(ui.Get<ImageList>("imageList1").Images);
                Assert.Equal("keylock01-012.gif", ui.Get<ImageList>("imageList1").Images.Keys[0]);
                Assert.True(ui.Get<RadioButton>("USBradioButton1").Checked);
                Assert.Equal("ファイル数：0", ui.Get<Label>("label3").Text);
                Assert.Equal("ドライブを挿入してください", ui.Get<ComboBox>("DriveComboBox").Text);
                Assert.False(ui.Form.progressBar1.Visible);
            }
        }
    }
}
