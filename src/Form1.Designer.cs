namespace aes_rijndael
{
    partial class Form1
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.閉じるToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オプションToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.AEStabPage = new System.Windows.Forms.TabPage();
            this.DriveComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPASSradioButton2 = new System.Windows.Forms.RadioButton();
            this.USBradioButton1 = new System.Windows.Forms.RadioButton();
            this.DecryptoButton = new System.Windows.Forms.Button();
            this.EncryptoButton = new System.Windows.Forms.Button();
            this.RSAtabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.RSA_DecryptoButton = new System.Windows.Forms.Button();
            this.RSA_EncryptoButton = new System.Windows.Forms.Button();
            this.ReferenceButton = new System.Windows.Forms.Button();
            this.RSA_CreateKeysButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ItemlistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ItemsDeleteButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label5 = new System.Windows.Forms.Label();
            this.RSA_CreateKeyPath_comboBox = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.AEStabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.RSAtabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ツールToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(524, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開くToolStripMenuItem,
            this.閉じるToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.開くToolStripMenuItem.Text = "ファイルを開く(&O)";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 閉じるToolStripMenuItem
            // 
            this.閉じるToolStripMenuItem.Name = "閉じるToolStripMenuItem";
            this.閉じるToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.閉じるToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.閉じるToolStripMenuItem.Text = "終了(&X)";
            this.閉じるToolStripMenuItem.Click += new System.EventHandler(this.閉じるToolStripMenuItem_Click);
            // 
            // ツールToolStripMenuItem
            // 
            this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.オプションToolStripMenuItem});
            this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
            this.ツールToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.ツールToolStripMenuItem.Text = "ツール(&T)";
            // 
            // オプションToolStripMenuItem
            // 
            this.オプションToolStripMenuItem.Name = "オプションToolStripMenuItem";
            this.オプションToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.オプションToolStripMenuItem.Text = "オプション(&O)";
            this.オプションToolStripMenuItem.Click += new System.EventHandler(this.オプションToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ヘルプToolStripMenuItem1});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // ヘルプToolStripMenuItem1
            // 
            this.ヘルプToolStripMenuItem1.Name = "ヘルプToolStripMenuItem1";
            this.ヘルプToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.ヘルプToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.ヘルプToolStripMenuItem1.Text = "ヘルプ(&H)";
            this.ヘルプToolStripMenuItem1.Click += new System.EventHandler(this.ヘルプToolStripMenuItem1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.AEStabPage);
            this.tabControl1.Controls.Add(this.RSAtabPage);
            this.tabControl1.Location = new System.Drawing.Point(12, 161);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(500, 96);
            this.tabControl1.TabIndex = 1;
            // 
            // AEStabPage
            // 
            this.AEStabPage.Controls.Add(this.DriveComboBox);
            this.AEStabPage.Controls.Add(this.groupBox1);
            this.AEStabPage.Controls.Add(this.DecryptoButton);
            this.AEStabPage.Controls.Add(this.EncryptoButton);
            this.AEStabPage.Location = new System.Drawing.Point(4, 21);
            this.AEStabPage.Name = "AEStabPage";
            this.AEStabPage.Padding = new System.Windows.Forms.Padding(3);
            this.AEStabPage.Size = new System.Drawing.Size(492, 71);
            this.AEStabPage.TabIndex = 0;
            this.AEStabPage.Text = "共通鍵暗号方式";
            this.AEStabPage.UseVisualStyleBackColor = true;
            // 
            // DriveComboBox
            // 
            this.DriveComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.DriveComboBox.FormattingEnabled = true;
            this.DriveComboBox.Location = new System.Drawing.Point(184, 43);
            this.DriveComboBox.Name = "DriveComboBox";
            this.DriveComboBox.Size = new System.Drawing.Size(302, 20);
            this.DriveComboBox.TabIndex = 10;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPASSradioButton2);
            this.groupBox1.Controls.Add(this.USBradioButton1);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(172, 60);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "モード選択";
            // 
            // txtPASSradioButton2
            // 
            this.txtPASSradioButton2.AutoSize = true;
            this.txtPASSradioButton2.Location = new System.Drawing.Point(6, 17);
            this.txtPASSradioButton2.Name = "txtPASSradioButton2";
            this.txtPASSradioButton2.Size = new System.Drawing.Size(156, 16);
            this.txtPASSradioButton2.TabIndex = 10;
            this.txtPASSradioButton2.TabStop = true;
            this.txtPASSradioButton2.Text = "自分でパスワードを入力する";
            this.txtPASSradioButton2.UseVisualStyleBackColor = true;
            this.txtPASSradioButton2.CheckedChanged += new System.EventHandler(this.txtPASSradioButton2_CheckedChanged);
            // 
            // USBradioButton1
            // 
            this.USBradioButton1.AutoSize = true;
            this.USBradioButton1.Location = new System.Drawing.Point(6, 35);
            this.USBradioButton1.Name = "USBradioButton1";
            this.USBradioButton1.Size = new System.Drawing.Size(119, 16);
            this.USBradioButton1.TabIndex = 9;
            this.USBradioButton1.TabStop = true;
            this.USBradioButton1.Text = "USBメモリを鍵にする";
            this.USBradioButton1.UseVisualStyleBackColor = true;
            this.USBradioButton1.CheckedChanged += new System.EventHandler(this.USBradioButton1_CheckedChanged);
            // 
            // DecryptoButton
            // 
            this.DecryptoButton.Location = new System.Drawing.Point(411, 6);
            this.DecryptoButton.Name = "DecryptoButton";
            this.DecryptoButton.Size = new System.Drawing.Size(75, 35);
            this.DecryptoButton.TabIndex = 3;
            this.DecryptoButton.Text = "復号";
            this.toolTip1.SetToolTip(this.DecryptoButton, "ファイルを復号化します");
            this.DecryptoButton.UseVisualStyleBackColor = true;
            this.DecryptoButton.Click += new System.EventHandler(this.DecryptoButton_Click);
            // 
            // EncryptoButton
            // 
            this.EncryptoButton.Location = new System.Drawing.Point(330, 6);
            this.EncryptoButton.Name = "EncryptoButton";
            this.EncryptoButton.Size = new System.Drawing.Size(75, 35);
            this.EncryptoButton.TabIndex = 2;
            this.EncryptoButton.Text = "暗号化";
            this.toolTip1.SetToolTip(this.EncryptoButton, "ファイルを暗号化します");
            this.EncryptoButton.UseVisualStyleBackColor = true;
            this.EncryptoButton.Click += new System.EventHandler(this.EncryptoButton_Click);
            // 
            // RSAtabPage
            // 
            this.RSAtabPage.Controls.Add(this.label1);
            this.RSAtabPage.Controls.Add(this.RSA_CreateKeyPath_comboBox);
            this.RSAtabPage.Controls.Add(this.RSA_DecryptoButton);
            this.RSAtabPage.Controls.Add(this.RSA_EncryptoButton);
            this.RSAtabPage.Controls.Add(this.ReferenceButton);
            this.RSAtabPage.Controls.Add(this.RSA_CreateKeysButton);
            this.RSAtabPage.Location = new System.Drawing.Point(4, 21);
            this.RSAtabPage.Name = "RSAtabPage";
            this.RSAtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.RSAtabPage.Size = new System.Drawing.Size(492, 71);
            this.RSAtabPage.TabIndex = 1;
            this.RSAtabPage.Text = "公開鍵暗号方式";
            this.RSAtabPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(166, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "鍵の生成先パスを指定してください";
            // 
            // RSA_DecryptoButton
            // 
            this.RSA_DecryptoButton.Location = new System.Drawing.Point(411, 6);
            this.RSA_DecryptoButton.Name = "RSA_DecryptoButton";
            this.RSA_DecryptoButton.Size = new System.Drawing.Size(75, 35);
            this.RSA_DecryptoButton.TabIndex = 4;
            this.RSA_DecryptoButton.Text = "復号";
            this.toolTip1.SetToolTip(this.RSA_DecryptoButton, "ファイルを復号化します");
            this.RSA_DecryptoButton.UseVisualStyleBackColor = true;
            this.RSA_DecryptoButton.Click += new System.EventHandler(this.RSA_DecryptoButton_Click);
            // 
            // RSA_EncryptoButton
            // 
            this.RSA_EncryptoButton.Location = new System.Drawing.Point(330, 6);
            this.RSA_EncryptoButton.Name = "RSA_EncryptoButton";
            this.RSA_EncryptoButton.Size = new System.Drawing.Size(75, 35);
            this.RSA_EncryptoButton.TabIndex = 3;
            this.RSA_EncryptoButton.Text = "暗号化";
            this.toolTip1.SetToolTip(this.RSA_EncryptoButton, "ファイルを暗号化します");
            this.RSA_EncryptoButton.UseVisualStyleBackColor = true;
            this.RSA_EncryptoButton.Click += new System.EventHandler(this.RSA_EncryptoButton_Click);
            // 
            // ReferenceButton
            // 
            this.ReferenceButton.Location = new System.Drawing.Point(448, 42);
            this.ReferenceButton.Name = "ReferenceButton";
            this.ReferenceButton.Size = new System.Drawing.Size(38, 23);
            this.ReferenceButton.TabIndex = 1;
            this.ReferenceButton.Text = "参照";
            this.toolTip1.SetToolTip(this.ReferenceButton, "鍵ペアの生成先を参照できます");
            this.ReferenceButton.UseVisualStyleBackColor = true;
            this.ReferenceButton.Click += new System.EventHandler(this.ReferenceButton_Click);
            // 
            // RSA_CreateKeysButton
            // 
            this.RSA_CreateKeysButton.Location = new System.Drawing.Point(3, 29);
            this.RSA_CreateKeysButton.Name = "RSA_CreateKeysButton";
            this.RSA_CreateKeysButton.Size = new System.Drawing.Size(75, 36);
            this.RSA_CreateKeysButton.TabIndex = 0;
            this.RSA_CreateKeysButton.Text = "鍵を生成";
            this.toolTip1.SetToolTip(this.RSA_CreateKeysButton, "鍵ペアを生成します");
            this.RSA_CreateKeysButton.UseVisualStyleBackColor = true;
            this.RSA_CreateKeysButton.Click += new System.EventHandler(this.RSA_CreateKeysButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(427, 259);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "終了";
            this.toolTip1.SetToolTip(this.CloseButton, "ソフトを閉じます");
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // ItemlistView
            // 
            this.ItemlistView.AllowDrop = true;
            this.ItemlistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ItemlistView.GridLines = true;
            this.ItemlistView.Location = new System.Drawing.Point(12, 51);
            this.ItemlistView.Name = "ItemlistView";
            this.ItemlistView.Size = new System.Drawing.Size(500, 104);
            this.ItemlistView.SmallImageList = this.imageList1;
            this.ItemlistView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ItemlistView.TabIndex = 3;
            this.toolTip1.SetToolTip(this.ItemlistView, "ここにファイルをドラッグアンドドロップをしてください");
            this.ItemlistView.UseCompatibleStateImageBehavior = false;
            this.ItemlistView.View = System.Windows.Forms.View.Details;
            this.ItemlistView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ItemlistView_ColumnClick);
            this.ItemlistView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ItemlistView_DragDrop);
            this.ItemlistView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ItemlistView_DragEnter);
            this.ItemlistView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ItemlistView_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ファイルパス";
            this.columnHeader1.Width = 500;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "keylock01-012.gif");
            // 
            // ItemsDeleteButton
            // 
            this.ItemsDeleteButton.Location = new System.Drawing.Point(346, 259);
            this.ItemsDeleteButton.Name = "ItemsDeleteButton";
            this.ItemsDeleteButton.Size = new System.Drawing.Size(75, 23);
            this.ItemsDeleteButton.TabIndex = 5;
            this.ItemsDeleteButton.Text = "アイテム消去";
            this.toolTip1.SetToolTip(this.ItemsDeleteButton, "リストビューのファイルをすべて削除します");
            this.ItemsDeleteButton.UseVisualStyleBackColor = true;
            this.ItemsDeleteButton.Click += new System.EventHandler(this.ItemsDeleteButton_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 100;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "ファイルをドラッグアンドドロップしてください";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(122, 275);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(216, 10);
            this.progressBar1.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(441, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 272);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.TabIndex = 9;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(122, 259);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(216, 10);
            this.progressBar2.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 257);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 13);
            this.label5.TabIndex = 11;
            // 
            // RSA_CreateKeyPath_comboBox
            // 
            this.RSA_CreateKeyPath_comboBox.FormattingEnabled = true;
            this.RSA_CreateKeyPath_comboBox.Location = new System.Drawing.Point(81, 44);
            this.RSA_CreateKeyPath_comboBox.Name = "RSA_CreateKeyPath_comboBox";
            this.RSA_CreateKeyPath_comboBox.Size = new System.Drawing.Size(361, 20);
            this.RSA_CreateKeyPath_comboBox.TabIndex = 5;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 289);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ItemsDeleteButton);
            this.Controls.Add(this.ItemlistView);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYTAREX-Cryptography";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.AEStabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.RSAtabPage.ResumeLayout(false);
            this.RSAtabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 閉じるToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage AEStabPage;
        private System.Windows.Forms.TabPage RSAtabPage;
        private System.Windows.Forms.Button DecryptoButton;
        private System.Windows.Forms.Button EncryptoButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.ToolStripMenuItem オプションToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button RSA_CreateKeysButton;
        public System.Windows.Forms.ListView ItemlistView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button ReferenceButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button RSA_DecryptoButton;
        private System.Windows.Forms.Button RSA_EncryptoButton;
        private System.Windows.Forms.Button ItemsDeleteButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox RSA_CreateKeyPath_comboBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox DriveComboBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton txtPASSradioButton2;
        private System.Windows.Forms.RadioButton USBradioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.ProgressBar progressBar2;
        public System.Windows.Forms.Label label5;
    }
}
