/*
 * Exercises the RSA tab: creating key pairs with their overwrite prompts, and encrypting and
 * decrypting listed files with keys chosen in RSA_KeyScanForm. CreateKeys, Key and No are answer
 * helpers passed to Ui.Run in the order the dialogs appear. ui.Messages keeps growing across runs
 * within a test, so its indexes count every message box answered so far.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;

namespace Security.Tests
{
    public class RsaTests
    {
        /// <summary>鍵の生成先を指定して「鍵を生成」を押す</summary>
        static void CreateKeys(Ui ui, string folder, params Action<Form>[] answers)
        {
            ui.Get<ComboBox>("RSA_CreateKeyPath_comboBox").Text = folder;
            ui.Run(() => ui.Get<Button>("RSA_CreateKeysButton").PerformClick(), answers);
        }

        /// <summary>鍵選択フォームに鍵を指定してOKを押す</summary>
        static Action<Form> Key(string path) => f =>
        {
            ((RSA_KeyScanForm)f).RSA_KeyTextbox.Text = path;
            Ui.Get<Button>(f, "OK_Button").PerformClick();
        };

        /// <summary>上書き確認に「いいえ」で答える</summary>
        static readonly Action<Form> No = f => Ui.Get<Button>(f, "NoButton").PerformClick();

        [Fact]
        public void KeyPairIsWrittenAndAnExistingPairIsKeptUnlessYes()
        {
            using (var ui = new Ui())
            {
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                string pub = Path.Combine(ui.Dir, "公開鍵.public"), priv = Path.Combine(ui.Dir, "秘密鍵.private");
                bool labelShown = false;
                // label4 must still show its busy text when the completion box (Messages[1])
                // appears, and must be hidden once the run returns.
                CreateKeys(ui, ui.Dir, ui.Msg(), f =>
                {
                    labelShown = ui.Form.label4.Visible && ui.Form.label4.Text == "鍵を作成中…";
                    ui.Msg()(f);
                });
                Assert.True(labelShown);
                Assert.False(ui.Form.label4.Visible);
                Assert.Equal("鍵ペアを作成しました。", ui.Messages[1]);
                string pubText = File.ReadAllText(pub), privText = File.ReadAllText(priv);
                Assert.Contains("<Modulus>", pubText);
                Assert.Contains("<D>", privText);

                //公開鍵の上書きを断ったら、秘密鍵は聞かずに残し、無いときも書かずに組を崩さない
                CreateKeys(ui, ui.Dir, ui.Msg(), ui.Msg(DialogResult.No));
                Assert.StartsWith("公開鍵：" + ui.Dir + "\\公開鍵.public", ui.Messages[3]);
                Assert.Equal(pubText, File.ReadAllText(pub));
                Assert.Equal(privText, File.ReadAllText(priv));
                // With the private key removed, No on the public key must still not write a lone
                // private key.
                File.Delete(priv);
                CreateKeys(ui, ui.Dir, ui.Msg(), ui.Msg(DialogResult.No));
                Assert.False(File.Exists(priv));
                File.WriteAllText(priv, privText);

                // Yes to both prompts replaces both keys. Counting boxes from 0, runs one to three
                // used 0–5, so here 6 is the first box, 7 the public prompt, 8 the private prompt
                // and 9 the completion.
                CreateKeys(ui, ui.Dir, ui.Msg(), ui.Msg(DialogResult.Yes), ui.Msg(DialogResult.Yes), ui.Msg());
                Assert.StartsWith("秘密鍵：" + ui.Dir + "\\秘密鍵.private", ui.Messages[8]);
                Assert.NotEqual(pubText, File.ReadAllText(pub));
                Assert.NotEqual(privText, File.ReadAllText(priv));

                string missing = Path.Combine(ui.Dir, "none");
                // A missing folder yields one message, no folder is created, and the create button
                // is enabled again.
                CreateKeys(ui, missing, ui.Msg());
                Assert.StartsWith("鍵ペアの作成先フォルダ" + missing + "が存在していません。", ui.Messages.Last());
                Assert.False(Directory.Exists(missing));
                Assert.True(ui.Get<Button>("RSA_CreateKeysButton").Enabled);
            }
        }

        [Fact]
        public void PublicKeyEncryptsAndOnlyItsPrivateKeyDecrypts()
        {
            using (var ui = new Ui())
            {
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                // Two separate key pairs let the test try a private key that does not match the
                // public key used to encrypt.
                string keys = Directory.CreateDirectory(Path.Combine(ui.Dir, "keys")).FullName;
                string other = Directory.CreateDirectory(Path.Combine(ui.Dir, "other")).FullName;
                CreateKeys(ui, keys, ui.Msg(), ui.Msg());
                CreateKeys(ui, other, ui.Msg(), ui.Msg());
                // Sizes 30000 and 10 give one large and one tiny input, and both must round-trip
                // unchanged.
                string big = ui.File("big.bin", 30000), small = ui.File("small.txt", 10);
                byte[] bigBytes = File.ReadAllBytes(big), smallBytes = File.ReadAllBytes(small);
                ui.SetList(big, small);

                ui.Run(() => ui.Get<Button>("RSA_EncryptoButton").PerformClick(), Key(Path.Combine(keys, "公開鍵.public")), ui.Msg());
                Assert.Equal("ファイルが暗号化されました。", ui.Messages.Last());
                string bigEnc = Path.ChangeExtension(big, ".enc"), smallEnc = Path.ChangeExtension(small, ".enc");
                Assert.Equal(new[] { bigEnc, smallEnc }, ui.List().OrderBy(p => p));
                // Deleting small.txt lets a later decryption write it without a prompt, while
                // big.bin stays in place to be prompted for.
                File.Delete(small);

                //別の鍵ペアの秘密鍵では何も書き出さない
                ui.Run(() => ui.Get<Button>("RSA_DecryptoButton").PerformClick(), Key(Path.Combine(other, "秘密鍵.private")), ui.Msg());
                Assert.Equal("指定の鍵で復号できるファイルがありませんでした。", ui.Messages.Last());
                Assert.False(File.Exists(small));

                //公開鍵は復号に使えない
                ui.Run(() => ui.Get<Button>("RSA_DecryptoButton").PerformClick(), Key(Path.Combine(keys, "公開鍵.public")), ui.Msg());
                Assert.Equal("指定した鍵は、復号化に使用できません。", ui.Messages.Last());
                // After the public key is refused for decryption, the main form must be enabled
                // again.
                Assert.True(ui.Form.Enabled);

                //既にある元のファイルをいいえで残しても、次のファイルは復号する
                ui.Run(() => ui.Get<Button>("RSA_DecryptoButton").PerformClick(), Key(Path.Combine(keys, "秘密鍵.private")), No, ui.Msg());
                Assert.Equal("ファイルが復号されました。", ui.Messages.Last());
                Assert.Equal(bigBytes, File.ReadAllBytes(big));
                Assert.Equal(smallBytes, File.ReadAllBytes(small));
                Assert.Equal(new[] { bigEnc, small }, ui.List().OrderBy(p => p));

                //すべていいえで残したときは、復号したとは知らせない
                ui.SetList(bigEnc);
                // Only the key and No answers are given: with every file kept, any completion box
                // would be an unexpected form and fail Run.
                ui.Run(() => ui.Get<Button>("RSA_DecryptoButton").PerformClick(), Key(Path.Combine(keys, "秘密鍵.private")), No);

                //壊れた鍵では暗号化せず、メッセージの後に進捗バーを隠す
                string bad = Path.Combine(ui.Dir, "bad.public");
                // Key file content that cannot be read as a key.
                File.WriteAllText(bad, "abc");
                ui.SetList(small);
                ui.Run(() => ui.Get<Button>("RSA_EncryptoButton").PerformClick(), Key(bad), ui.Msg());
                Assert.StartsWith("鍵が違うか", ui.Messages.Last());
                Assert.False(File.Exists(smallEnc));
                Assert.False(ui.Form.progressBar2.Visible);

                //開かれている出力先は一覧に出し、いいえの後の出力先がないファイルは暗号化する
                string held = ui.File("held.txt", 10), kept = ui.File("kept.txt", 10), fresh = ui.File("fresh.txt", 10);
                string heldEnc = Path.ChangeExtension(held, ".enc"), keptEnc = Path.ChangeExtension(kept, ".enc");
                File.WriteAllText(heldEnc, "old");
                File.WriteAllText(keptEnc, "old");
                ui.SetList(held, kept, fresh);
                MessageForm list = null;
                // FileShare.None holds held.enc open exclusively during the run, so the encrypt
                // run cannot open it.
                using (new FileStream(heldEnc, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // Answers in list order: the key, overwrite for held, No for kept, the
                    // completion box, then the MessageForm listing locked files, which is captured
                    // and closed.
                    ui.Run(() => ui.Get<Button>("RSA_EncryptoButton").PerformClick(), Key(Path.Combine(keys, "公開鍵.public")),
                        f => Ui.Get<Button>(f, "OverWriteButton").PerformClick(), No, ui.Msg(), f => { list = (MessageForm)f; f.Close(); });
                }
                Assert.Contains("開かれているためアクセス出来ないファイル：\r\n" + held, list.textBox1.Text);
                Assert.Equal("old", File.ReadAllText(keptEnc));
                // held failed and kept was declined, so both stay as source paths; only fresh is
                // replaced by its .enc.
                Assert.Equal(new[] { Path.ChangeExtension(fresh, ".enc"), held, kept }, ui.List().OrderBy(p => p));
                Assert.False(ui.Form.progressBar2.Visible);
            }
        }
    }
}
