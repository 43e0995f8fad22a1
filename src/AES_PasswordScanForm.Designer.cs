using System;
using System.Drawing;
using System.Windows.Forms;

namespace aes_rijndael
{
	/// <summary>
	/// パスワードから暗号鍵フォームの生成を行うクラス
	/// </summary>	
	public partial class AES_PasswordScanForm : System.Windows.Forms.Form
	{
		private Form1 form1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox RePasswordTextbox;
		public System.Windows.Forms.Button OK_Button;
		public System.Windows.Forms.Button Cancel_Button;
		public System.Windows.Forms.TextBox PasswordTextBox;
		private System.Windows.Forms.Label label3;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.PasswordTextBox = new System.Windows.Forms.TextBox();
			this.RePasswordTextbox = new System.Windows.Forms.TextBox();
			this.OK_Button = new System.Windows.Forms.Button();
			this.Cancel_Button = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "パスワードを入力してください";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(34, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "確認用";
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(36, 42);
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.PasswordChar = '*';
			this.PasswordTextBox.Size = new System.Drawing.Size(224, 19);
			this.PasswordTextBox.TabIndex = 2;
			this.PasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RePasswordTextbox_KeyDown);
			this.PasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PasswordTextBox_Validating);
			// 
			// RePasswordTextbox
			// 
			this.RePasswordTextbox.Location = new System.Drawing.Point(36, 91);
			this.RePasswordTextbox.Name = "RePasswordTextbox";
			this.RePasswordTextbox.PasswordChar = '*';
			this.RePasswordTextbox.Size = new System.Drawing.Size(224, 19);
			this.RePasswordTextbox.TabIndex = 3;
			this.RePasswordTextbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RePasswordTextbox_KeyDown);
			// 
			// OK_Button
			// 
			this.OK_Button.Location = new System.Drawing.Point(52, 141);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(75, 23);
			this.OK_Button.TabIndex = 4;
			this.OK_Button.Text = "OK";
			this.OK_Button.UseVisualStyleBackColor = true;
			this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
			// 
			// Cancel_Button
			// 
			this.Cancel_Button.Location = new System.Drawing.Point(169, 141);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
			this.Cancel_Button.TabIndex = 5;
			this.Cancel_Button.Text = "キャンセル";
			this.Cancel_Button.UseVisualStyleBackColor = true;
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(176, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0, 12);
			this.label3.TabIndex = 6;
			// 
			// AES_PasswordScanForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 188);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.Cancel_Button);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.RePasswordTextbox);
			this.Controls.Add(this.PasswordTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AES_PasswordScanForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "パスワード入力";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
