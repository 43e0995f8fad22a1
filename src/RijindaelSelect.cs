/*
 * Encrypts and decrypts single files with Rijndael using 256-bit blocks and keys in CBC mode with
 * PKCS7 padding, either with a supplied key (hashpass) or with a fresh random key wrapped by an
 * RSA public key. Each encrypted file starts with the IV, then the original extension encrypted as
 * one block, then, in the RSA form, the RSA-encrypted key, followed by the contents, where each
 * 10000-byte plaintext chunk is encrypted as its own final block. The decrypt methods read this
 * header back, restore the extension, consult and update form1.OverWriteMode to decide about an
 * existing output file, and return the written path, or the input path when nothing was written.
 * Progress goes to form1.progressBar2 as a percentage.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace aes_rijndael
{
    /// <summary>
    /// One instance keeps a single RijndaelManaged and a single RSACryptoServiceProvider for all
    /// calls; each method sets the key, IV or RSA key it needs before using them.
    /// </summary>
    public class RijindaelSelect//実際の暗号化をする
    {
        private Form1 form1;
        private RijndaelManaged aes = new RijndaelManaged();
        private RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();

        public RijindaelSelect(Form1 f1)
        {
            form1 = f1;
            // With a 256-bit block the IV is 32 bytes and every ciphertext is a multiple of 32
            // bytes; the decrypt methods rely on this size for the header and chunk lengths.
            aes.BlockSize = 256;//AESの128, 192, 256の3種のブロックサイズから1つを選択
            aes.KeySize = 256;//AESの128, 192, 256の3種の鍵サイズから1つを選択
            aes.Mode = CipherMode.CBC;//ブロック暗号のモードを変更する部分 ECBは非推奨
            aes.Padding = PaddingMode.PKCS7;
            // FromXmlString in the RSA methods replaces this key, so the wrapped-key length
            // follows the imported key: 256 bytes for a 2048-bit key.
            rsa.KeySize = 2048;//RSAの鍵サイズ
        }//コンストラクタ

        /// <summary>
        /// hashpass is used directly as the key, so it must be 16, 24 or 32 bytes, and the same
        /// bytes must be passed to AESFileDecrypto.
        /// </summary>
        public void AESFileEncrypto(string filepath, string cryptopath, byte[] hashpass)
        {
            string ext = Path.GetExtension(filepath);
            byte[] readbuf;
            byte[] ext2byte = System.Text.Encoding.Default.GetBytes(ext);
            // With a new IV on each call, the same file encrypted twice with the same hashpass
            // gives different output; the IV is stored in the clear as the first 32 bytes.
            aes.GenerateIV();//ファイルごとに新しいIVを使う
            byte[] ivByte = aes.IV;
            ICryptoTransform encryptor = aes.CreateEncryptor(hashpass, ivByte);

            // Encrypted alone with PKCS7, an extension of up to 31 bytes pads to one 32-byte
            // block, e.g. ".txt" (4 bytes) becomes 32, and the decrypt methods read back exactly
            // one block. Each call to TransformFinalBlock starts again from ivByte, so the
            // extension and every content chunk are separate CBC messages under the same IV.
            ext2byte = encryptor.TransformFinalBlock(ext2byte, 0, ext2byte.Length);//拡張子が書き込まれたバイト配列

            FileInfo info = new FileInfo(filepath);
            long newlength = info.Length;
            form1.progressBar2.Maximum = 100;//2GBを超えるファイルもintに収まるように百分率で表示する

            // FileMode.Create truncates any existing file at cryptopath; this method does no
            // overwrite check of its own.
            FileStream writefile = new FileStream(cryptopath, FileMode.Create, FileAccess.Write);

            try
            {
                writefile.Write(ivByte, 0, ivByte.Length);
                writefile.Write(ext2byte, 0, ext2byte.Length);

                BinaryReader readfile = new BinaryReader(File.OpenRead(filepath));

                try
                {
                    long progressbar_value = 0;
                    // newlength counts plaintext bytes still to read; a zero-length file skips the
                    // loop, so the output holds only the IV and the extension block, and the
                    // percentage is never divided by zero.
                    while(newlength > 0)
                    {
                        readbuf = readfile.ReadBytes(10000);//10000byteずつ読み込む
                        newlength -= readbuf.Length;
                        progressbar_value += readbuf.Length;
                        // For a 25000-byte file the bar shows 40, 80 and then 100 after chunks of
                        // 10000, 10000 and 5000 bytes.
                        form1.progressBar2.Value = (int)(progressbar_value * 100 / info.Length);
                        // Each chunk is padded on its own: 10000 bytes become 313 blocks of 32,
                        // i.e. 10016 bytes, and a last chunk of 5000 becomes 5024, which is why
                        // decryption reads 10016-byte pieces.
                        readbuf = encryptor.TransformFinalBlock(readbuf, 0, readbuf.Length);
                        writefile.Write(readbuf, 0, readbuf.Length);//10000byteずつ書き込む
                        // DoEvents lets the form repaint the progress bar and handle input between
                        // chunks.
                        Application.DoEvents();
                        GC.Collect();
                    }
                    readfile.Close();
                }
                finally
                {
                    if(readfile != null)
                    {
                        readfile.Dispose();
                    }
                }
                writefile.Close();
            }
            finally
            {
                if(writefile != null)
                {
                    writefile.Dispose();
                }
            }
        }//AES暗号化

        public string AESFileDecrypto(string filepath, string cryptopath, byte[] hashpass)
        {
            // aes.IV.Length is the block size in bytes, 32 here, matching the IV that
            // AESFileEncrypto writes first; ext2byte is one block because the extension was
            // written as one.
            byte[] ivByte = new byte[aes.IV.Length];
            byte[] ext2byte = new byte[aes.BlockSize / 8];
            byte[] writebuf;
            bool overWrite = false;

            FileStream readfile = new FileStream(filepath, FileMode.Open, FileAccess.Read);

            try
            {
                long newlength = readfile.Length;
                form1.progressBar2.Maximum = 100;//2GBを超えるファイルもintに収まるように百分率で表示する
                readfile.Seek(0, SeekOrigin.Begin);
                readfile.Read(ivByte, 0, ivByte.Length);
                readfile.Seek(0, SeekOrigin.Current);
                readfile.Read(ext2byte, 0, ext2byte.Length);
                // newlength becomes the ciphertext length after the 64-byte header, e.g. a
                // 10080-byte file leaves 10016.
                newlength -= (ivByte.Length + ext2byte.Length);

                ICryptoTransform decryptor = aes.CreateDecryptor(hashpass, ivByte);
                // A wrong hashpass usually makes this call throw CryptographicException on bad
                // padding; if the wrong bytes happen to unpad, CheckExtension rejects them with
                // the same exception type before any output file is created.
                ext2byte = decryptor.TransformFinalBlock(ext2byte, 0, ext2byte.Length);
                string ext = CheckExtension(System.Text.Encoding.Default.GetString(ext2byte));
                // The restored extension, e.g. ".txt", is appended to cryptopath as given; an
                // empty stored extension leaves cryptopath unchanged.
                cryptopath += ext;

                // Overwrite asks only when the target exists; Skip never asks and still writes
                // below, replacing any existing file; Confirm is turned into Overwrite before
                // asking; Cancel returns filepath at once, and any other value ends at the else
                // branch that also returns filepath.
                if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite)
                {
                    overWrite = File.Exists(cryptopath);
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                {
                    overWrite = false;
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Confirm)
                {
                    form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;//「いいえ」は前のファイルだけに効かせる
                    overWrite = File.Exists(cryptopath);
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Cancel)
                {
                    return filepath;
                }

                if (overWrite)
                {
                    OverWriteMessageForm overWriteMessageForm = new OverWriteMessageForm(form1);
                    overWriteMessageForm.Icon = SystemIcons.Question;
                    overWriteMessageForm.textBox1.Text = cryptopath;
                    // The dialog receives form1, and the decision is read back from
                    // form1.OverWriteMode after it closes, so the mode it leaves decides whether
                    // this file is written and how later files in the batch are handled.
                    overWriteMessageForm.ShowDialog();
                }

                if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite || form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                {
                    Form1.CryptoFlag = true;//取り消しボタンで match_exist_que に誤って入ることを防ぐ
                    FileStream writefile = new FileStream(cryptopath, FileMode.Create, FileAccess.Write);
                    try
                    {
                        long progressbar_value = 0;
                        while (newlength > 0)
                        {
                            // 10016 is the ciphertext size of one full 10000-byte plaintext chunk,
                            // so each read matches one output of the encrypt loop; the last piece
                            // takes whatever remains, e.g. 5024 bytes.
                            if (newlength >= 10016)
                            {
                                writebuf = new byte[10016];
                            }
                            else
                            {
                                writebuf = new byte[newlength];
                            }

                            readfile.Seek(0, SeekOrigin.Current);
                            readfile.Read(writebuf, 0, writebuf.Length);

                            newlength -= writebuf.Length;
                            progressbar_value += writebuf.Length;
                            // The divisor is the whole file including the 64-byte header, so the
                            // bar ends just under 100: a 10080-byte file shows 10016 * 100 / 10080
                            // = 99.
                            form1.progressBar2.Value = (int)(progressbar_value * 100 / readfile.Length);
                            writebuf = decryptor.TransformFinalBlock(writebuf, 0, writebuf.Length);
                            writefile.Write(writebuf, 0, writebuf.Length);
                            Application.DoEvents();
                            GC.Collect();
                        }
                        writefile.Close();
                    }
                    finally
                    {
                        if (writefile != null)
                        {
                            writefile.Dispose();
                        }
                    }
                }
                else
                {
                    // This is reached when the mode is neither Overwrite nor Skip after the
                    // dialog; returning filepath tells the caller nothing was written.
                    return filepath;
                }
                readfile.Close();
            }
            finally
            {
                if (readfile != null)
                {
                    readfile.Dispose();
                }
            }
            // Only a completed write returns the target path with its restored extension.
            return cryptopath;
        }//AES復号化

        /// <summary>
        /// publickey is an RSA key in the XML form that FromXmlString reads; only its public part
        /// is needed to wrap the AES key.
        /// </summary>
        public void RSAFileEncrypto(string filepath, string cryptopath, string publickey)
        {
            rsa.FromXmlString(publickey);
            // This replaces the shared aes.Key; the AES methods pass hashpass explicitly, so they
            // are unaffected.
            aes.GenerateKey();//ファイルごとに新しい鍵とIVを使う
            aes.GenerateIV();
            string ext = Path.GetExtension(filepath);
            // false selects PKCS#1 v1.5 padding rather than OAEP, and RSAFileDecrypto uses the
            // same; with a 2048-bit key the 32-byte AES key becomes 256 bytes.
            byte[] aeskeybyte = rsa.Encrypt(aes.Key, false);
            byte[] readbuf;
            byte[] ext2byte = System.Text.Encoding.Default.GetBytes(ext);

            FileInfo info = new FileInfo(filepath);
            long newlength = info.Length;
            form1.progressBar2.Maximum = 100;//2GBを超えるファイルもintに収まるように百分率で表示する

            ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
            ext2byte = encryptor.TransformFinalBlock(ext2byte, 0, ext2byte.Length);//拡張子が書き込まれたバイト配列

            FileStream writefile = new FileStream(cryptopath, FileMode.Create, FileAccess.Write);

            try
            {
                // The header order is IV, extension block, wrapped key, which with a 2048-bit key
                // is 32 + 32 + 256 = 320 bytes before the content chunks; those follow the same
                // 10000-byte scheme as AESFileEncrypto.
                writefile.Write(aes.IV, 0, aes.IV.Length);
                writefile.Write(ext2byte, 0, ext2byte.Length);
                writefile.Write(aeskeybyte, 0, aeskeybyte.Length);

                BinaryReader readfile = new BinaryReader(File.OpenRead(filepath));

                try
                {
                    long progressbar_value = 0;
                    while(newlength > 0)
                    {
                        readbuf = readfile.ReadBytes(10000);//10000byteずつ読み込む
                        newlength -= readbuf.Length;
                        progressbar_value += readbuf.Length;
                        form1.progressBar2.Value = (int)(progressbar_value * 100 / info.Length);
                        readbuf = encryptor.TransformFinalBlock(readbuf, 0, readbuf.Length);
                        writefile.Write(readbuf, 0, readbuf.Length);//10000byteずつ書き込む
                        Application.DoEvents();
                        GC.Collect();
                    }
                    readfile.Close();
                }
                finally
                {
                    if(readfile != null)
                    {
                        readfile.Dispose();
                    }
                }
                writefile.Close();
            }
            finally
            {
                if(writefile != null)
                {
                    writefile.Dispose();
                }
            }
        }//RSA暗号化

        public string RSAFileDecrypto(string filepath, string cryptopath, string privatekey)
        {
            // privatekey must carry the private parameters for Decrypt; rsa.KeySize then reflects
            // the imported key and sets how many bytes of wrapped key are read.
            rsa.FromXmlString(privatekey);
            byte[] readbuf;
            byte[] aeskeyencbyte = new byte[rsa.KeySize / 8];
            // Only the lengths of these arrays matter; aeskeybyte is replaced by the result of
            // rsa.Decrypt.
            byte[] aeskeybyte = new byte[aes.Key.Length];
            byte[] ivByte = new byte[aes.IV.Length];
            byte[] ext2byte = new byte[aes.BlockSize / 8];
            bool overWrite = false;

            FileStream readfile = new FileStream(filepath, FileMode.Open, FileAccess.Read);

            try
            {
                long newlength = readfile.Length; 
                form1.progressBar2.Maximum = 100;//2GBを超えるファイルもintに収まるように百分率で表示する
                readfile.Seek(0, SeekOrigin.Begin);
                readfile.Read(ivByte, 0, ivByte.Length);
                readfile.Seek(0, SeekOrigin.Current);
                readfile.Read(ext2byte, 0, ext2byte.Length);
                readfile.Seek(0, SeekOrigin.Current);
                readfile.Read(aeskeyencbyte, 0, aeskeyencbyte.Length);
                // With a 2048-bit key newlength drops by 320; a private key that does not match
                // usually makes rsa.Decrypt throw CryptographicException before any output is
                // created.
                newlength -= (ivByte.Length + ext2byte.Length + aeskeyencbyte.Length);
            
                aeskeybyte = rsa.Decrypt(aeskeyencbyte, false);
                ICryptoTransform decryptor = aes.CreateDecryptor(aeskeybyte, ivByte);
                ext2byte = decryptor.TransformFinalBlock(ext2byte, 0, ext2byte.Length);
                string ext = CheckExtension(System.Text.Encoding.Default.GetString(ext2byte));
                cryptopath += ext;

                if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite)
                {
                    overWrite = File.Exists(cryptopath);
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                {
                    overWrite = false;
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Confirm)
                {
                    form1.OverWriteMode = (int)Form1.OverWrite.Overwrite;//「いいえ」は前のファイルだけに効かせる
                    overWrite = File.Exists(cryptopath);
                }
                else if (form1.OverWriteMode == (int)Form1.OverWrite.Cancel)
                {
                    return filepath;
                }

                if (overWrite)
                {
                    OverWriteMessageForm overWriteMessageForm = new OverWriteMessageForm(form1);
                    overWriteMessageForm.Icon = SystemIcons.Question;
                    overWriteMessageForm.textBox1.Text = cryptopath;
                    overWriteMessageForm.ShowDialog();
                    GC.Collect();
                }

                if (form1.OverWriteMode == (int)Form1.OverWrite.Overwrite || form1.OverWriteMode == (int)Form1.OverWrite.Skip)
                {
                    Form1.CryptoFlag = true;//取り消しボタンで match_exist_que に誤って入ることを防ぐ
                    FileStream writefile = new FileStream(cryptopath, FileMode.Create, FileAccess.Write);
                    try
                    {
                        long progressbar_value = 0;
                        while (newlength > 0)
                        {
                            if (newlength >= 10016)
                            {
                                readbuf = new byte[10016];
                            }
                            else
                            {
                                readbuf = new byte[newlength];
                            }
                        
                            readfile.Seek(0, SeekOrigin.Current);
                            readfile.Read(readbuf, 0, readbuf.Length);

                            newlength -= readbuf.Length;
                            progressbar_value += readbuf.Length;
                            // Same percentage as AESFileDecrypto, with the 320-byte header in the
                            // divisor.
                            form1.progressBar2.Value = (int)(progressbar_value * 100 / readfile.Length);
                            readbuf = decryptor.TransformFinalBlock(readbuf, 0, readbuf.Length);
                            writefile.Write(readbuf, 0, readbuf.Length);
                            Application.DoEvents();
                            GC.Collect();
                        }
                        writefile.Close();
                    }
                    finally
                    {
                        if (writefile != null)
                        {
                            writefile.Dispose();
                        }
                    }
                }
                else
                {
                    return filepath;
                }
                readfile.Close();
            }
            finally
            {
                if (readfile != null)
                {
                    readfile.Dispose();
                }
            }
            return cryptopath;
        }//RSA復号化

        /// <summary>
        /// An empty string is accepted, so a file that had no extension round-trips; otherwise the
        /// text must hold no invalid file-name character and equal its own Path.GetExtension, so
        /// ".txt" passes while "txt" and ".a.b" throw.
        /// </summary>
        private static string CheckExtension(string ext)
        {
            if (ext.Length > 0 && (ext.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || ext != Path.GetExtension(ext)))
            {
                // This is the same exception type a failed padding check raises, so a wrong key or
                // a damaged header shows up as one exception type.
                throw new CryptographicException();
            }
            return ext;
        }//拡張子として正しい形式かを確認する
    }
}
