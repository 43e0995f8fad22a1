/*
 * Collects the paths of files that cannot be encrypted or decrypted into eleven static queues, one
 * per failure reason, and reports them once a batch ends. EncryptoFilepathChecker and
 * DecryptoFilepathChecker test a path before it is processed and put it in the queue of the first
 * reason that applies, and the five one-line transfer methods let other code record failures it
 * finds while processing. After the batch, EncryptedMessageShow or DecryptedMessageShow compares
 * the queue sizes with the batch size to choose a summary box, then calls ErrorPathList, which
 * empties every queue into one MessageForm. Because the queues are static, every instance shares
 * them, and the constructor empties them at the start of a run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace aes_rijndael
{
    class CryptoFilePathCheck
    { 
        /// <summary>
        /// Each queue holds full paths in the order they were rejected; the checkers return at the
        /// first reason that matches, so one check puts a path in at most one queue.
        /// </summary>
        private static Queue<string> encfile_que = new Queue<string>();
        private static Queue<string> notencfile_que = new Queue<string>();
        private static Queue<string> sysfile_que = new Queue<string>();
        private static Queue<string> notfoundfile_que = new Queue<string>();
        private static Queue<string> openfile_que = new Queue<string>();
        private static Queue<string> namemachfile_que = new Queue<string>();
        private static Queue<string> notaccessfile_que = new Queue<string>();
        private static Queue<string> outofmemoryfile_que = new Queue<string>();
        private static Queue<string> notmachkeyfile_que = new Queue<string>();
        private static Queue<string> bcffile_que = new Queue<string>();
        private static Queue<string> hiddenfile_que = new Queue<string>();

        /// <summary>
        /// Clear empties the shared queues and TrimExcess shrinks their storage; constructing a
        /// second instance while a batch is still being collected or reported would wipe its paths,
        /// so create one instance per batch before any check runs.
        /// </summary>
        public CryptoFilePathCheck()
        {
            encfile_que.Clear();
            encfile_que.TrimExcess();
            notencfile_que.Clear();
            notencfile_que.TrimExcess();
            sysfile_que.Clear();
            sysfile_que.TrimExcess();
            notfoundfile_que.Clear();
            notfoundfile_que.TrimExcess();
            namemachfile_que.Clear();
            namemachfile_que.TrimExcess();
            openfile_que.Clear();
            openfile_que.TrimExcess();
            notaccessfile_que.Clear();
            notaccessfile_que.TrimExcess();
            outofmemoryfile_que.Clear();
            outofmemoryfile_que.TrimExcess();
            notmachkeyfile_que.Clear();
            notmachkeyfile_que.TrimExcess();
            bcffile_que.Clear();
            bcffile_que.TrimExcess();
            hiddenfile_que.Clear();
            hiddenfile_que.TrimExcess();
        }//他のフォームを開いているとき、キューの中身は残るので、クリア処理は必要

        //**********ここからトランスファー**********

        public void OutOfMemoryChecker(string filepath)
        {
            // None of the five transfer methods inspects the file: each appends the path as given,
            // so the caller decides the reason, and the path appears under the matching heading in
            // ErrorPathList.
            outofmemoryfile_que.Enqueue(filepath);
        }

        public void NameMatchFileChecker(string filepath)
        {
            // ErrorPathList shows these paths with an extra note that the renamed output would
            // overwrite a file of the same name.
            namemachfile_que.Enqueue(filepath);
        }

        public void OpenFileChecker(string filepath)
        {
            openfile_que.Enqueue(filepath);
        }

        public void NotAccessFileChecker(string filepath)
        {
            notaccessfile_que.Enqueue(filepath);
        }
        
        public void NotMatchKeyChecker(string filepath)
        {
            // DecryptedMessageShow counts these paths as wrong-key failures; EncryptedMessageShow
            // also adds this queue to its error total.
            notmachkeyfile_que.Enqueue(filepath);
        }

        //**********ここまでトランスファー**********



        //暗号化するファイルのパスのチェック
        public bool EncryptoFilepathChecker(string filepath)
        {
            // The extension includes its leading dot; the comparisons below are ordinal and
            // case-sensitive, so DATA.ENC yields ".ENC" and is not caught by the .enc test.
            string ext = Path.GetExtension(filepath);
            //存在しているかどうか
            if (!File.Exists(filepath))
            {
                // Existence is checked first because File.GetAttributes throws on a missing path
                // instead of returning attributes.
                notfoundfile_que.Enqueue(filepath);
                return false;
            }
            //隠しファイル
            else if ((File.GetAttributes(filepath) & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                // Hidden is tested before System, so a file that carries both attributes is
                // reported only as hidden.
                hiddenfile_que.Enqueue(filepath);
                return false;
            }
            //システムファイル
            else if ((File.GetAttributes(filepath) & FileAttributes.System) == FileAttributes.System)
            {
                // Files with the System attribute share this queue with .sys files, so
                // ErrorPathList shows both under one heading.
                sysfile_que.Enqueue(filepath);
                return false;
            }
            //拡張子が.encであるかどうか
            else if (ext == ".enc")
            {
                // A path already ending in .enc is refused here, and it is the only kind
                // DecryptoFilepathChecker accepts.
                encfile_que.Enqueue(filepath);
                return false;
            }
            //拡張子が.sysであるかどうか
            else if (ext == ".sys")
            {
                sysfile_que.Enqueue(filepath);
                return false;
            }
            //拡張子が.bcfであるかどうか
            else if (ext == ".bcf")
            {
                bcffile_que.Enqueue(filepath);
                return false;
            }
            //処理するファイルが他のプロセスに開かれているかどうか
            try
            {
                // FileMode.Open with no FileAccess argument asks for read and write access, so
                // this probe fails both when another process holds the file without sharing it and
                // when the file is read-only; the stream is closed at once and nothing is read.
                FileStream file = new FileStream(filepath, FileMode.Open);
                file.Close();
            }
            catch (UnauthorizedAccessException)
            {
                // A read-only attribute or missing permission raises UnauthorizedAccessException,
                // which does not derive from IOException, so these paths land here and never in
                // openfile_que.
                notaccessfile_que.Enqueue(filepath);
                return false;
            }
            catch (IOException)
            {
                // Sharing violations land here, and so does a FileNotFoundException, itself an
                // IOException, if the file disappears between the Exists test and this open.
                openfile_que.Enqueue(filepath);
                return false;
            }
            // true means the path passed every test; false means it has been queued exactly once.
            return true;
        }

        //復号化するファイルのパスのチェック
        public bool DecryptoFilepathChecker(string filepath)
        {
            // Only existence, the hidden attribute and the extension are checked here; the system
            // attribute and whether another process holds the file are not tested.
            string ext = Path.GetExtension(filepath);
            //存在しているかどうか
            if (!File.Exists(filepath))
            {
                notfoundfile_que.Enqueue(filepath);
                return false;
            }
            //隠しファイルか
            else if ((File.GetAttributes(filepath) & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                hiddenfile_que.Enqueue(filepath);
                return false;
            }
            //暗号化されているかどうか
            else if (ext != ".enc")
            {
                // Any extension other than exactly ".enc", including none at all, is treated as
                // not encrypted.
                notencfile_que.Enqueue(filepath);
                return false;
            }
            return true;
        }

        //正常に暗号化されているかどうかをチェックする
        public void EncryptedMessageShow(int cryptofile_length)
        {
            // err_sum counts every queue except notencfile_que, which only the decrypt checker
            // fills. Compared with cryptofile_length it shows whether anything succeeded: with 3
            // files of which 1 is already encrypted, err_sum is 1, so the success box and then the
            // list appear; with 2 encrypted and 1 missing, err_sum is 3 and only the list appears.
            int err_sum = encfile_que.Count + sysfile_que.Count + notfoundfile_que.Count + openfile_que.Count +notaccessfile_que.Count + namemachfile_que.Count + outofmemoryfile_que.Count + notmachkeyfile_que.Count + hiddenfile_que.Count + bcffile_que.Count;
            //チェック項目
            if (encfile_que.Count == cryptofile_length)
            {
                // Each all-of-one-reason case returns before ErrorPathList, so that queue is not
                // emptied and keeps its paths until the next constructor call; with
                // cryptofile_length 0 this first test already matches the empty queue and this box
                // is shown.
                MessageBox.Show("ファイルは全て暗号化されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (sysfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("ファイルは全てシステムファイルです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (notfoundfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("すべてのファイルが見つかりませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (openfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("全てのファイルが開かれているため、アクセスできませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (notaccessfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("全てのファイルにアクセスできませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (hiddenfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("対象ファイルはすべて隠しファイルです。処理できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Form1.CryptoFlag is static; the decrypt methods in RijindaelSelect set it to true
            // just before writing output, and this box also needs at least one file to have stayed
            // out of every counted queue.
            if (err_sum != cryptofile_length && Form1.CryptoFlag == true)
            {
                MessageBox.Show("ファイルが暗号化されました。", "結果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (err_sum > 0)
            {
                // Every remaining failure is listed, including queues left out of err_sum, because
                // ErrorPathList empties all eleven queues.
                ErrorPathList();
            }
        }

        //正常に復号化されているかどうかをチェックする
        public void DecryptedMessageShow(int cryptofile_length)
        {
            // The decrypt total leaves out the encrypt-only reasons (.enc, system, .bcf, name
            // match, out of memory); any paths in those queues are still listed when err_sum is
            // positive.
            int err_sum = notfoundfile_que.Count + notencfile_que.Count + notaccessfile_que.Count + notmachkeyfile_que.Count + openfile_que.Count + hiddenfile_que.Count;
            // There is no all-hidden case here, so a batch made only of hidden files falls through
            // to the list without a summary box.
            if (notencfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("暗号化されているファイルがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (notfoundfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("存在しているファイルがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (notaccessfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("全てのファイルにアクセスできませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (notmachkeyfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("指定の鍵で復号できるファイルがありませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (openfile_que.Count == cryptofile_length)
            {
                MessageBox.Show("書き込み対象のファイルがすべて開いています。書き込みできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same rule as when encrypting: 4 files with 1 wrong key give err_sum 1, so the
            // success box shows and then the list.
            if (err_sum != cryptofile_length && Form1.CryptoFlag == true)
            {
                MessageBox.Show("ファイルが復号されました。", "結果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            if (err_sum > 0)
            {
                ErrorPathList();
            }
        }

        //暗号化・複合化ができなかったファイルをリスト形式ですべて表示する//
        private void ErrorPathList()
        {
            // Counts are captured before any Dequeue because each loop bound must stay fixed while
            // Dequeue shrinks Count; with the queue's Count in the loop condition, 4 paths would
            // stop after 2.
            int encfile_count = encfile_que.Count;
            int sysfile_count = sysfile_que.Count;
            int notencfile_count = notencfile_que.Count;
            int notfoundfile_count = notfoundfile_que.Count;
            int notaccessfile_count = notaccessfile_que.Count;
            int notmachkeyfile_count = notmachkeyfile_que.Count;
            int bcffile_count = bcffile_que.Count;
            int openfile_count = openfile_que.Count;
            int hiddenfile_count = hiddenfile_que.Count;
            int namemachfile_count = namemachfile_que.Count;
            int outofmemoryfile_count = outofmemoryfile_que.Count;

            // textBox1 receives every path, grouped under a heading, and textBox2 one summary line
            // per non-empty group, in the fixed order of the sections below.
            MessageForm messageform = new MessageForm();

            messageform.label1.Text = "以下のファイルが処理できませんでした。";

            //暗号化されているファイルを表示する**********
            if (encfile_count > 0)
            {
                messageform.textBox1.Text += "既に暗号化されたファイル：\r\n";
                for (int t = 0; t < encfile_count; t++)
                {
                    // Dequeue empties the queue as it lists it, so after the dialog the queue is
                    // ready for the next batch without another Clear.
                    messageform.textBox1.Text += encfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "暗号化されてたファイルが " + encfile_count + " 個ありました。" + "\r\n";
            }

            //システムファイルを表示する**********
            if (sysfile_count > 0)
            {
                messageform.textBox1.Text += "システムファイル：\r\n";
                for (int t = 0; t < sysfile_count; t++)
                {
                    messageform.textBox1.Text += sysfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "システムファイルが " + sysfile_count + " 個ありました。" + "\r\n";
            }

            //見つからないファイルを表示する**********
            if (notfoundfile_count > 0)
            {
                messageform.textBox1.Text += "見つからないファイル：\r\n";
                for (int t = 0; t < notfoundfile_count; t++)
                {
                    messageform.textBox1.Text += notfoundfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "見つからないファイルが " + notfoundfile_count + " 個ありました。" + "\r\n";
            }

            //暗号化されていないファイルを表示する**********
            if (notencfile_count > 0)
            {
                messageform.textBox1.Text += "暗号化されていないファイル：\r\n";
                for (int t = 0; t < notencfile_count; t++)
                {
                    messageform.textBox1.Text += notencfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "暗号化されていないファイルが " + notencfile_count + " 個ありました。" + "\r\n";
            }

            //開かれているためアクセスできないファイルを表示する**********
            if (openfile_count > 0)
            {
                messageform.textBox1.Text += "開かれているためアクセス出来ないファイル：\r\n";
                for (int t = 0; t < openfile_count; t++)
                {
                    messageform.textBox1.Text += openfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "開かれているためアクセスできないファイルが " + openfile_count + " 個ありました。" + "\r\n";
            }

            //アクセスできないファイルを表示する**********
            if (notaccessfile_count > 0)
            {
                messageform.textBox1.Text += "アクセス出来ないファイル：\r\n";
                for (int t = 0; t < notaccessfile_count; t++)
                {
                    messageform.textBox1.Text += notaccessfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "アクセスできないファイルが " + notaccessfile_count + " 個ありました。" + "\r\n";
            }

            //同名のファイルを表示する**********
            if (namemachfile_count > 0)
            {
                messageform.textBox1.Text += "同名のファイル：\r\n";
                for (int t = 0; t < namemachfile_count; t++)
                {
                    messageform.textBox1.Text += namemachfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "同名のファイルが " + namemachfile_count + " 個ありました。" + "\r\n";
                messageform.textBox2.Text += "拡張子変更後に同名のファイルに上書きされてしまいます。" + "\r\n";
            }

            //メモリを超えたサイズの大きなファイルを表示する**********
            if (outofmemoryfile_count > 0)
            {
                messageform.textBox1.Text += "サイズが大きいファイル：\r\n";
                for (int t = 0; t < outofmemoryfile_count; t++)
                {
                    messageform.textBox1.Text += outofmemoryfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "メモリを確保できないサイズの大きいファイルが " + outofmemoryfile_count + " 個ありました。" + "\r\n";
            }

            //鍵が間違っているファイルを表示する**********
            if (notmachkeyfile_count > 0)
            {
                messageform.textBox1.Text += "鍵が間違っているファイル：\r\n";
                for (int t = 0; t < notmachkeyfile_count; t++)
                {
                    messageform.textBox1.Text += notmachkeyfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "鍵が間違っているファイルが " + notmachkeyfile_count + " 個ありました。" + "\r\n";
            }

            //ブリーフケース内のファイルを表示する**********
            if (bcffile_count > 0)
            {
                messageform.textBox1.Text += "ブリーフケース内のファイル：\r\n";
                for (int t = 0; t < bcffile_count; t++)
                {
                    messageform.textBox1.Text += bcffile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "ブリーフケース内のファイルが " + bcffile_count + " 個ありました。" + "\r\n";
            }

            //隠しファイルを表示する**********
            if (hiddenfile_count > 0)
            {
                messageform.textBox1.Text += "隠しファイル：\r\n";
                for (int t = 0; t < hiddenfile_count; t++)
                {
                    messageform.textBox1.Text += hiddenfile_que.Dequeue() + "\r\n";
                } messageform.textBox1.Text += "\r\n";
                messageform.textBox2.Text += "隠しファイルが " + hiddenfile_count + " 個ありました。" + "\r\n";
            }
            // ShowDialog blocks until the user closes the form, and Dispose then releases it; all
            // text is built before the form appears.
            messageform.ShowDialog();
            messageform.Dispose();
        }
    }
}
