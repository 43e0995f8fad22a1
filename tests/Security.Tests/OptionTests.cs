/*
 * Sets options through the options dialog and checks that they persist in Settings.Default. It
 * also checks that they change where later encrypt and decrypt runs write and what those runs
 * delete. Options opens the dialog from the menu, lets a callback set its controls, then presses
 * one button. Ui.Dispose resets the settings, so each test starts from the defaults.
 */
using System;
using System.IO;
using System.Windows.Forms;
using aes_rijndael;
using Xunit;
using Settings = aes_rijndael.Properties.Settings;

namespace Security.Tests
{
    public class OptionTests
    {
        /// <summary>ツール &gt; オプションを開き、setで設定してbuttonを押す</summary>
        static void Options(Ui ui, Action<Form> set, string button = "OK_Button")
        {
            // Only this one dialog is answered; Run records any further form it finds as
            // unexpected and fails the test.
            ui.Run(() => ui.Get<ToolStripMenuItem>("オプションToolStripMenuItem").PerformClick(), f =>
            {
                set(f);
                Ui.Get<Button>(f, button).PerformClick();
            });
        }

        [Fact]
        public void OutputFolderDeletionAndShownPasswordApplyToTheNextRunAndAreKept()
        {
            using (var ui = new Ui())
            {
                string outDir = Directory.CreateDirectory(Path.Combine(ui.Dir, "out")).FullName;
                string file = ui.File("a.txt", 20);
                byte[] bytes = File.ReadAllBytes(file);
                // Unchecking CurrentEncSava_check makes CreateEncFilePath take effect; the test
                // expects the .enc to appear in outDir.
                Options(ui, f =>
                {
                    Ui.Get<CheckBox>(f, "CurrentEncSava_check").Checked = false;
                    Ui.Get<TextBox>(f, "CreateEncFilePath").Text = outDir;
                    Ui.Get<CheckBox>(f, "OriginalFileDelete_check").Checked = true;
                    Ui.Get<CheckBox>(f, "OriginalFileRecycle").Checked = true;
                    Ui.Get<CheckBox>(f, "PassPrint_check").Checked = true;
                });
                //保存された値は読み直しても残る（次の起動と同じ）
                Settings.Default.Reload();
                Assert.Equal(outDir, Settings.Default.CreateEncFilePath);
                Assert.True(Settings.Default.OriginalFileRecycle);

                // Starts as '*' so the check only passes if the password box was read with the
                // shown-password option on; '\0' means the characters are displayed.
                char shown = '*';
                // With this option selected, the password comes from the input form that
                // Ui.Password answers.
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;
                ui.SetList(file);
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("secret1", look: f => shown = f.PasswordTextBox.PasswordChar), ui.Msg());
                Assert.Equal('\0', shown);
                // With deletion and recycling both checked, the source must be gone after
                // encrypting, and the list holds the new .enc path in its place.
                Assert.False(File.Exists(file));
                Assert.True(File.Exists(Path.Combine(outDir, "a.enc")));
                Assert.Equal(new[] { outDir + "\\a.enc" }, ui.List());

                //復号：既定では暗号ファイルの隣に作り、暗号ファイルは消す
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), Ui.Password("secret1"), ui.Msg());
                // The decrypted copy is written to outDir beside the .enc and must match the
                // original bytes.
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(outDir, "a.txt")));
                Assert.False(File.Exists(Path.Combine(outDir, "a.enc")));
            }
        }

        [Fact]
        public void CancelKeepsTheSettingsKeptEncFileAndMissingFolderMessage()
        {
            using (var ui = new Ui())
            {
                // Cancel discards the ticked box, so the stored value is still false.
                Options(ui, f => Ui.Get<CheckBox>(f, "SoftClose_check").Checked = true, "Cancel_Button");
                Assert.False(Settings.Default.SoftClose_check);

                bool shown = false;
                Options(ui, f =>
                {
                    // The box is read before being cleared, which shows it is on by default.
                    shown = Ui.Get<CheckBox>(f, "EncFileDelete_check").Checked;
                    Ui.Get<CheckBox>(f, "EncFileDelete_check").Checked = false;
                });
                Assert.True(shown);
                string file = ui.File("a.txt", 20);
                ui.Get<RadioButton>("txtPASSradioButton2").Checked = true;
                ui.SetList(file);
                ui.Run(() => ui.Get<Button>("EncryptoButton").PerformClick(), Ui.Password("secret1"), ui.Msg());
                // Removing the plain file leaves nothing to overwrite, so decryption writes it
                // without a prompt; with the option off, the .enc must survive.
                File.Delete(file);
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), Ui.Password("secret1"), ui.Msg());
                Assert.True(File.Exists(file));
                Assert.True(File.Exists(Path.ChangeExtension(file, ".enc")));

                // The options dialog accepts a folder that does not exist, but the next decrypt
                // run reports it.
                string missing = Path.Combine(ui.Dir, "none");
                Options(ui, f =>
                {
                    Ui.Get<CheckBox>(f, "CurrentDecSava_check").Checked = false;
                    Ui.Get<TextBox>(f, "CreateDecFilePath").Text = missing;
                });
                // No password answer is given: the missing folder is reported before any password
                // form, and it is Messages[2] after the two earlier completion boxes.
                ui.Run(() => ui.Get<Button>("DecryptoButton").PerformClick(), ui.Msg());
                Assert.StartsWith("復号ファイルの作成先のフォルダ" + missing + "が存在しません。", ui.Messages[2]);
            }
        }
    }
}
