/*
 * Runs one encrypt batch over five files whose outputs mostly exist already, and checks each
 * answer on the overwrite dialog: No, overwrite, overwrite all and cancel. It also checks closing
 * the dialog during decryption. The answer factory records the file name shown in
 * OverWriteMessageForm before pressing a button, so the test can check exactly which files were
 * asked about.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;

namespace Security.Tests
{
    public class OverwriteTests
    {
        [Fact]
        public void EachOverwriteAnswerDoesWhatTheLoopsExpect()
        {
            using (var ui = new Ui())
            {
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;
                string[] files = new[] { "a.txt", "b.txt", "c.txt", "d.txt", "e.txt" }.Select(n => ui.File(n, 40)).ToArray();
                string[] encs = files.Select(f => Path.ChangeExtension(f, ".enc")).ToArray();
                // b.enc is left absent so that b is encrypted without a prompt.
                foreach (string enc in encs.Where(e => e != encs[1]))
                {
                    File.WriteAllText(enc, "old");
                }
                var asked = new List<string>();
                Func<string, Action<Form>> answer = button => f =>
                {
                    asked.Add(((OverWriteMessageForm)f).textBox1.Text);
                    Ui.Get<Button>(f, button).PerformClick();
                };
                Action<Form> password = Ui.Password("secret1");

                //a：いいえ（残す）、b：出力先がないので確認せずに暗号化、c：上書き、d：すべて上書き、e：確認せずに上書き
                ui.SetList(files);
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), password,
                    answer("NoButton"), answer("OverWriteButton"), answer("AllOverWriteButton"), ui.Msg());
                // Only a, c and d are asked about; e falls under overwrite all.
                Assert.Equal(new[] { files[0], files[2], files[3] }, asked);
                Assert.Equal("old", File.ReadAllText(encs[0]));
                Assert.All(encs.Skip(1), enc => Assert.NotEqual("old", File.ReadAllText(enc)));
                // a stays in the list under its own path because it was kept; the others are
                // replaced by their .enc paths.
                Assert.Equal(new[] { files[0] }.Concat(encs.Skip(1)), ui.List().OrderBy(p => p));

                //キャンセル：残りを処理しない
                var before = encs.Select(File.ReadAllBytes).ToArray();
                ui.SetList(files);
                // No Msg answer follows, so after Cancel no completion box may appear and no
                // output may change.
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), password, answer("Cancel_Button"));
                Assert.Equal(before, encs.Select(File.ReadAllBytes));

                //復号でタイトルバーの閉じるボタン：キャンセルと同じで、暗号ファイルも消さない
                byte[] original = File.ReadAllBytes(files[1]);
                ui.SetList(encs[1]);
                // b.txt still exists from the first batch, so decrypting b.enc prompts; closing
                // that prompt must leave both files untouched.
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), password, f => f.Close());
                Assert.Equal(original, File.ReadAllBytes(files[1]));
                Assert.True(File.Exists(encs[1]));

                //復号でも、いいえの後の出力先がないファイルは復号する
                byte[] third = File.ReadAllBytes(files[2]);
                // With c.txt deleted, only b prompts; after No on b, c is still decrypted back to
                // its original bytes.
                File.Delete(files[2]);
                ui.SetList(encs[1], encs[2]);
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), password, answer("NoButton"), ui.Msg());
                Assert.Equal(third, File.ReadAllBytes(files[2]));
            }
        }
    }
}
