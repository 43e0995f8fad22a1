using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace aes_rijndael
{
    /// <summary>オプションに従って処理後の動作を行うクラス</summary>
    public class OptionData
    {
        #region 処理後にアプリケーションを終了する
        /// <summary>処理後にアプリケーションを終了する</summary>
        public void ApplicationClose(bool close)
        {
            //処理中はForm1_FormClosingが閉じるのを取り消すので、プロセスごと終了する
            if (close)
            {
                Environment.Exit(0);
            }
        }
        #endregion

        #region 処理後に元のファイルを削除する
        /// <summary>処理後に元のファイルを削除する（recycleがtrueならごみ箱へ移動する）</summary>
        public void FileDelete(string filepath, bool delete, bool recycle)
        {
            if (delete)
            {
                if (recycle)
                {
                    FileSystem.DeleteFile(filepath, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                else
                {
                    File.Delete(filepath);
                }
            }
        }
        #endregion
    }
}
