using System;
using System.Windows.Forms;

namespace aes_rijndael
{
    /// <summary>オプション設定フォーム（コントロール名が設定名になっている）</summary>
    public partial class OptionForm : Form
    {
        private Form1 form1;

        //フォームの作成
        public OptionForm(Form1 f1)
        {
            form1 = f1;
            InitializeComponent();

            //現在の設定値を表示する
            foreach (Control ctr in this.Controls)
            {
                if (ctr is CheckBox)
                {
                    ((CheckBox)ctr).Checked = (bool)form1.GetOptionData(ctr.Name);
                }
                else if (ctr is TextBox)
                {
                    ctr.Text = (string)form1.GetOptionData(ctr.Name);
                }
            }
        }

        //OKボタン（設定を保存して閉じる）
        private void OK_Button_Click(object sender, EventArgs e)
        {
            foreach (Control ctr in this.Controls)
            {
                if (ctr is CheckBox)
                {
                    Properties.Settings.Default[ctr.Name] = ((CheckBox)ctr).Checked;
                }
                else if (ctr is TextBox)
                {
                    Properties.Settings.Default[ctr.Name] = ctr.Text;
                }
            }
            Properties.Settings.Default.Save();
            this.Close();
        }

        //キャンセルボタン（設定を変えずに閉じる）
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
