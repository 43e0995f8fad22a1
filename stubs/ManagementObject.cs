// スタブ: System.Management (WMI) と USB メモリの代わりです。
// Mono の System.Management は実装されておらず、ここには USB メモリもないため、
// CreatePassword.GetPNPDeviceID が呼ぶメンバーだけを持ちます。
// Win32_LogicalDisk='X:' は Win32_DiskPartition 1 つに、それは Win32_DiskDrive 1 つにつながり、
// その PNPDeviceID はドライブ文字から作られるので、ドライブごとに別の鍵になります。
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly string path;
        private readonly string drive;

        public ManagementObject(string path)
        {
            this.path = path;
            //パスの引用符の中のドライブ文字（例：Win32_LogicalDisk='E:' の E）
            int quote = path.IndexOf('\'');
            drive = quote >= 0 && quote + 1 < path.Length ? path.Substring(quote + 1, 1).ToUpperInvariant() : "";
        }

        public IEnumerable<ManagementObject> GetRelated(string relatedClass)
        {
            return new[] { new ManagementObject(relatedClass + "='" + drive + "'") };
        }

        public object this[string propertyName]
        {
            get
            {
                if (propertyName == "PNPDeviceID" && path.StartsWith("Win32_DiskDrive"))
                {
                    return @"USBSTOR\DISK&VEN_STUB&PROD_USB_DRIVE_" + drive + @"\STUB" + drive;
                }
                return null;
            }
        }
    }
}
