/*
 * Collects a password, checks it, and then runs encryption or decryption on the files listed in
 * Form1; Form1.CryptoMode decides which. In encryption mode both boxes must match and meet the
 * minimum length, while in decryption mode only the first box is checked for length. Clicking OK
 * and pressing Return follow the same sequence: hide this form, show Form1's progress controls,
 * call CreatePassword.GetPassword, run AES_Encrypto or AES_Decrypto, put the returned paths back
 * into the list view, hide the progress controls, pass the SoftClose_check option to
 * ApplicationClose, and close this form.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;


namespace aes_rijndael
{
	/// <summary>
	/// パスワード入力フォーム
	/// </summary>
	public partial class AES_PasswordScanForm : System.Windows.Forms.Form
	{
		OptionData opdata = new OptionData();
		/// <summary>
		/// Minimum password length, used both in the hint text and in every length check; for
		/// example "abc12" (5 characters) is rejected and "abc123" is accepted.
		/// </summary>
		int passlen = 6; 
		
		//constructor
		public AES_PasswordScanForm(Form1 f1)
		{
			form1 = f1;
			InitializeComponent();
			// label3 is built from passlen, so changing passlen updates the hint and the checks
			// together.
			this.label3.Text = "（半角" + passlen.ToString() + "文字以上）";
			
			//暗号化モード or 復号化モード (PasswordTextBox、RePasswordTextboxの制御)
			if(form1.CryptoMode == false) {
				//復号化モードの場合，Textboxの確認用をdisable
				this.RePasswordTextbox.Enabled = false;
			} else if(form1.CryptoMode == true) {
				//暗号化モードの場合，Textboxの確認用をenable
				this.RePasswordTextbox.Enabled = true;
			}
			
			//パスワード表示モード or パスワード非表示モード (PasswordTextBox、RePasswordTextboxの制御)
			if((bool)form1.GetOptionData("PassPrint_check")) {
				//パスワードON
				this.PasswordTextBox.PasswordChar = '\0'; //パスワード入力欄
				this.RePasswordTextbox.PasswordChar = '\0'; //確認入力欄
			} else {
				//パスワードOFF
				this.PasswordTextBox.PasswordChar = '*'; //パスワード入力欄
				this.RePasswordTextbox.PasswordChar = '*'; //確認入力欄
			}
		} //A_P_Sform constructor end
		
		//OK_Button ClickEvent
		void OK_Button_Click(object sender, System.EventArgs e)
		{
			
			// The list is read before any checks, because its length decides whether the overall
			// progress bar is shown.
			string[] filepath_set = form1.GetFileFromListView();
			
			if(form1.CryptoMode == false) { //復号モードの場合
				// Decryption checks only the length; it never compares the first box with the
				// confirmation box.
				if(PasswordTextBox.Text.Length < passlen) {
					MessageBox.Show("パスワードは" + passlen + "文字以上入力してください",
					                "警告",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					this.PasswordTextBox.Clear();
					this.PasswordTextBox.Focus();
					return;
				}

				// The form is hidden before the long-running work starts; it is closed afterwards.
				base.Visible = false;
				
				// The overall bar (progressBar1/label4) appears only for two or more files; with
				// one path, only progressBar2 and label5 are shown.
				if(filepath_set.Length > 1) {
					form1.progressBar1.Value = 0;
					form1.progressBar1.Visible = true;
					form1.label4.Visible = true;
				}
				
				form1.progressBar2.Visible = true;
				form1.progressBar2.Visible = true;
				form1.label5.Visible = true;

				// GetPassword is called immediately before the AES call, and nothing it returns is
				// kept here.
				CreatePassword.GetPassword(PasswordTextBox.Text);//パスワードをハッシュ化
				// The paths returned by the crypto call replace the input list and are then added
				// to the list view.
				filepath_set = form1.AES_Decrypto(filepath_set);

				form1.ListViewFileAdd(filepath_set);

				form1.label4.Visible = false;
				form1.label5.Visible = false;
				form1.progressBar1.Visible = false;
				form1.progressBar2.Visible = false;
				// The SoftClose_check option is passed to ApplicationClose before this form
				// closes.
				opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));
				base.Close(); //隠しただけのフォームはMonoでメイン画面を無効のまま残すので閉じる
				
			} else if (form1.CryptoMode == true){ //暗号モードの場合
				// The match check runs before the length check; a mismatch clears only the
				// confirmation box, while a short password clears both boxes.
				if(PasswordTextBox.Text != RePasswordTextbox.Text) { //パスワードが一致しなかった場合。
					MessageBox.Show("パスワードを正しく入力してください",
					                "警告",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					this.RePasswordTextbox.Clear();
					this.RePasswordTextbox.Focus();
					return;
				} else { //パスワードが一致した場合，文字数チェック
					if(PasswordTextBox.Text.Length < passlen) {
						MessageBox.Show("パスワードは" + passlen + "文字以上入力してください",
						                "警告",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Warning);
						this.PasswordTextBox.Clear();
						this.RePasswordTextbox.Clear();
						this.PasswordTextBox.Focus();
						return;
					} else { //文字数は規定数以上だった場合の処理
						base.Visible = false;
						
						if(filepath_set.Length > 1) {
							form1.progressBar1.Value = 0;
							form1.progressBar1.Visible = true;
							form1.label4.Visible = true;
						}
						
						form1.progressBar2.Visible = true;
						form1.progressBar2.Visible = true;
						form1.label5.Visible = true;

						CreatePassword.GetPassword(PasswordTextBox.Text); //パスワードをハッシュ化
						
						filepath_set = form1.AES_Encrypto(filepath_set);
						form1.ListViewFileAdd(filepath_set);
						
						form1.label4.Visible = false;
						form1.label5.Visible = false;
						form1.progressBar1.Visible = false;
						form1.progressBar2.Visible = false;
						opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));
						base.Close(); //隠しただけのフォームはMonoでメイン画面を無効のまま残すので閉じる
					}
					
				}//if end
				
			}//else if end
		}//OK click event end
		
		//Cancel_Button ClickEvent
		void Cancel_Button_Click(object sender, System.EventArgs e)
		{
			base.Close();
		} //Cancel_Button ClickEvent end


		//Returnキー押上イベント
		void RePasswordTextbox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			//KeyDownイベントで、RETURNキーが押された場合
			if(e.KeyData == Keys.Return) {
			
				// Both password boxes are wired to this handler, so Return in either box runs the
				// same flow as OK; KeyData must equal Return exactly, so Shift+Return does not
				// trigger it.
				string[] filepath_set = form1.GetFileFromListView();
				
				// The empty decryption branch falls through to the length check below the if/else
				// chain.
				if(form1.CryptoMode == false) { //復号モードの場合
					
				} else if (form1.CryptoMode == true){ //暗号モードの場合
					if(PasswordTextBox.Text != RePasswordTextbox.Text) { //パスワードが一致しなかった場合。
						MessageBox.Show("パスワードを正しく入力してください",
						                "警告",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Warning);
						this.RePasswordTextbox.Clear();
						this.RePasswordTextbox.Focus();
						return;
					} else { //パスワードが一致した場合，文字数チェック
						if(PasswordTextBox.Text.Length < passlen) {
							MessageBox.Show("パスワードは" + passlen + "文字以上入力してください",
							                "警告",
							                MessageBoxButtons.OK,
							                MessageBoxIcon.Warning);
							this.PasswordTextBox.Clear();
							this.RePasswordTextbox.Clear();
							this.PasswordTextBox.Focus();
							return;
						} else { //文字数は規定数以上だった場合の処理
							base.Visible = false;
							
							if(filepath_set.Length > 1) {
								form1.progressBar1.Value = 0;
								form1.progressBar1.Visible = true;
								form1.label4.Visible = true;
							}
							
							form1.progressBar2.Visible = true;
							form1.progressBar2.Visible = true;
							form1.label5.Visible = true;
							
							CreatePassword.GetPassword(PasswordTextBox.Text); //パスワードをハッシュ化
							
							filepath_set = form1.AES_Encrypto(filepath_set);
							form1.ListViewFileAdd(filepath_set);

							form1.label4.Visible = false;
							form1.label5.Visible = false;
							form1.progressBar1.Visible = false;
							form1.progressBar2.Visible = false;
							opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));
							base.Close(); //隠しただけのフォームはMonoでメイン画面を無効のまま残すので閉じる
						}//if end
					}//if end
					// This return stops encryption mode from reaching the decryption code below.
					return;
				} //else if end

				//復号化モードの場合
				if(PasswordTextBox.Text.Length < passlen) {
					MessageBox.Show("パスワードは" + passlen + "文字以上入力してください",
					                "警告",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					this.PasswordTextBox.Clear();
					this.PasswordTextBox.Focus();
					return;
				} else {
					base.Visible = false;
					
					if(filepath_set.Length > 1) {
						form1.progressBar1.Value = 0;
						form1.progressBar1.Visible = true;
						form1.label4.Visible = true;
					}
					
					form1.progressBar2.Visible = true;
					form1.progressBar2.Visible = true;
					form1.label5.Visible = true;
					
					CreatePassword.GetPassword(PasswordTextBox.Text);//パスワードをハッシュ化
					filepath_set = form1.AES_Decrypto(filepath_set);

					form1.ListViewFileAdd(filepath_set);
					
					form1.label4.Visible = false;
					form1.label5.Visible = false;
					form1.progressBar1.Visible = false;
					form1.progressBar2.Visible = false;
					opdata.ApplicationClose((bool)form1.GetOptionData("SoftClose_check"));
					base.Close(); //隠しただけのフォームはMonoでメイン画面を無効のまま残すので閉じる
				}
				
			}//if end
			
			
		} //Returnキ-押上イベント end
		
		/// <summary>
		/// Runs when focus leaves PasswordTextBox; it never sets e.Cancel, and instead clears the
		/// box and calls Focus.
		/// </summary>
		void PasswordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool zenkaku = IsZenkaku(PasswordTextBox.Text);
			bool hankaku = IsHankaku(PasswordTextBox.Text);
			// An empty box skips the check.
			if (PasswordTextBox.Text.Length != 0) {
				// The input is rejected when every character is double-byte, or when it is mixed
				// (neither all single-byte nor all double-byte). For example, if Encoding.Default
				// gives 2 bytes for あ, then "aあ" is 2 chars and 3 bytes, so it is rejected.
				if (!zenkaku && !hankaku || zenkaku) {
					
					DialogResult btn = MessageBox.Show("全角文字は使用できません。",
					                                   "エラー", 
					                                   MessageBoxButtons.OK,
					                                   MessageBoxIcon.Error);
					if(btn == DialogResult.OK) {
						this.PasswordTextBox.Clear();
						this.PasswordTextBox.Focus();
					}
				}}//if end
		}//PasswordTextBox_Validating end
		
		/// <summary>
		/// Returns true when the byte count is exactly twice the character count under
		/// Encoding.Default; for example 3 chars and 6 bytes gives true. Empty input returns false.
		/// </summary>
		bool IsZenkaku(string password)
		{
			if(password.Length == 0)
				return false;
			byte[] bytePassword = System.Text.Encoding.Default.GetBytes(password);
			if(password.Length * 2 == bytePassword.Length) {
				return true;
			} else {
				return false;
			}
		}//IsZenkaku() end
		
		/// <summary>
		/// Returns true when each character encodes to one byte under Encoding.Default; for example
		/// "pass12" is 6 chars and 6 bytes. Empty input returns false.
		/// </summary>
		bool IsHankaku(string password)
		{
			if(password.Length == 0)
				return false;
			byte[] bytePassword = System.Text.Encoding.Default.GetBytes(password);
			if(password.Length == bytePassword.Length) {
				return true;
			} else {
				return false;
			}
		}//IsHankaku() end
		
	}
}
