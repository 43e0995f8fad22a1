using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;

namespace Security.Tests
{
    public class AesTests
    {
        [Fact]
        public void PasswordEncryptThenDecryptByEnterGivesTheSameBytesBack()
        {
            using (var ui = new Ui())
            {
                string big = ui.File("big.txt", 25000), small = ui.File("small.dat", 100);
                byte[] bigBytes = File.ReadAllBytes(big), smallBytes = File.ReadAllBytes(small);
                ui.SetList(big, small);
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;

                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("secret1"), ui.Msg());

                string bigEnc = Path.ChangeExtension(big, ".enc"), smallEnc = Path.ChangeExtension(small, ".enc");
                Assert.Equal(new[] { bigEnc, smallEnc }, ui.List().OrderBy(p => p));
                Assert.Equal("ファイルが暗号化されました。", ui.Messages[0]);
                Assert.NotEqual(bigBytes, File.ReadAllBytes(bigEnc).Skip(64).Take(100));
                File.Delete(big);
                File.Delete(small);

                //復号はEnterキーで実行する
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), f =>
                {
                    var form = (AES_PasswordScanForm)f;
                    form.PasswordTextBox.Text = "secret1";
                    Ui.Call(form.PasswordTextBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
                }, ui.Msg());

                Assert.Equal("ファイルが復号されました。", ui.Messages[1]);
                Assert.Equal(new[] { big, small }, ui.List().OrderBy(p => p));
                Assert.Equal(bigBytes, File.ReadAllBytes(big));
                Assert.Equal(smallBytes, File.ReadAllBytes(small));
                Assert.False(File.Exists(bigEnc));
            }
        }

        [Fact]
        public void ShortOrMismatchedPasswordWarnsAndEncryptsNothing()
        {
            using (var ui = new Ui())
            {
                string file = ui.File("a.txt", 50);
                ui.SetList(file);
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;

                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), f =>
                {
                    Ui.Password("abc", "abc")(f);
                    Ui.Password("secret1", "secret2")(f);
                    ((AES_PasswordScanForm)f).Cancel_Button.PerformClick();
                }, ui.Msg(), ui.Msg());

                Assert.Equal(new[] { "パスワードは6文字以上入力してください", "パスワードを正しく入力してください" }, ui.Messages);
                Assert.Equal(new[] { file }, ui.List());
                Assert.Single(Directory.GetFiles(ui.Dir));
            }
        }

        [Fact]
        public void WrongPasswordAndEncFilesLandInTheErrorList()
        {
            using (var ui = new Ui())
            {
                string a = ui.File("a.txt", 50), b = ui.File("b.txt", 60);
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;
                ui.SetList(a);
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("password1"), ui.Msg());
                ui.SetList(b);
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("password2"), ui.Msg());
                File.Delete(a);
                File.Delete(b);
                string aEnc = Path.ChangeExtension(a, ".enc"), bEnc = Path.ChangeExtension(b, ".enc");
                byte[] bEncBytes = File.ReadAllBytes(bEnc);

                //既に.encのファイルと、読み取り専用でもある隠しファイルは暗号化されずに一覧に出る
                string c = ui.File("c.txt", 70), hidden = ui.File(".hidden.txt", 10);
                File.SetAttributes(hidden, FileAttributes.ReadOnly);
                ui.SetList(aEnc, c, hidden);
                MessageForm list = null;
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("password1"), ui.Msg(),
                    f => { list = (MessageForm)f; f.Close(); });
                Assert.Contains("既に暗号化されたファイル：\r\n" + aEnc, list.textBox1.Text);
                Assert.Contains("暗号化されてたファイルが 1 個ありました。", list.textBox2.Text);
                Assert.Contains("隠しファイル：\r\n" + hidden, list.textBox1.Text);
                File.Delete(c);

                //パスワード違いのファイルは、2GBを超えていても書き出されずに「鍵が間違っているファイル」に出る
                string huge = Path.Combine(ui.Dir, "huge.enc");
                using (var stream = File.Create(huge))
                {
                    stream.SetLength(3L << 30);
                }
                ui.SetList(aEnc, bEnc, huge);
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), Ui.Password("password1", ""), ui.Msg(),
                    f => { list = (MessageForm)f; f.Close(); });
                Assert.Equal("以下のファイルが処理できませんでした。", list.label1.Text);
                Assert.Contains("鍵が間違っているファイル：\r\n" + bEnc, list.textBox1.Text);
                Assert.Contains("鍵が間違っているファイルが 2 個ありました。", list.textBox2.Text);
                Assert.True(File.Exists(a));
                Assert.False(File.Exists(b));
                Assert.Equal(bEncBytes, File.ReadAllBytes(bEnc));
            }
        }

        [Fact]
        public void UsbKeyEncryptsAndOnlyTheSameDriveDecrypts()
        {
            using (var ui = new Ui())
            {
                string file = ui.File("a.txt", 12000);
                byte[] bytes = File.ReadAllBytes(file);
                var drives = ui.Get<ComboBox>("DriveComboBox");
                drives.Items.Add("E:\\   Removable");
                drives.SelectedIndex = 0;
                ui.SetList(file);

                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), ui.Msg());
                string enc = Path.ChangeExtension(file, ".enc");
                Assert.Equal(new[] { enc }, ui.List());
                File.Delete(file);

                drives.Items.Add("F:\\   Removable");
                drives.SelectedIndex = 1;
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), ui.Msg());
                Assert.Equal("指定の鍵で復号できるファイルがありませんでした。", ui.Messages[1]);
                Assert.False(File.Exists(file));

                drives.SelectedIndex = 0;
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), ui.Msg());
                Assert.Equal(bytes, File.ReadAllBytes(file));

                //開かれている出力先に上書きできないファイルは一覧に出て、ボタンは使えるまま
                string held = ui.File("held.txt", 10), heldEnc = Path.ChangeExtension(held, ".enc");
                File.WriteAllText(heldEnc, "old");
                ui.SetList(held);
                using (new FileStream(heldEnc, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), f => Ui.Get<Button>(f, "OverWriteButton").PerformClick(), ui.Msg());
                }
                Assert.Equal("全てのファイルが開かれているため、アクセスできませんでした。", ui.Messages[3]);
                Assert.True(ui.Get<Button>("EncryptoButton").Enabled);

                //ドライブ未選択
                drives.SelectedIndex = -1;
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), ui.Msg());
                Assert.StartsWith("鍵に使用するドライブが選択されていません", ui.Messages[4]);
            }
        }

        [Fact]
        public void DeviceChangeMessagesRefreshTheDriveList()
        {
            using (var ui = new Ui())
            {
                var drives = ui.Get<ComboBox>("DriveComboBox");
                drives.Items.Add("Z:\\   Removable");

                //デバイス変更以外のメッセージでは、wParamが同じでも大きくても一覧はそのまま
                Ui.Call(ui.Form, "WndProc", Message.Create(ui.Form.Handle, 0, (IntPtr)0x8000, IntPtr.Zero));
                Ui.Call(ui.Form, "WndProc", Message.Create(ui.Form.Handle, 0, (IntPtr)0xFF880000L, IntPtr.Zero));
                Assert.Single(drives.Items);

                var arrival = Message.Create(ui.Form.Handle, 0x0219, (IntPtr)0x8000, IntPtr.Zero);
                Ui.Call(ui.Form, "WndProc", arrival);
                Assert.Empty(drives.Items);
                Assert.Equal("ドライブを選択してください", drives.Text);

                drives.Items.Add("Z:\\   Removable");
                var removal = Message.Create(ui.Form.Handle, 0x0219, (IntPtr)0x8004, IntPtr.Zero);
                Ui.Call(ui.Form, "WndProc", removal);
                Assert.Empty(drives.Items);
                Assert.Equal("ドライブを挿入してください", drives.Text);
            }
        }
    }
}
