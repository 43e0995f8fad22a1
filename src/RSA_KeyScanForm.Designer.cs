namespace aes_rijndael
{
    partial class RSA_KeyScanForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.OK_Button = new System.Windows.Forms.Button();
			this.RSA_KeyTextbox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.FilePathReferenceButton = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			// 
			// OK_Button
			// 
			this.OK_Button.Location = new System.Drawing.Point(41, 70);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(75, 23);
			this.OK_Button.TabIndex = 0;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
			// 
			// RSA_KeyTextbox
			// 
			this.RSA_KeyTextbox.AllowDrop = true;
			this.RSA_KeyTextbox.Location = new System.Drawing.Point(12, 30);
			this.RSA_KeyTextbox.Name = "RSA_KeyTextbox";
			this.RSA_KeyTextbox.Size = new System.Drawing.Size(337, 19);
			this.RSA_KeyTextbox.TabIndex = 1;
			this.RSA_KeyTextbox.DragDrop += new System.Windows.Forms.DragEventHandler(this.RSA_KeyTextbox_DragDrop);
			this.RSA_KeyTextbox.DragEnter += new System.Windows.Forms.DragEventHandler(this.RSA_KeyTextbox_DragEnter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(171, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "鍵をドラッグアンドドロップしてください";
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.Location = new System.Drawing.Point(274, 70);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
			this.Cancel_Button.TabIndex = 3;
			this.Cancel_Button.Text = "キャンセル";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			// 
			// FilePathReferenceButton
			// 
			this.FilePathReferenceButton.Location = new System.Drawing.Point(355, 28);
			this.FilePathReferenceButton.Name = "FilePathReferenceButton";
			this.FilePathReferenceButton.Size = new System.Drawing.Size(44, 23);
			this.FilePathReferenceButton.TabIndex = 4;
			this.FilePathReferenceButton.Text = "参照";
			this.FilePathReferenceButton.UseVisualStyleBackColor = true;
			this.FilePathReferenceButton.Click += new System.EventHandler(this.FilePathReferenceButton_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// RSA_KeyScanForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 105);
			this.Controls.Add(this.FilePathReferenceButton);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.RSA_KeyTextbox);
			this.Controls.Add(this.OK_Button);
			this.MaximizeBox = false;
			this.Name = "RSA_KeyScanForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RSA キー選択";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Button FilePathReferenceButton;
        public System.Windows.Forms.TextBox RSA_KeyTextbox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
