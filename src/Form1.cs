/*
 * Main window of a file-encryption tool. Paths are gathered into ItemlistView by drag and drop or
 * the open dialog, then an encrypt or decrypt button reads them back and runs the batch. In USB
 * mode the handler passes the selected drive letter to CreatePassword.GetPNPDeviceID, then runs
 * AES_Encrypto or AES_Decrypto and refills the list with the returned output paths through
 * ListViewFileAdd. Password and RSA modes open a modal form that is given this form. Shared state
 * ties the steps together: cryptomode holds the direction, overwrite_mode holds the
 * overwrite-dialog choice, and cryptingflag blocks closing while a job runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace aes_rijndael
{
    public partial class Form1 : Form
    {
       #region 変数・プロパティ
        //リストビュー用の変数
        ItemListViewComparer filecomparer;

        //暗号化モードか復号化モードかのフラグ
        private bool cryptomode;

        /// <summary>暗号化モードか復号化モードかのフラグをセットする</summary>
        public bool CryptoMode
        {
            // Backed by cryptomode. Every encrypt handler sets it to true and every decrypt
            // handler sets it to false before its key or password dialog opens, so the direction
            // is fixed by the time that dialog reads it.
            get { return cryptomode; }
            set { cryptomode = value; }
        }

        //上書き時のダイアログ状態
        private int overwrite_mode;

        /// <summary>上書き時のダイアログ状態をセットする</summary>
        public int OverWriteMode
        {
            // Holds an OverWrite value cast to int. AES_Encrypto resets it to Overwrite at the
            // start of each batch and reads it again after the overwrite dialog closes. This
            // public property is how a form that has been given this window can change it.
            get { return overwrite_mode; }
            set { overwrite_mode = value; }
        }

        /// <summary>上書き時のダイアログ状態（OverWriteModeの値）</summary>
        public enum OverWrite
        {
            /// <summary>このファイルを上書きする（次も確認する）</summary>
            Overwrite,
            /// <summary>このファイルと残りをすべて上書きする</summary>
            Skip,
            /// <summary>このファイルは上書きしない（次も確認する）</summary>
            Confirm,
            /// <summary>残りの処理を中止する</summary>
            Cancel
        }

        /// <summary>ファイルの新規作成か、上書き修正かを判別する変数</summary>
        private static bool cryptoflag;

        /// <summary>暗号化復号化したかのフラグをセットする</summary>
        public static bool CryptoFlag
        {
            // The field is static, so every Form1 shares it. AES_Encrypto and AES_Decrypto reset
            // it to false at the start of a batch, and AES_Encrypto sets it to true after each
            // successful file.
            get { return cryptoflag; }
            set { cryptoflag = value; }
        }

        //処理中でないかどうかのフラグ
        private bool cryptingflag = true;
        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public Form1()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();
            
            //リストビューの列ソートのインスタンス化とプロパティにセット
            filecomparer = new ItemListViewComparer();
            // The comparer's sortcolum and order fields are what ItemlistView_ColumnClick changes
            // before it calls Sort.
            this.ItemlistView.ListViewItemSorter = filecomparer;

            //既に接続されているUSBメモリを検索
            RemovableDriveSeach();
            //USBメモリ鍵生成モードにチェック入れる
            this.USBradioButton1.Checked = true;

            //プログレスバー1と2を非表示状態にする
            progressBar1.Visible = false;
            // Both bars stay hidden until a batch or a drop shows them.
            progressBar2.Visible = false;

            // label3 stays hidden, but its count text is still kept current by every handler that
            // changes the list.
            this.label3.Visible = false;

            //リストビューに追加されているファイルの数を表示する。
            this.label3.Text = "ファイル数：" + this.ItemlistView.Items.Count;

            //USBメモリが接続されているかを調べる
            if (this.DriveComboBox.Items.Count > 0)
            {
                // Items were filled by RemovableDriveSeach just above, so a non-zero count means
                // at least one ready removable drive was found.
                this.DriveComboBox.Text = "ドライブを選択してください";
            }
            else
            {
                this.DriveComboBox.Text = "ドライブを挿入してください";
            }

            // The desktop is the default folder for new RSA key pairs. It is also added to the
            // dropdown so it can be picked again after the text is changed.
            string desktoppath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            this.RSA_CreateKeyPath_comboBox.Text = desktoppath;
            this.RSA_CreateKeyPath_comboBox.Items.Add(desktoppath);
        }
        #endregion

        #region 閉じるボタンを何回か押すと、本当にアプリを閉じていいのかメッセージを表示し、閉じて良い場合、アプリケーションを終了をする
        /// <summary>閉じるボタンを何回か押すと、本当にアプリを閉じていいのかメッセージを表示し、閉じて良い場合、アプリケーションを終了をする</summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            DialogResult ret;

            // OK leads to Close, which still passes through Form1_FormClosing, so a running job
            // keeps the window open.
            ret = MessageBox.Show("アプリケーションを終了しますか？", "終了確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (ret == DialogResult.OK)
            {
                this.Close();
            }
        }
        #endregion

        #region アイテム消去ボタン
        /// <summary>アイテム消去ボタン</summary>
        private void ItemsDeleteButton_Click(object sender, EventArgs e)
        {
            //アイテムを全て削除する。
            ItemlistView.Items.Clear();
            //リストビューに追加されているファイルの数を表示する。
            label3.Text = "ファイル数：" + this.ItemlistView.Items.Count;
            //ガーベコレを呼び出す
            System.GC.Collect();
        }
        #endregion


        #region ドラック＆ドロップイベント
        /// <summary>ドラック＆ドロップ開始</summary>
        private void ItemlistView_DragEnter(object sender, DragEventArgs e)
        {
            //ファイルパッケージを持ってたら
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //通常のドロップと同じ。
                e.Effect = DragDropEffects.All;
            }
            else
            {
                //受け付けない場合は禁止マークを表示する。
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion

        #region  ドラック＆ドロップ終了
        /// <summary>ドラック＆ドロップ終了</summary>
        private void ItemlistView_DragDrop(object sender, DragEventArgs e)
        {
            // Disables every top-level control except the list and the progress labels, because
            // DoEvents in the loop below pumps input while files are added.
            this.SetControlsEnabled(this, false);

            //プログレスバー・ラベルを表示する。
            this.progressBar1.Visible = true;
            // The drop is handled in two passes. First every dropped entry is turned into file
            // paths in a queue, then the queue is drained into the list.
            this.label4.Visible = true;

            //ファイルパッケージをファイルパスの配列に保存
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            //キューを作成する（先入れ先出し）
            Queue<string> queue = new Queue<string>();

            // Any dropped entry that is not an existing file is treated as a folder and expanded
            // through GetFilePath. Plain files are queued as they are, so the queue keeps the drop
            // order.
            for (int r = 0; r < files.Length; r++)
            {
                //ファイルが存在しない場合(フォルダが存在している場合)
                if (!File.Exists(files[r]))
                {
                    //フォルダ配下の全ファイル名を取得し
                    string[] folderfiles = GetFilePath(files[r]);

                    // Each expanded folder adds all its files in the order that GetFilePath
                    // returned them.
                    foreach(string q in folderfiles)
                    {
                        //キューに追加する。
                        queue.Enqueue(q);
                    }
                }
                else
                {
                    //ファイルを配列に代入する。
                    queue.Enqueue(files[r]);
                }
            }

            #region 修正前のループ部分
            //キューを対象に抽出し行う
            int filecount = queue.Count;

            //キューからファイルを順番に取り出し、リストビューに追加する
            string filepath = "\0";

            // i counts the queue items handled so far.
            int i = 0;
            // j is set to the item count before Add, so the item just added is expected at index j
            // when its icon is set.
            int j = 0;

            // filecount is read from the queue once before the loop, because Dequeue shrinks
            // queue.Count on every pass.
            for (i = 0; i < filecount; i++)
            {

                //リストビューにファイルの順序を出すのに使うフォルダ数
                j = this.ItemlistView.Items.Count;

                // Shows the bar value left by the previous pass. With 4 files the label reads 0,
                // 25, 50 and 75 percent while the bar itself ends at 100.
                this.CryptoParcentage(progressBar1.Value);

                //キューからファイル名を抽出する。
                filepath = queue.Dequeue();

                // ファイル名がリストビューに追加されているアイテムと同じか判定

                for (int a = 0; a < ItemlistView.Items.Count; a++)
                {
                    // Every existing item is compared with the path. A match replaces the path
                    // with the "\0" marker, which no real path equals, so the test below skips it;
                    // later matches just write the marker again.
                    if (filepath == ItemlistView.Items[a].Text)
                    {
                        //ファイルが既に存在している。
                        filepath = "\0";
                    }
                    //ファイルが存在していない場合、break句を通り抜ける
                }

                //ファイルが登録されていない場合、リストビューに追加する
                if (filepath != "\0")
                {
                    //拡張子だけを抽出する
                    string EncFileMark = Path.GetExtension(filepath);

                    //リストビューにファイル名を追加
                    this.ItemlistView.Items.Add(filepath);

                    //ファイルの拡張子が.enc ならアイコンを設定する
                    if (EncFileMark == ".enc")
                    {
                        // Index 0 is the only image whose key the designer sets in imageList1. It
                        // marks .enc files, and the comparison of the extension is case-sensitive.
                        this.ItemlistView.Items[j].ImageIndex = 0;
                    }
                }

                //アプリケーションを常に最新状態に保つみたいだが。説明を見る限りでは意味はなさそうな。
                System.Windows.Forms.Application.DoEvents();
                // Progress counts the item just handled, so the bar reaches 100 with the last file.
                this.progressBar1.Value = (i + 1) * 100 / filecount;
            }

            //最後のほうで強制的に進捗バーの表示状態を0％にする
            this.progressBar1.Visible = false;
            // Restores the form whether or not any file was added.
            this.label4.Visible = false;
            this.SetControlsEnabled(this, true);
            // Clear followed by TrimExcess releases the queue's storage once the drop is finished.
            queue.Clear();
            queue.TrimExcess();
            // The count includes items that were already in the list, not only this drop.
            this.label3.Text = "ファイル数：" + this.ItemlistView.Items.Count;
            #endregion
        }
        #endregion

        #region RadioButton2 使用時の処理
        /// <summary>RadioButton2 使用時の処理</summary>
        private void txtPASSradioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // The drive list only matters in USB mode. Each handler sets Enabled whenever the
            // event fires, without checking whether its own button became checked or unchecked.
            this.DriveComboBox.Enabled = false;
        }
        #endregion

        #region RadioButton1 使用時の処理
        /// <summary>RadioButton1 使用時の処理</summary>
        private void USBradioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Re-enables the drive selection so a USB key drive can be chosen.
            this.DriveComboBox.Enabled = true;
        }
        #endregion

        #region オプション
        /// <summary>オプション</summary>
        private void オプションToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The option dialog is modal and is given this form. Settings saved there are later
            // read through GetOptionData.
            OptionForm option = new OptionForm(this);
            option.ShowDialog();
        }
        #endregion

        #region 閉じる（ツールストリップメニュー）
        /// <summary>閉じる（ツールストリップメニュー）</summary>
        private void 閉じるToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult ret;

            ret = MessageBox.Show("アプリケーションを終了しますか？", "終了確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Closing from the menu is ignored while cryptingflag is false. Otherwise the form is
            // disposed before Close is called.
            if ((ret == DialogResult.OK) && cryptingflag == true)
            {
                this.Dispose();
                this.Close();
            }
        }
        #endregion


        #region ヘルプ（ヘルプファイルをを実行する）
        /// <summary>ヘルプ（ヘルプファイルをを実行する）</summary>
        private void ヘルプToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            //通常ではファイル名がnullだとエラー出るので初期化プログラムを通す
            String helpfliepath = "\0";

            // The help file is looked for beside the executable. Replacing the executable's file
            // name in its full path turns, for example, C:\app\tool.exe into C:\app\ヘルプ.chm.
            try
            {
                //ヘルプファイル名
                String helpfilename = "ヘルプ.chm";
                //プログラムの絶対パス
                String applicationpath = Application.ExecutablePath;
                //プログラムのファイル名
                String filename = Path.GetFileName(applicationpath);
                //プログラムディレクトリ内のヘルプファイルのパスを絶対パスで作成
                helpfliepath = applicationpath.Replace(filename, helpfilename).Trim();
                // Opens the .chm with its associated program. When it cannot be started,
                // Process.Start throws Win32Exception, which is handled below.
                Process.Start(helpfliepath);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // By this point the full path has been assigned, because only Process.Start raises
                // this exception.
                MessageBox.Show(helpfliepath + "\nが見つかりません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 指定フォルダ配下の全ファイル名を取得するメソッド
        /// <summary>指定フォルダ配下の全ファイル名を取得するメソッド</summary>
        private static string[] GetFilePath(string filepath)
        {
            //文字列コレクションを作成する。
            System.Collections.Specialized.StringCollection filecollection = new System.Collections.Specialized.StringCollection();

            //指定フォルダ内の全ファイルパスを取得する
            string[] files = Directory.GetFiles(filepath, "*", System.IO.SearchOption.AllDirectories);
            // With SearchOption.AllDirectories, GetFiles already returns the files of every
            // subfolder, so the collection holds the whole tree.
            foreach (string q in files)
            {
                filecollection.Add(q);
            }

            //指定フォルダ配下にあるフォルダを全て取得する
            string[] dir = Directory.GetDirectories(filepath, "*", System.IO.SearchOption.AllDirectories);

            //フォルダが見つからなくなるまで再帰呼び出しを行う
            foreach (string r in dir)
            {
                GetFilePath(r);
            }
            
            //カレントフォルダから取得したファイル数分の配列にファイルパスをコピーする
            string[] filepaths = new string[filecollection.Count];

            //指定フォルダ配下のファイルパスの文字列型配列で返す
            filecollection.CopyTo(filepaths, 0);
            // The array holds every file found by the GetFiles call above, in the order it
            // returned them.
            return filepaths;
        }
        #endregion

        #region ファイルの削除（リストビューに選択されてあるものを削除する）
        /// <summary>ファイルの削除（リストビューに選択されてあるものを削除する）</summary>
        private void ItemlistView_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts. The number of files shown is refreshed after all selected
            // items are removed.
            if (e.KeyData == Keys.Delete)
            {
                foreach (ListViewItem li in ItemlistView.SelectedItems)
                {
                    ItemlistView.Items.Remove(li);
                }

                //リストビューに追加されているファイルの数を表示する。
                this.label3.Text = "ファイル数：" + this.ItemlistView.Items.Count;
            }
        }
        #endregion

        #region  開くボタン
        /// <summary>開くボタン</summary>
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Title = "ファイルの選択";
            this.openFileDialog1.CheckFileExists = true;
            // Several files can be chosen at once. CheckFileExists makes the dialog reject names
            // that do not exist.
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Filter = "すべてのファイル(*.*)|*.*";

             DialogResult ret = openFileDialog1.ShowDialog();
             string[] filepath = this.openFileDialog1.FileNames;

            // Paths from the dialog are added as they are. Unlike the drop path, there is no
            // duplicate check and no .enc icon here.
            if (ret == DialogResult.OK)
            {
                for (int i = 0; i < filepath.Length; i++)
                {
                    ItemlistView.Items.Add(filepath[i]);
                }
            }
            else
            {
                // On cancel the dialog component is disposed. The same field is used again the
                // next time this menu item runs.
                this.openFileDialog1.Dispose();
            }
        }
        #endregion
      
        #region ListViewの列クリック時の処理
        /// <summary>ListViewの列クリック時の処理</summary>
        private void ItemlistView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //クリックされた列が現在の列なら、ソート順を反転する
            if (e.Column == filecomparer.sortcolum)
            {
                // Clicking the column that is already sorted flips the direction between Ascending
                // and Descending.
                if (filecomparer.order == SortOrder.Ascending)
                {
                    filecomparer.order = SortOrder.Descending;
                }
                else
                {
                    filecomparer.order = SortOrder.Ascending;
                }

            }
            //クリックされた列が異なっていたら、Columnを変更して、Order初期値に
            else
            {
                // A different column becomes the sort key and always starts in ascending order.
                filecomparer.sortcolum = e.Column;
                filecomparer.order = SortOrder.Ascending;

            }
            // Sort reorders the items with the comparer set in the constructor, using the fields
            // just updated.
            this.ItemlistView.Sort();
        }
        #endregion

        #region 処理中はフォームを閉じない
        /// <summary>処理中はフォームを閉じない</summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handlers set cryptingflag to false when they start and true when they finish, so
            // every close request in between is cancelled.
            if (!cryptingflag)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region デバイスの着脱を検出する
        /// <summary>デバイスの着脱を検出する</summary>
        protected override void WndProc(ref Message m)
        {
            // Only WM_DEVICECHANGE is examined, by its wParam event code; other messages can
            // carry any wParam, which may not fit in an int.
            switch (m.Msg == WM_DEVICECHANGE ? (DBT)m.WParam.ToInt32() : 0)
            {
                // ドライブ着脱
                case DBT.DBT_DEVICEARRIVAL:   // ドライブを挿入
                    // The list is rebuilt from scratch, so drives that were removed disappear and
                    // new ones are added, instead of only appending.
                    this.DriveComboBox.Items.Clear();
                    RemovableDriveSeach();
                    this.DriveComboBox.Text = "ドライブを選択してください";
                    break;
                case DBT.DBT_DEVICEREMOVECOMPLETE:   // ドライブを取り出した
                    this.DriveComboBox.Items.Clear();
                    RemovableDriveSeach();
                    // After a removal, an empty list asks for a drive to be inserted and a
                    // non-empty list asks for one to be chosen.
                    if (DriveComboBox.Items.Count == 0)
                    {
                        this.DriveComboBox.Text = "ドライブを挿入してください";
                    }
                    else
                    {
                        this.DriveComboBox.Text = "ドライブを選択してください";
                    }

                    break;
            }


            // Every message, including device changes, still goes to the base window procedure
            // after the drive list is updated.
            base.WndProc(ref m);
        }
        #endregion

        #region デバイス検出
        /// <summary>
        /// The Windows message number for device-change notifications.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;

        /// <summary>
        /// The members have consecutive values starting at 0x8000, so DBT_DEVICEREMOVECOMPLETE is
        /// 0x8004. Only arrival and remove-complete are handled in WndProc.
        /// </summary>
        private enum DBT : int
        {
            DBT_DEVICEARRIVAL = 0x8000,
            DBT_DEVICEQUERYREMOVE,
            DBT_DEVICEQUERYREMOVEFAILED,
            DBT_DEVICEREMOVEPENDING,
            DBT_DEVICEREMOVECOMPLETE,
        }
        #endregion

        #region リストビュー操作メソッド
        #region ファイル一覧のファイル名を取得する
        /// <summary>ファイル一覧のファイル名を取得する</summary>
        public string[] GetFileFromListView()
        {
            // The array follows the list's current display order, which may be sorted by the
            // comparer rather than by the order files were added.
            string[] filelist = new string[ItemlistView.Items.Count];

            for (int i = 0; i < filelist.Length; i++)
            {
                filelist[i] = ItemlistView.Items[i].Text;
            }
            return filelist;
        }
        #endregion

        #region リストビューにファイルを追加する
        /// <summary> リストビューにファイルを追加する</summary>
        public void ListViewFileAdd(string[] filepath)
        {
            // The list is cleared first, so the inner loop only compares each path with paths
            // added earlier in this same call. A repeated path in the array is written over with
            // "\0" in the caller's array and skipped.
            int count = ItemlistView.Items.Count;
            //追加しているファイルを調べる用の変数

            //リストビューにファイル名を追加
            ItemlistView.Items.Clear();
            for (int i = 0; i < filepath.Length; i++)
            {
                //ファイル名がリストビューに追加されているアイテムと同じか判定
                for (int j = 0; j < ItemlistView.Items.Count; j++)
                {
                    if (filepath[i] == ItemlistView.Items[j].Text)
                    {
                        //ファイルが既に存在している。
                        filepath[i] = "\0";
                    }
                    //ファイルが存在していない場合、break句を通り抜ける
                }

                //ファイルが登録されていない場合、リストビューに追加する
                if (filepath[i] != "\0")
                {
                    //リストビューにファイル名を追加
                    ItemlistView.Items.Add(filepath[i]);
                    // count now equals the new item's index plus one, which the icon step below
                    // uses.
                    count = ItemlistView.Items.Count;

                    //拡張子だけを抽出する
                    string EncFileMark = Path.GetExtension(filepath[i]);

                    //ファイルの拡張子が.enc ならアイコンを設定する
                    if (EncFileMark == ".enc")
                    {
                        // count - 1 is the index of the item just added. For example, the third
                        // item added sits at index 2.
                        this.ItemlistView.Items[(count - 1)].ImageIndex = 0;
                    }
                }
            }
        }
        #endregion

        #region グループボックスの中にあるコントロールの有効状態にする
        /// <summary>グループボックスの中にあるコントロールの有効状態にする</summary>
        public void SetControlsEnabled(System.Windows.Forms.Control thisform, bool flag)
        {

            // Only direct children of thisform are visited. Controls inside the tab pages and
            // group box still look disabled, because a disabled parent disables its children in
            // WinForms.
            foreach (System.Windows.Forms.Control ctr in thisform.Controls)
            {
                //リストビューと進捗ラベルは例外にしておく
                if ((ctr.Name != "ItemlistView")&&(ctr.Name !="label4")&&(ctr.Name !="label5"))
                {
                    // The list view and the two progress labels are skipped by name, so the list
                    // and the progress text stay usable during a job.
                    ctr.Enabled = flag;
                }
            }
        }
        #endregion
        #endregion

        #region 抜き差しされたUSBメモリを全て検索し、リストに登録する
        /// <summary>抜き差しされたUSBメモリを全て検索し、リストに登録する</summary>
        public void RemovableDriveSeach()
        {
            // A drive is listed only if its type name is "Removable" and it reports IsReady, so an
            // empty card slot is left out. An entry looks like "E:\   Removable", and the handlers
            // take its first character as the drive letter.
            foreach (DriveInfo s in System.IO.DriveInfo.GetDrives())
            {
                //ストレージデバイスの種類がUSBデバイスかつ、コンピュータに設置しているかをUSBを識別する
                if ((s.DriveType.ToString() == "Removable") && (s.IsReady == true))
                {
                    //USB識別していればコンボボックスに追加する
                    this.DriveComboBox.Items.Add(s.Name + "   " + s.DriveType);
                }
            }
        }
        #endregion

        #region オプションデータを読み込む
        /// <summary>オプションデータを読み込む</summary>
        public Object GetOptionData(string control_name)
        {
            // Reads a user setting by name and returns it as object. Each caller casts it to bool
            // or string to match that setting's type.
            return global::aes_rijndael.Properties.Settings.Default[control_name];
        }
        #endregion

        #region 暗号化・復号化中のパーセンテージ表示
        /// <summary>暗号化・復号化中のパーセンテージ表示</summary>
        public void CryptoParcentage(int parcent)
        {
            // The text is built from the value passed in, so it shows whatever number the caller
            // gives, such as the bar's current value.
            this.label4.Text = ("進捗率：" + parcent.ToString() + "%");
        }
        #endregion

        #region ファイルを識別する
        /// <summary>ファイルを識別する</summary>
        public void Label5_FileCount(int i, int filelen)
        {
            // Turns a zero-based index into a one-based count. For example, i = 0 and filelen = 3
            // gives "1/3".
            i++;
            this.label5.Text = i.ToString() + "/" + filelen.ToString();
        }
        #endregion
        
        #region 暗号ファイルの出力ファイルパスを生成する
        /// <summary>暗号ファイルの出力ファイルパスを生成する</summary>
        public string EncryptoFilepathCreate(string filepath)
        {
            //オプションで生成フォルダと現在のファイルにチェックボタンで変わっている
            if ((bool)GetOptionData("CurrentEncSava_check") == true)
            {
                //拡張子を.enc拡張子に変更する(参照元のフォルダに新しいファイルパスを作成する)
                filepath = Path.ChangeExtension(filepath, ".enc");

                // The extension is replaced, not appended. For example, C:\data\report.txt becomes
                // C:\data\report.enc.
                return filepath;
            }
            else
            {
                //暗号化ファイルの保存場所を取得
                string filepath2 = (string)GetOptionData("CreateEncFilePath");

                //暗号化ファイルの保存先が空白の場合、
                if (filepath2.Length == 0)
                {
                    //.encに変更する
                    filepath = Path.ChangeExtension(filepath, ".enc");
                    // An empty output-folder setting behaves the same as saving beside the source
                    // file.
                    return filepath;
                }
                //保存先フォルダに参照元のファイル名で作成する
                else
                {
                    //ファイル名を取得
                    string filename = Path.GetFileName(filepath);

                    //フォルダパスとファイル名を結合する
                    filepath2 = filepath2 + "\\" + filename;

                    //暗号化ファイルの保存場所と参照元フォルダのファイル名から結合したファイル名の拡張子を.encに変更する
                    filepath2 = Path.ChangeExtension(filepath2, ".enc");
                    // The folder and the file name are joined with a backslash and the extension
                    // is replaced. For example, D:\out with report.txt gives D:\out\report.enc.
                    return filepath2;
                }
            }
        }
        #endregion

        #region 復号ファイルの出力ファイルパスを生成する
        /// <summary>復号ファイルの出力ファイルパスを生成する</summary>
        public string DecryptoFilepathCreate(string filepath)
        {
            //オプションで生成フォルダと現在のファイルにチェックボタンで変わっている
            if ((bool)GetOptionData("CurrentDecSava_check") == true)
            {
                //拡張子を取り除く。(参照元のフォルダに新しいファイルパスを作成する)
                filepath = Path.ChangeExtension(filepath, null);
                // ChangeExtension with null removes the last extension. For example,
                // C:\data\report.enc becomes C:\data\report.
                return filepath;
            }
            else
            {
                //復号ファイルの保存場所を取得
                string filepath2 = (string)GetOptionData("CreateDecFilePath");

                //復号化ファイルの保存場所が空白の場合、参照元の拡張子を除去したものにする
                if (filepath2.Length == 0)
                {
                    filepath = Path.ChangeExtension(filepath, null);
                    // An empty output-folder setting again means the output goes beside the source
                    // file.
                    return filepath;
                }
                //保存先フォルダに参照元のファイル名から拡張子を除去して作成する
                else
                {
                    //ファイル名を取得
                    string filename = Path.GetFileName(filepath);

                    //フォルダパスとファイル名を結合する
                    filepath2 = filepath2 + "\\" + filename;

                    //復号ファイルの保存場所と参照元フォルダのファイル名から結合したファイル名の拡張子を除去する
                    filepath2 = Path.ChangeExtension(filepath2, null);
                    // For example, D:\out with report.enc gives D:\out\report.
                    return filepath2;
                }
            }

        }
        #endregion
        
        /// <summary>暗号化したパスと同じパスかを調べる</summary>
        public bool NameMatchFileChecker(string filepath, string[] filelist, int n)
        {
            // Checks entries 0 through n inclusive. Earlier entries already hold output paths for
            // files that succeeded, and entry n is the current input. For example, a.txt and a.doc
            // both map to a.enc, so the second returns false. An input whose output equals itself
            // also returns false.
            for (int i = 0; i <= n; i++)
            {
                if (filepath == filelist[i])
                {
                    return false;
                }
            }
            return true;
        }

        #region 暗号化ボタンのイベント
        /// <summary>暗号化ボタンのイベント</summary>
        private void EncryptoButton_Click(object sender, EventArgs e)
        {
            // Set first, so the window cannot be closed while the batch runs.
            cryptingflag = false;

            OptionData opdata = new OptionData();

            // The output folder only has to exist when saving beside the source is turned off.
            if (!Directory.Exists((string)GetOptionData("CreateEncFilePath")) && (bool)GetOptionData("CurrentEncSava_check") == false)
            {
                // Restored before the early return so that closing works again.
                cryptingflag = true;
                MessageBox.Show("暗号ファイルの作成先のフォルダ" + (string)GetOptionData("CreateEncFilePath") + "が存在しません。\n確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (ItemlistView.Items.Count != 0)
            {
                // Controls stay disabled in both key modes and are re-enabled together after
                // either one finishes.
                SetControlsEnabled(this, false);
               
                //暗号化モードに設定する
                cryptomode = true;

                //USBメモリ鍵生成モードのとき
                if (USBradioButton1.Checked == true)
                {
                    try
                    {
                        // Trims the drive entry and keeps its first character, so "E:\
                        // Removable" gives "E". With no selection, SelectedItem is null and the
                        // NullReferenceException is caught below.
                        string drive = DriveComboBox.SelectedItem.ToString().Trim().Substring(0, 1);

                        // Runs before the batch. The batch then passes the static
                        // CreatePassword.hashpassword to every file it encrypts.
                        CreatePassword.GetPNPDeviceID(drive);

                        //リストビューに登録されているファイル名をファイル名配列に登録する
                        string[] filelist = GetFileFromListView();

                        //リスト長が2以上ならプログレスバー1を表示する
                        if (filelist.Length > 1)
                        {
                            // The overall bar is shown only for two or more files. progressBar2
                            // and label5 are shown for every run.
                            progressBar1.Value = 0;
                            progressBar1.Visible = true;
                            this.label4.Visible = true;
                        }

                        progressBar2.Value = 0;
                        progressBar2.Visible = true;
                        this.label5.Visible = true;

                        //暗号化
                        filelist = AES_Encrypto(filelist);

                        //リストビューに暗号化後のファイル名を追加し直す
                        ListViewFileAdd(filelist);

                        //進捗バー＆ラベルを非表示にする
                        progressBar1.Visible = false;
                        // The bars are hidden on success here and hidden again in finally, which
                        // also covers the error paths.
                        progressBar2.Visible = false;
                        this.label4.Visible = false;
                        this.label5.Visible = false;

                        //終了オプションがチェックされてたら、アプリケーションを終了する
                        opdata.ApplicationClose((bool)GetOptionData("SoftClose_check"));
                    }
                    catch (System.NullReferenceException)
                    {
                        // A missing drive selection ends the USB path with this message, and
                        // nothing is encrypted.
                        MessageBox.Show("鍵に使用するドライブが選択されていません\r\n", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (ArgumentNullException)
                    {
                        // ArgumentNullException gets the same message as the missing selection.
                        MessageBox.Show("鍵に使用するドライブが選択されていません\r\n", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        //プログレスバー1と2を非表示状態にする
                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        this.label4.Visible = false;
                        this.label5.Visible = false;
                    }
                }
                //パスワード使用時
                else if (txtPASSradioButton2.Checked == true)
                {
                    //パスワード入力フォーム呼び出し
                    AES_PasswordScanForm AES_PasswordInput = new AES_PasswordScanForm(this);
                    // In password mode this handler does not call AES_Encrypto itself. The modal
                    // password form, given this form, handles the rest of the job.
                    AES_PasswordInput.ShowDialog();
                }
                // Reached after either key mode, including after a caught exception.
                SetControlsEnabled(this, true);
                
            }
            else
            {
                MessageBox.Show("暗号化するファイルをドラッグアンドドロップしてください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Restored only at the end, so the close guard covers the whole job, including the
            // modal password form.
            cryptingflag = true;
            // Runs after every outcome, including an empty list.
            System.GC.Collect();
        }
        #endregion

        #region 復号化ボタンのイベント
        /// <summary>復号化ボタンのイベント</summary>
        private void DecryptoButton_Click(object sender, EventArgs e)
        {
            // Same close guard as in encryption.
            cryptingflag = false;

            OptionData opdata = new OptionData();

            // Checks the decrypt output folder and its own option, not the encrypt ones.
            if (!Directory.Exists((string)GetOptionData("CreateDecFilePath")) && (bool)GetOptionData("CurrentDecSava_check") == false)
            {
                cryptingflag = true;
                MessageBox.Show("復号ファイルの作成先のフォルダ" + (string)GetOptionData("CreateDecFilePath") + "が存在しません。\n確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            if (ItemlistView.Items.Count != 0)
            {
                //復号化モードに設定する
                cryptomode = false;

                SetControlsEnabled(this, false);

                //USBメモリ鍵生成モードのとき
                if (USBradioButton1.Checked == true)
                {
                    try
                    {

                        // Same drive-letter parsing as in encryption. With no selection,
                        // SelectedItem is null and the message below is shown.
                        string drive = DriveComboBox.SelectedItem.ToString().Trim().Substring(0, 1);

                        // Must run before AES_Decrypto, which passes CreatePassword.hashpassword
                        // to each file.
                        CreatePassword.GetPNPDeviceID(drive);

                        //リストビューに登録されているファイル名をファイル名配列に登録する
                        string[] filelist = GetFileFromListView();

                        //リスト長が2以上ならプログレスバー1を表示する
                        if (filelist.Length > 1)
                        {
                            progressBar1.Value = 0;
                            progressBar1.Visible = true;
                            this.label4.Visible = true;
                        }

                        progressBar2.Value = 0;
                        progressBar2.Visible = true;
                        this.label5.Visible = true;

                        //復号化
                        filelist = AES_Decrypto(filelist);

                        //リストビューに復号化したファイル名を登録しなおす
                        ListViewFileAdd(filelist);

                        //進捗バー＆ラベルを非表示にする
                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        this.label4.Visible = false;
                        this.label5.Visible = false;

                        //終了オプションがチェックされてたら、アプリケーションを終了する
                        opdata.ApplicationClose((bool)GetOptionData("SoftClose_check"));
                    }
                    catch (System.NullReferenceException)
                    {
                        MessageBox.Show("鍵に使用するドライブが選択されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (CryptographicException)
                    {
                        // Shown for a CryptographicException raised outside the per-file handling
                        // in AES_Decrypto.
                        MessageBox.Show("鍵が違うか、改ざんされた恐れがあります。\nファイルを復号化できません。確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        //プログレスバー1と2を非表示状態にする
                        progressBar1.Visible = false;
                        progressBar2.Visible = false;
                        this.label4.Visible = false;
                        this.label5.Visible = false;
                    }
                }
                //パスワード使用時
                else if (txtPASSradioButton2.Checked == true)
                {
                    //パスワード入力フォーム呼び出し
                    AES_PasswordScanForm AES_PasswordInput = new AES_PasswordScanForm(this);
                    // Password mode hands the rest of the job to the modal password form, as in
                    // encryption.
                    AES_PasswordInput.ShowDialog();
                }
                SetControlsEnabled(this, true);
                
            }
            else
            {
                MessageBox.Show("暗号化するファイルをドラッグアンドドロップしてください", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            cryptingflag = true;
            // Runs after every outcome, as in encryption.
            System.GC.Collect();
        }
        #endregion

        #region 暗号化
        /// <summary>暗号化</summary>
        public string[] AES_Encrypto(string[] filelist)
        {
            //暗号化前のファイル存在確認クラスインスタンス
            CryptoFilePathCheck fpcheck = new CryptoFilePathCheck();

            //Rijindael暗号化モード用変数
            RijindaelSelect rijmode = new RijindaelSelect(this);

            //オプションデータ確認用
            OptionData opdata = new OptionData();
            // These two options are passed to FileDelete after each successful encryption to
            // control what happens to the original file.
            bool opdelflag = (bool)GetOptionData("OriginalFileDelete_check");
            bool opdelflagB = (bool)GetOptionData("OriginalFileRecycle");

            //リストビューに追加されているファイル数
            int filelen = filelist.Length;

            //ファイルが上書きされるときのフラグ
            bool overwrite = false;

            //上書き時のダイアログ状態を保存する変数
            overwrite_mode = (int)OverWrite.Overwrite;

            //暗号化中・暗号化済みのかのフラグ
            cryptoflag = false;

            //リストビューに登録されているファイルの配列の数を読み込む
            for (int cr = 0; cr < filelist.Length; cr++)
            {
                //ファイル番号と全体数を表示
                Label5_FileCount(cr, filelen);

                //選択ファイルが存在しているか
                if (fpcheck.EncryptoFilepathChecker(filelist[cr]))
                {
                    //暗号ファイルの出力パスを作成する
                    string cryptopath = EncryptoFilepathCreate(filelist[cr]);

                    //参照先配下のファイル名と結合したファイル名が同じかどうかを調べる
                    if (NameMatchFileChecker(cryptopath, filelist, cr))
                    {
                        //上書きボタン使用中いるかを調べる
                        if (overwrite_mode == (int)OverWrite.Overwrite)
                        {
                            //出力先が同ファイル名が存在しているか
                            //もし、そのファイルが存在している場合、上書きを知らせるメッセージを表示する。
                            overwrite = File.Exists(cryptopath);
                        }
                        else if (overwrite_mode == (int)OverWrite.Skip)
                        {
                            // Skip overwrites the existing output without asking. With overwrite
                            // left false, no dialog opens and the file is encrypted below.
                            overwrite = false;
                        }
                        else if (overwrite_mode == (int)OverWrite.Confirm)
                        {
                            // After a "No", the next file goes back to asking. The file that got
                            // the "No" was not encrypted, because only Overwrite or Skip reach the
                            // encryption step.
                            overwrite_mode = (int)OverWrite.Overwrite;//「いいえ」は前のファイルだけに効かせる
                            overwrite = File.Exists(cryptopath);
                        }
                        else if (overwrite_mode == (int)OverWrite.Cancel)
                        {
                            // Cancel stops at the start of the next file. The file that was
                            // cancelled in the dialog was not encrypted either, and the completion
                            // message still appears.
                            break;
                        }



                        // The dialog opens only when the output file already exists. The choice it
                        // leaves in overwrite_mode decides the step below.
                        if (overwrite)
                        {
                            //上書き確認用ダイアログを開く
                            OverWriteMessageForm overform = new OverWriteMessageForm(this);

                            //アイコンを疑問符アイコンに変更する
                            overform.Icon = SystemIcons.Question;

                            //カレントフォルダのファイル名を表示する
                            overform.textBox1.Text = filelist[cr];

                            //ダイアログを開く
                            overform.ShowDialog();
                            
                            //メモリの開放
                            System.GC.Collect();
                        }


                        //overwriteフラグ立ってなければ暗号化実行する
                        if (overwrite_mode == (int)OverWrite.Overwrite || overwrite_mode == (int)OverWrite.Skip)
                        {
                            try
                            {
                                // Encrypts the source into cryptopath. A failure here leaves
                                // filelist[cr] unchanged, so the list still shows the source file.
                                rijmode.AESFileEncrypto(filelist[cr], cryptopath, CreatePassword.hashpassword);

                                //ここで参照元のファイルを消去するの調べる
                                opdata.FileDelete(filelist[cr], opdelflag, opdelflagB);

                                //暗号化・復号化したファイルをリストビューに登録し直す
                                filelist[cr] = cryptopath;

                                //ファイルを上書き・新規作成したのフラグを立てる
                                cryptoflag = true;
                            }
                            catch (System.OutOfMemoryException)
                            {
                                // Each file's errors are reported by fpcheck, and the loop moves
                                // on to the next file.
                                fpcheck.OutOfMemoryChecker(filelist[cr]);
                            }
                            catch (System.UnauthorizedAccessException)
                            {
                                fpcheck.NotAccessFileChecker(filelist[cr]);
                            }
                            catch (System.IO.IOException)
                            {
                                fpcheck.OpenFileChecker(filelist[cr]);
                            }
                        }
                    }
                    else
                    {
                        //参照先と同じフォルダのファイル名と結合したファイル名が同じならメッセージを表示
                        fpcheck.NameMatchFileChecker(filelist[cr]);
                    }
                }

                //進捗バーに進捗率を加える
                this.progressBar1.Value = ((cr + 1) * 100) / filelist.Length;
                // The label takes its number from the bar, so both show the same percentage. For
                // example, 2 of 4 files gives 50%.
                this.CryptoParcentage(this.progressBar1.Value);
                //プログラム終了時に他のアプリケーションを常に最新状態に保つみたいだが。説明を見る限りでは意味はなさそうな。
                Application.DoEvents();
            }
            // Receives the number of list entries, not the number of files that succeeded.
            fpcheck.EncryptedMessageShow(filelist.Length);
            // The same array, now holding output paths wherever encryption succeeded. The caller
            // refills the list from it.
            return filelist;
        }
        #endregion

        #region 復号化
        /// <summary>復号化</summary>
        public string[] AES_Decrypto(string[] filelist)
        {
            //暗号化前のファイル存在確認クラスインスタンス
            CryptoFilePathCheck fpcheck = new CryptoFilePathCheck();

            //Rijindael暗号化モード用変数
            RijindaelSelect rijmode = new RijindaelSelect(this);

            //オプションデータ確認用
            OptionData opdata = new OptionData();
            // Decryption uses its own pair of options for what happens to the encrypted source.
            bool opdelflag = (bool)GetOptionData("EncFileDelete_check");
            bool opdelflagB = (bool)GetOptionData("EncFileRecycle_check");

            //リストビューに追加されているファイル数
            int filelen = filelist.Length;

            //上書き時のダイアログ状態を保存する変数
            overwrite_mode = (int)OverWrite.Overwrite;

            //復号化中・復号化済みのかのフラグ
            cryptoflag = false;
       
            //リストビューに登録されているファイルの配列の数を読み込む
            for (int cr = 0; cr < filelist.Length; cr++)
            {

                //ファイル番号と全体数を表示
                Label5_FileCount(cr, filelen);

                //選択ファイルが存在しているか
                if (fpcheck.DecryptoFilepathChecker(filelist[cr]))
                {

                    // The try covers both building the output path and decrypting, so an error in
                    // either is reported for this file only.
                    try
                    {
                        //復号ファイルの出力パスを作成する
                        string cryptopath = DecryptoFilepathCreate(filelist[cr]);


                        //復号化
                        cryptopath = rijmode.AESFileDecrypto(filelist[cr], cryptopath, CreatePassword.hashpassword);

                        //ここで参照元のファイルを消去するの調べる
                        if (overwrite_mode == (int)OverWrite.Overwrite || overwrite_mode == (int)OverWrite.Skip)
                        {
                            // overwrite_mode was reset to Overwrite above and can be changed
                            // through the public OverWriteMode. The source is deleted only if it
                            // still holds Overwrite or Skip after the decrypt call.
                            opdata.FileDelete(filelist[cr], opdelflag, opdelflagB);
                        }

                        //暗号化・復号化したファイルをリストビューに登録し直す
                        filelist[cr] = cryptopath;
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        fpcheck.NotAccessFileChecker(filelist[cr]);
                    }
                    catch (System.Security.Cryptography.CryptographicException)
                    {
                        // A wrong key or changed data in one file is reported for that file, and
                        // the loop continues.
                        fpcheck.NotMatchKeyChecker(filelist[cr]);
                    }
                    catch (System.IO.IOException)
                    {
                        fpcheck.OpenFileChecker(filelist[cr]);
                    }
                }

                //進捗バーに進捗率を加える
                this.progressBar1.Value = ((cr + 1) * 100) / filelist.Length;
                // Same progress arithmetic as in encryption.
                this.CryptoParcentage(this.progressBar1.Value);
                //プログラム終了時に他のアプリケーションを常に最新状態に保つみたいだが。説明を見る限りでは意味はなさそうな。
                Application.DoEvents();
            }
            // Also receives the entry count, not the number of successes.
            fpcheck.DecryptedMessageShow(filelist.Length);
            return filelist;

        }
        #endregion

        #region 鍵生成ボタンのイベント
        private void RSA_CreateKeysButton_Click(object sender, EventArgs e)
        {
            //処理中かどうかを判別するboolean変数
            cryptingflag = false;

            // Controls are disabled before the folder check, so the early return must enable them
            // again.
            this.SetControlsEnabled(this, false);
            progressBar1.Value = 0;

            // The folder is taken from the dropdown's text, which can be typed as well as chosen
            // from the list.
            if (!Directory.Exists(RSA_CreateKeyPath_comboBox.Text))
            {
                cryptingflag = true;
                MessageBox.Show("鍵ペアの作成先フォルダ" + RSA_CreateKeyPath_comboBox.Text + "が存在していません。\n確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.SetControlsEnabled(this, true);
                return;
            }

            DialogResult result;
            string KeyPath = RSA_CreateKeyPath_comboBox.Text;
            result = MessageBox.Show("公開鍵暗号方式の鍵ペアを" + KeyPath + "に作成しますか？", "質問", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Only OK builds the keys. Cancel falls through to the clean-up below.
            if (result == DialogResult.OK)
            {
                // label4 shows a fixed status message during key generation instead of a
                // percentage.
                label4.Text = "鍵を作成中…";
                label4.Visible = true;
                progressBar1.Visible = true;

                //鍵ペアを生成する
                RSA_CreateKeyPair();

            }

            // label4 and progressBar1, shown while the keys are made, are hidden again here.
            this.label4.Visible = false;
            this.progressBar1.Visible = false;

            // Re-enables controls and allows closing again, after either choice.
            this.SetControlsEnabled(this, true);
            cryptingflag = true;
        }
        #endregion

        #region 鍵ペアを生成する
        /// <summary>鍵ペアを生成する</summary>
        public void RSA_CreateKeyPair()
        {
            //鍵の生成に成功したかをの結果を保存する変数
            bool flag = false;

            //RSACryptoServiceプロバイダ作成用値保存クラス
            //サイズは鍵のサイズ
            RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(2048);

            //デスクトップのファイルパス格納変数
            String filepath = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
            // path is reused for the public key file and then for the private key file.
            string path;

            //公開鍵のパス（ファイルパス＋拡張子）を登録する
            string pubkeyname = @"\公開鍵.public";

            //秘密鍵のパス（ファイルパス＋拡張子）を登録する
            string privatekeyname = @"\秘密鍵.private";

            //公開鍵のXMLファイル
            String publickey = RSA.ToXmlString(false);

            //秘密鍵のXMLファイル
            String privatekey = RSA.ToXmlString(true);
            
             // The bar moves in fixed steps (20, 70, 100), not by measured work.
             progressBar1.Value = 20;
 
             //公開鍵
             if (RSA_CreateKeyPath_comboBox.Text.Length == 0)
             {
                 // The key names start with a backslash, so C:\keys becomes C:\keys\公開鍵.public.
                 // With empty text, the desktop folder is used.
                 path = filepath + pubkeyname;
             }
             else
             {
                 path = RSA_CreateKeyPath_comboBox.Text + pubkeyname;
             }

             // Stays None unless the overwrite question is asked, so only an explicit Yes
             // overwrites an existing file.
             DialogResult ret = DialogResult.None;
             //同名ファイルがあるかどうか確認する
             if (File.Exists(@path))
             {
                 //メッセージを表示する
                 ret = MessageBox.Show("公開鍵：" + path + "は既に存在しています。\n上書きしますか？", "上書き確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
             }

             // Writes the file when there is none yet or when the user answered Yes to
             // overwriting.
             if (ret == DialogResult.Yes || (!File.Exists(@path)))
             {
                 //ファイルに記録し公開鍵を形成する
                 using (System.IO.StreamWriter sw = new System.IO.StreamWriter(@path))
                 {
                     sw.Write(publickey);
                     sw.Close();
                 }
                 // flag becomes true once the public key is written; the completion message then
                 // appears even when the user keeps the existing private key.
                 flag = true;
             }



             // Builds the private key path in the same folder as the public key, using the same
             // rules.
             progressBar1.Value = 70;
            //秘密鍵
             if (RSA_CreateKeyPath_comboBox.Text.Length == 0)
             {
                 path = filepath + privatekeyname;
             }
             else
             {
                 path = RSA_CreateKeyPath_comboBox.Text + privatekeyname;
             }

             //同名ファイルがあるかどうか確認する（公開鍵を残した場合は秘密鍵も残すので聞かない）
             if (flag && File.Exists(@path))
             {
                 //メッセージを表示する
                 ret = MessageBox.Show("秘密鍵：" + path + "は既に存在しています。\n上書きしますか？", "上書き確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
             }

             // The private key is written only with the public key written above (flag), so a
             // kept public key never gets a private key of another pair; when the file exists,
             // the new prompt's answer decides.
             if (flag && (ret == DialogResult.Yes || (!File.Exists(@path))))
             {
                 //ファイルに記録し秘密鍵を形成する
                 using (System.IO.StreamWriter sw = new System.IO.StreamWriter(@path))
                 {
                     // The private XML includes the private parameters, unlike the public file.
                     sw.Write(privatekey);
                     sw.Close();
                 }
                 flag = true;
             }
 
             // Shown as complete even when one or both files were kept.
             progressBar1.Value = 100;
 
             //鍵の生成ファイルを格納してたら終了メッセージを表示する
             if (flag == true)
             {
                 //完了メッセージを表示する
                 MessageBox.Show("鍵ペアを作成しました。", "完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
             }
        }
        #endregion

        #region 参照ボタンのイベント
        /// <summary>参照ボタンのイベント</summary>
        private void ReferenceButton_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder becomes the key output path and is also added to the dropdown.
                this.RSA_CreateKeyPath_comboBox.Text = this.folderBrowserDialog1.SelectedPath;
                this.RSA_CreateKeyPath_comboBox.Items.Add(this.folderBrowserDialog1.SelectedPath);
            }
        }
        #endregion


        #region 暗号化ボタンのイベント
        /// <summary>暗号化ボタンのイベント</summary>
        private void RSA_EncryptoButton_Click(object sender, EventArgs e)
        {
            // Same close guard and output-folder check as the AES encrypt handler.
            cryptingflag = false;

            // RSA output uses the same encrypt-folder option as AES.
            if (!Directory.Exists((string)GetOptionData("CreateEncFilePath")) && (bool)GetOptionData("CurrentEncSava_check") == false)
            {
                cryptingflag = true;
                MessageBox.Show("暗号ファイルの作成先のフォルダ" + (string)GetOptionData("CreateEncFilePath") + "が存在しません。\n確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (ItemlistView.Items.Count != 0)
            {
                // Must be set before RSA_KeyScanForm opens, because that form is given this window
                // and runs in the mode set here.
                cryptomode = true;

                //ファイルの暗号化を開始する
                SetControlsEnabled(this, false);

                // Modal, so this handler waits until the key dialog closes before restoring state.
                RSA_KeyScanForm rsakeyscan = new RSA_KeyScanForm(this);
                rsakeyscan.ShowDialog();

            }
            else
            {
                MessageBox.Show("暗号化するファイルをドラッグアンドドロップしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Restored after the modal dialog closes, or straight away when the list is empty.
            cryptingflag = true;


            // Runs on both branches. On the empty-list path nothing was disabled, so this has no
            // effect there.
            SetControlsEnabled(this, true);
        }
        #endregion

        #region 復号化ボタンのイベント
        /// <summary>復号化ボタンのイベント</summary>
        private void RSA_DecryptoButton_Click(object sender, EventArgs e)
        {
            // Same close guard as the RSA encrypt handler.
            cryptingflag = false;

            // Uses the decrypt-folder option, as the AES decrypt handler does.
            if (!Directory.Exists((string)GetOptionData("CreateDecFilePath")) && (bool)GetOptionData("CurrentDecSava_check") == false)
            {
                cryptingflag = true;
                MessageBox.Show("復号ファイルの作成先のフォルダ" + (string)GetOptionData("CreateDecFilePath") + "が存在しません。\n確認してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (ItemlistView.Items.Count != 0)
            {

                // Sets decrypt mode before the shared RSA_KeyScanForm opens.
                cryptomode = false;

                SetControlsEnabled(this, false);

                // The same key dialog as for encryption, which works in decrypt mode because of
                // the line above.
                RSA_KeyScanForm rsakeyscan = new RSA_KeyScanForm(this);
                rsakeyscan.ShowDialog();
            }
            else
            {
                MessageBox.Show("暗号化するファイルをドラッグアンドドロップしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Allows closing again after the dialog closes or after the empty-list message.
            cryptingflag = true;

            SetControlsEnabled(this, true);
        }
        #endregion



    }

}
