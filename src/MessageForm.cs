using System;
using System.Windows.Forms;

namespace aes_rijndael
{
    /// <summary>処理できなかったファイルの一覧を表示するフォーム</summary>
    public partial class MessageForm : Form
    {
        //フォームの作成
        public MessageForm()
        {
            InitializeComponent();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
