using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

namespace aes_rijndael
{
	/// <summary>
	/// パスワードから暗号鍵を生成するクラス
	/// </summary>	
	class CreatePassword
	{
		//constructor
		public CreatePassword() {
		}
		
		//USBのPNPDeviceIDをもとに鍵生成を行う場合
		public static byte[] hashpassword;
		public static void GetPNPDeviceID(string drive)
		{
			string win32_LDPath = "Win32_LogicalDisk='" + drive + ":'";
			string PDID = null;
			ManagementObject hd = new ManagementObject(win32_LDPath);
			foreach(ManagementObject partition in hd.GetRelated("Win32_DiskPartition")) {
				foreach(ManagementObject diskdrive in partition.GetRelated("Win32_DiskDrive")) {
					PDID = diskdrive["PNPDeviceID"].ToString();
					byte[] tempPDID_byte = System.Text.Encoding.Default.GetBytes(PDID);
					hashpassword = new SHA256Managed().ComputeHash(tempPDID_byte);
				} //1st foreach end
			} //2nd foreach end
			
			if(drive != null && PDID == null) {
				MessageBox.Show("選択されたドライブからは鍵になる値を取得できませんでした。",
				                "エラー",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				PDID = "\0";
			}
		}//GetPNPDeviceID() end
		
		
		//パスワードをもとに暗号鍵を生成する場合
		public static void GetPassword(string password)
		{
			byte[] tempPass_byte;
			tempPass_byte = System.Text.Encoding.Default.GetBytes(password);
			
			hashpassword = new SHA256Managed().ComputeHash(tempPass_byte);
		}

	}//CreatePassword end
}
