/*
 * Lets the user pick an RSA key file, by browsing or by dropping it on the text box, and then runs
 * RSA encryption or decryption over every file in the owner form's list. OK_Button_Click picks the
 * direction from form1.CryptoMode and checks the key's path and extension. It reads the whole key
 * file as text and hands it to RSA_Encrypto or RSA_Decrypto. Both loops share state on form1:
 * OverWriteMode, the static CryptoFlag, the progress bars and their labels. Each loop replaces
 * every processed entry in the list with its output path, and that list is then pushed back into
 * the owner's list view.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace aes_rijndael
{
    public partial class RSA_KeyScanForm : Form
    {
        /// <summary>
        /// The owner window; the file list, option values, progress bars, overwrite mode and path
        /// builders are all read or changed through this reference.
        /// </summary>
        private Form1 form1;

        //フォームの作成
        public RSA_KeyScanForm(Form1 f1)
        {
            // Stored before InitializeComponent, so form1 is set before any handler can run.
            form1 = f1;
            InitializeComponent();
        }

        //openファイルダイアログボックスの表示処理
        private void FilePathReferenceButton_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Title = "ファイルの選択";

            //存在しないファイルの名前が指定されたとき警告表示する
            openFileDialog1.CheckFileExists = true;

            //ファイルを複数選択できる(ツールバーの表示が変則に)
            openFileDialog1.Multiselect = true;

            // ファイルマスターを*.*に変更
            openFileDialog1.Filter = "すべてのファイル(*.*)|*.*";

            DialogResult dlg = openFileDialog1.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                // With Multiselect on, FileName holds only the first selected file, so the text
                // box always receives one path.
                RSA_KeyTextbox.Text = openFileDialog1.FileName;
            }
            else
            {
                openFileDialog1.Dispose();
            }
        }


        /// <summary>操作デバイスによる復号／暗号化の指定
        /// </summary>
        private void OK_Button_Click(object sender, System.EventArgs e)
        {
            //このフォームを非表示にする
            this.Visible = false;

            // Only used after a batch finishes, to apply the close-after-processing option.
            OptionData opdata = new OptionData();

            //処理するファイル名を取得する
            string[] filelist = form1.GetFileFromListView();

            // Exceptions thrown while checking the key path or reading the key also end up in the
            // catches below, and the progress bars are hidden again in finally either way.
            try
            {
                // Only exceptions that escape both per-file loops land in the catches below. When
                // encrypting, a malformed key ends the whole batch, because RSA_Encrypto catches
                // only memory and file access errors.
                switch (form1.CryptoMode)
                {
                    case true:
                        string PublicKeyPath = RSA_KeyTextbox.Text;
                        // File.Exists returns false instead of throwing for an empty or missing
                        // path, so an empty text box falls through to the error messages rather
                        // than the catch blocks.
                        bool FileCheck = System.IO.File.Exists(PublicKeyPath);      //公開鍵の存在確認
                        string PublicKeyExtension = System.IO.Path.GetExtension(PublicKeyPath);    //公開鍵の拡張子

                        if (FileCheck)
                        {
                            // The comparison is exact and case-sensitive, so ".PUBLIC" is
                            // rejected; both key kinds are accepted here because a .private file
                            // is also accepted for encryption.
                            if ((PublicKeyExtension == ".public") || (PublicKeyExtension == ".private"))
                            {
                                //ファイルが複数あるときはプログレスバーを表示
                                if (filelist.Length > 1)
                                {
                                    // The overall bar is only shown for more than one file;
                                    // progressBar2 and label5 are shown for every batch.
                                    form1.progressBar1.Value = 0;
                                    form1.progressBar1.Visible = true;
                                    form1.label4.Visible = true;
                                }

                                form1.progressBar2.Value = 0;
                                form1.progressBar2.Visible = true;
                                form1.label5.Visible = true;

                                string crypto_key;
                                //公開鍵を読み込んで取得する
                                using (System.IO.StreamReader sr = new System.IO.StreamReader(PublicKeyPath))
                                {
                                    // The entire file content becomes the key string; it is not
                                    // parsed here, so a malformed key only fails inside the
                                    // encryption call.
                                    crypto_key = sr.ReadToEnd();
                                    sr.Close();
                                }

                                //RSA暗号化処理
                                filelist = RSA_Encrypto(filelist, crypto_key);

                                // Applied only after the whole batch has run, using the
                                // SoftClose_check option.
                                opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));

                                // filelist now holds the output path for each file that succeeded
                                // and the original path for each that was skipped or failed.
                                form1.ListViewFileAdd(filelist);

                                this.Close();
                                break;
                            }
                        }

                        // Trace: a missing file named "k.private" fails the check above and lands
                        // here with "cannot be used for encryption", not "does not exist"; only a
                        // missing ".public" file reaches the next branch.
                        if (PublicKeyExtension != ".public")
                        {
                            DialogResult dresult1 = MessageBox.Show("指定した鍵は、暗号化に使用できません。",
                                                             "エラー",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Stop);
                            if (dresult1 == DialogResult.OK)
                            {
                                RSA_KeyTextbox.Clear();
                            }
                        }
                        else if (FileCheck == false)
                        {
                            DialogResult dresult1 = MessageBox.Show("指定した鍵は存在していません。",
                                                             "エラー",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Stop);
                            if (dresult1 == DialogResult.OK)
                            {
                                RSA_KeyTextbox.Clear();
                            }
                        }
                        break;



                    // Decryption accepts only a .private key, and the key file must exist.
                    case false:
                        string PrivateKeyPath = RSA_KeyTextbox.Text;
                        FileCheck = System.IO.File.Exists(PrivateKeyPath);          //秘密鍵の存在確認
                        string PrivateKeyExtension = System.IO.Path.GetExtension(PrivateKeyPath);    //秘密鍵の拡張子

                        if (FileCheck && (PrivateKeyExtension == ".private"))
                        {
                            //ファイルが複数あるときはプログレスバーを表示
                            if (filelist.Length > 1)
                            {
                                form1.progressBar1.Value = 0;
                                form1.progressBar1.Visible = true;
                                form1.label4.Visible = true;
                            }

                            form1.progressBar2.Value = 0;
                            form1.progressBar2.Visible = true;
                            form1.label5.Visible = true;

                            string crypto_key;
                            //秘密鍵を読み込んで取得する
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(PrivateKeyPath))
                            {
                                crypto_key = sr.ReadToEnd();
                                sr.Close();
                            }

                            //RSA暗号化を解く
                            filelist = RSA_Decrypto(filelist, crypto_key);

                            opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));

                            form1.ListViewFileAdd(filelist);

                            this.Close();
                        }
                        else if (PrivateKeyExtension != ".private")
                        {
                            // Reached for any other extension whether or not the file exists; a
                            // missing ".private" file falls to the next branch instead.
                            DialogResult dresult1 = MessageBox.Show("指定した鍵は、復号化に使用できません。",
                                                             "エラー",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Stop);
                            if (dresult1 == DialogResult.OK)
                            {
                                RSA_KeyTextbox.Clear();
                            }
                        }
                        else if (FileCheck == false)
                        {
                            DialogResult dresult1 = MessageBox.Show("指定した鍵は存在していません。",
                                                             "エラー",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Stop);
                            if (dresult1 == DialogResult.OK)
                            {
                                RSA_KeyTextbox.Clear();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (System.ArgumentException)
            {
                // Caught here when an ArgumentException escapes from the path checks or from
                // either batch; the text box is not cleared in this case.
                MessageBox.Show("鍵までのパスが指定されていません", 
                                "エラー", 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
            }
            catch (Exception ex) when (ex is System.Security.Cryptography.CryptographicException || ex is System.Security.XmlSyntaxException || ex is FormatException)
            {
                // For decryption a per-file CryptographicException is caught inside RSA_Decrypto,
                // so this message mainly covers failures that escape the loops, such as a
                // malformed key during encryption.
                DialogResult dresult = MessageBox.Show("鍵が違うか、中身が改ざんされた恐れがあります。\nファイルを復号できません。確認してください。", 
                                                        "エラー", 
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Stop);

                if (dresult == DialogResult.OK)
                {
                    RSA_KeyTextbox.Clear();
                }
            }
            finally
            {
                //暗号化・複合化終了後、プログレスバーを非表示にする
                form1.progressBar1.Visible = false;
                // Runs on success, on a rejected key and on a caught exception alike, so the owner
                // form never keeps stale progress bars.
                form1.progressBar2.Visible = false;
                form1.label4.Visible = false;
                form1.label5.Visible = false;
            }

            //隠しただけのフォームはMonoでメイン画面を無効のまま残すので閉じる
            this.Close();
        }//OK_Button_Click end



        //RSA暗号化処理
        public string[] RSA_Encrypto(string[] filelist ,string publickey)
        {
            // Reports per-file problems and the final summary; one instance serves the whole
            // batch.
            CryptoFilePathCheck filechecker = new CryptoFilePathCheck();
            RijindaelSelect cryptoselect = new RijindaelSelect(form1);
            OptionData opdata = new OptionData();
            // Options are read once, so changing them during the batch has no effect until the
            // next run.
            bool origfile_deletecheck = (bool)form1.GetOptionData("OriginalFileDelete_check");
            bool origfile_recyclecheck = (bool)form1.GetOptionData("OriginalFileRecycle");

            // Passed to Label5_FileCount so the label can show position i out of the total.
            int filecount = filelist.Length;

            // 上書き確認ウインドウの閉じるボタンを押した場合、
            // これ以上の処理を行わないようにループを抜ける
            form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;

            //暗号化・複合化チェック用フラグ
            //「処理対象となるファイル」があるかどうか？
            Form1.CryptoFlag = false;

            // Declared outside the loop, but every mode except Cancel assigns it before it is
            // read.
            bool OverWrite_Flag = false;

            // Each pass handles one file; the loop index also drives the progress value.
            for (int i = 0; i < filelist.Length; i++)
            {
                form1.Label5_FileCount(i, filecount);

                // Files rejected by this check get no output and keep their path, but the progress
                // bar still advances for them.
                if(filechecker.EncryptoFilepathChecker(filelist[i]))
                {
                    //NameMatchFileChecker　メソッドの判定用の文字列操作。コンマが付くと、エラーとなるため、削除
                    string cryptopath = form1.EncryptoFilepathCreate(filelist[i]);

                    //Overwriteファイルの作成に使用する、現在の暗号化ファイル名を記憶。
                    //err.encかc:\*.encで、エラーが発生するため。
                    //正確には、エラー回避のため、Overwriteファイルの作成名を正しくして
                    //CFilePathCheckerにOverwriteファイルを渡す。
                    if (form1.NameMatchFileChecker(cryptopath, filelist, i))
                    {
                        // Each mode decides whether the overwrite prompt appears for this file.
                        // Overwrite and Confirm ask only if the target exists, and Confirm (the last
                        // file kept) turns back into Overwrite. Skip never asks. Cancel stops the
                        // batch.
                        if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite)
                        {
                            //ファイルが存在しているか
                            OverWrite_Flag = System.IO.File.Exists(cryptopath);
                        }
                        else if (form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                        {
                            //ファイルが存在していた場合、上書きせずに「はい」を押したと仮定した
                            OverWrite_Flag = false;
                        }
                        else if (form1.OverWriteMode == (int)Form1.OverWrite.Confirm)
                        {
                            form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;
                            OverWrite_Flag = System.IO.File.Exists(cryptopath);
                        }
                        else if (form1.OverWriteMode == (int)Form1.OverWrite.Cancel)
                        {
                            // Cancel leaves the file loop entirely. Later files are not touched
                            // and the progress bar is not advanced, but the summary message after
                            // the loop still shows.
                            break;
                        }

                        // When true, the prompt window is shown modally and the loop waits; after
                        // it closes, OverWriteMode is read again below to decide whether to write
                        // this file.
                        if (OverWrite_Flag)
                        {
                            OverWriteMessageForm ow = new OverWriteMessageForm(form1);

                            //インスタンス化したOverWriteMessageFormのオブジェクトを作成。
                            ow.Icon = SystemIcons.Question;
                            // The source path is shown in the prompt, not the target that would be
                            // overwritten.
                            ow.textBox1.Text = filelist[i];

                            ow.ShowDialog();                    //表示
                            System.GC.Collect();                //ガベージコレクション・・・呼ばなくても良きゃ呼ばなくてもいいのだが、
                        }                                       //呼ばないと「ファイルにアクセスできません」とか「出力できません」とか、
                                                                //処理がスキップしてしまうので、一応呼んでおく


                        //「はい」か「すべて上書き」か確認。
                        if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite || form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                        {
                            try
                            {
                                // RSAFileEncrypto runs first; if it throws, the original is not
                                // deleted and filelist[i] keeps the source path.
                                cryptoselect.RSAFileEncrypto(filelist[i], cryptopath, publickey);  //暗号化を実行
                                opdata.FileDelete(filelist[i], origfile_deletecheck, origfile_recyclecheck);
                                filelist[i] = cryptopath;
                                // Set after any single success, so it is true if at least one file
                                // in the batch was encrypted.
                                Form1.CryptoFlag = true;
                            }
                            catch (System.OutOfMemoryException)
                            {
                                // Each of these three handlers reports the problem for this file
                                // and lets the loop go on with the next one.
                                filechecker.OutOfMemoryChecker(filelist[i]);
                            }
                            catch (System.UnauthorizedAccessException)
                            {
                                filechecker.NotAccessFileChecker(filelist[i]);
                            }
                            catch (System.IO.IOException)
                            {
                                filechecker.OpenFileChecker(filelist[i]);
                            }
                        }
                    }
                    else
                    {
                        // Reached when NameMatchFileChecker returns false; nothing is written for
                        // this file.
                        filechecker.NameMatchFileChecker(filelist[i]);
                    }//EncOrDecCheck if - else end
                }//EncryptoFilepathChecker end

                // Integer math: with 3 files the bar reads 33, 66 and then 100, so the last file
                // always reaches 100.
                form1.progressBar1.Value = (i + 1) * 100 / filelist.Length;
                form1.CryptoParcentage(form1.progressBar1.Value);
                // Lets the form repaint the bar and label between files, since the loop runs on
                // the UI thread.
                Application.DoEvents();
            }//forループ終わり

            // The summary gets the batch size, not a count of successes.
            filechecker.EncryptedMessageShow(filelist.Length);

            return filelist;
        }//RSA_Encrypto method



        //RSA復号化処理
        public string[] RSA_Decrypto(string[] filelist, string privatekey)
        {
            // Same helper set as the encryption loop, but this loop has no name-match check and
            // never shows the overwrite prompt itself.
            CryptoFilePathCheck filechecker = new CryptoFilePathCheck();
            RijindaelSelect cryptoselect = new RijindaelSelect(form1);
            OptionData opdata = new OptionData();
            // Separate options from the encryption ones: these decide whether the encrypted inputs
            // are deleted or recycled.
            bool encfile_deletecheck = (bool)form1.GetOptionData("EncFileDelete_check");
            bool encfile_recyclecheck = (bool)form1.GetOptionData("EncFileRecycle_check");

            int filecount = filelist.Length;

            // 上書き確認ウインドウの閉じるボタンを押した場合、
            // これ以上の処理を行わないようにループを抜ける
            form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;

            //復号化したかのフラグ（前の処理の値を残さない）
            Form1.CryptoFlag = false;

            // Also resets OverWriteMode above, so a mode left over from an earlier batch does not
            // carry into this one.
            for (int i = 0; i < filelist.Length; i++)
            {
                form1.Label5_FileCount(i, filecount);

                // Files that fail this check keep their path and produce no output.
                if(filechecker.DecryptoFilepathChecker(filelist[i]))
                {
                    try
                    {
                        string result_path = form1.DecryptoFilepathCreate(filelist[i]);
                        // The returned path replaces the one built just above, and it is the path
                        // stored in the list.
                        result_path = cryptoselect.RSAFileDecrypto(filelist[i], result_path, privatekey);

                        // The encrypted source is removed only when the mode allowed writing. In
                        // the decrypt loop, Cancel does not stop the batch.
                        if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite || form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                        {
                            opdata.FileDelete(filelist[i], encfile_deletecheck, encfile_recyclecheck);
                        }
                        // Stored whatever the overwrite mode was, so the list shows the path
                        // returned by RSAFileDecrypto.
                        filelist[i] = result_path;
                    }
                    catch(System.UnauthorizedAccessException)
                    {
                        filechecker.NotAccessFileChecker(filelist[i]);
                    }
                    catch (System.Security.Cryptography.CryptographicException)
                    {
                        // A key mismatch is reported per file here, so one bad file does not stop
                        // the rest of the batch.
                        filechecker.NotMatchKeyChecker(filelist[i]);
                    }
                    catch (System.IO.IOException)
                    {
                        filechecker.OpenFileChecker(filelist[i]);
                    }
                }

                // Same integer progress math as encryption; unlike that loop, no DoEvents call
                // follows.
                form1.progressBar1.Value = (i + 1) * 100 / filelist.Length;
                form1.CryptoParcentage(form1.progressBar1.Value);
            }//forループ終わり

            // Summary is given the total file count, as in the encryption loop.
            filechecker.DecryptedMessageShow(filelist.Length);

            return filelist;
        }//RSA_Decrypto method



        /// <summary>
        /// Closes without touching the owner's list or progress bars.
        /// </summary>
        private void Cancel_Button_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void RSA_KeyTextbox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data shows the no-drop cursor and DragDrop
            // does not fire.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;

            }
            else
            {
                //ドラッグしている時に禁止マークを表示させる！
                e.Effect = DragDropEffects.None;
            }
        }

        private void RSA_KeyTextbox_DragDrop(object sender, DragEventArgs e)
        {
            // When several files are dropped only the first path is used; the others are ignored.
            string[] filepath = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            //ドラッグアンドドロップされたファイルパスのテキストボックスの表示
            RSA_KeyTextbox.Text = filepath[0];
        }
    }
}
