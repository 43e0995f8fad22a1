using System;
using System.Windows.Forms;

namespace aes_rijndael
{
    public partial class OverWriteMessageForm : Form
    {
        /// <summary>回答はform1.OverWriteModeで返す</summary>
        private Form1 form1;

        //フォームの作成
        public OverWriteMessageForm(Form1 f1)
        {
            form1 = f1;
            InitializeComponent();

            //ボタンを押さずに閉じた場合（タイトルバーの閉じるボタン）はキャンセル扱いにする
            form1.OverWriteMode = (int)Form1.OverWrite.Cancel;
        }

        //上書き（このファイルだけ上書きし、次も確認する）
        private void OverWriteButton_Click(object sender, EventArgs e)
        {
            form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;
            this.Close();
        }

        //すべて上書き（このファイルと残りを確認せずに上書きする）
        private void AllOverWriteButton_Click(object sender, EventArgs e)
        {
            form1.OverWriteMode = (int)Form1.OverWrite.Skip;
            this.Close();
        }

        //いいえ（このファイルは上書きせず、次も確認する）
        private void NoButton_Click(object sender, EventArgs e)
        {
            form1.OverWriteMode = (int)Form1.OverWrite.Confirm;
            this.Close();
        }

        //キャンセル（残りの処理を中止する）
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            form1.OverWriteMode = (int)Form1.OverWrite.Cancel;
            this.Close();
        }
    }
}
