/*
 * Turns strings into Base64 ciphertext and back with DES and AES, and reads Windows hardware
 * details through WMI to build a machine identifier. Encrypt and decrypt methods that use the same
 * key constants must stay paired, and every cipher method logs any exception and returns its input
 * unchanged. getDeviceSN chains the WMI readers, trying the BIOS serial, then the system UUID,
 * then a network adapter address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Common;
using System.Management;

namespace WpfCommon.Management
{
    public static class EncryptAndDecrypt
    {
        /// <summary>
        /// The same 8-byte key and IV are used by EncryptDES and DecryptDES, so changing either
        /// makes older ciphertext unreadable.
        /// </summary>
        private static readonly byte[] m_RgbKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private static readonly byte[] m_RgbIV = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Its UTF-8 bytes become the AES key as they are, so the string must encode to 16, 24 or
        /// 32 bytes, or setting Key throws; EncryptAES(string) and DecryptAES both depend on it.
        /// </summary>
        private static readonly string m_Key = "PLACEHOLDER_AES_KEY_32_BYTES_XXX";
        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="encryptString">待加密字符串</param>
        /// <returns></returns>
        public static string EncryptDES(string encryptString)
        {
            try
            {
                byte[] byKey = null;
                // The text is UTF-8 encoded before encryption, and DecryptDES decodes UTF-8 after,
                // so non-ASCII text round-trips.
                byKey = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dESC = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dESC.CreateEncryptor(m_RgbKey, m_RgbIV), CryptoStreamMode.Write);
                cs.Write(byKey, 0, byKey.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                // Returning the input on failure means a caller cannot tell plaintext from
                // ciphertext by the return value alone.
                return encryptString;
            }
        }

        /// <summary>
        /// The DES ciphertext of strKey, in Base64, becomes the key text that EncryptAES(string,
        /// string) encodes.
        /// </summary>
        private static string EncryptKey(string strKey)
        {
            return EncryptDES(strKey);
        }
        /// <summary>
        /// AES加密（方法1，秘钥是常量）
        /// </summary>
        /// <param name="encryptStr">要加密的字符串</param>
        /// <returns></returns>
        public static string EncryptAES(string encryptStr)
        {
            try
            {
                byte[] keyArray = Encoding.UTF8.GetBytes(m_Key);
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(encryptStr);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.CBC;
                // Encryption and decryption must use the same 16-byte IV, which both sides create
                // here as new byte[16].
                rDel.IV = new byte[16];
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return encryptStr;
            }
        }
        /// <summary>
        /// AES加密（方法2，秘钥变化）
        /// </summary>
        /// <param name="encryptStr"></param>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public static string EncryptAES(string encryptStr, string strKey)
        {
            try
            {
                // The AES key is the UTF-8 of a Base64 DES output: strKey of 8 to 15 bytes gives
                // 16 cipher bytes, which become 24 characters and a valid 192-bit key. Under 8
                // bytes gives 12 characters, which Rijndael rejects, and the catch returns the
                // input.
                byte[] keyArray = Encoding.UTF8.GetBytes(EncryptKey(strKey));
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(encryptStr);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.CBC;
                rDel.IV = new byte[16];
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateEncryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return encryptStr;
            }
        }

        /// <summary>
        ///  DES解密
        /// </summary>
        /// <param name="activeCode">要解密的字符串</param>
        /// <returns></returns>
        public static string DecryptDES(string activeCode)
        {
            try
            {
                byte[] byKey = null;
                // Input that is not valid Base64, or was not made by EncryptDES with the same key,
                // throws and is returned unchanged.
                byKey = Convert.FromBase64String(activeCode);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(m_RgbKey, m_RgbIV), CryptoStreamMode.Write);
                cs.Write(byKey, 0, byKey.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return activeCode;
            }
        }

        /// <summary>
        /// Public counterpart of EncryptKey: it recovers the key text from the DES ciphertext.
        /// </summary>
        public static string DecryptKey(string strKey)
        {
            return DecryptDES(strKey);
        }


        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="encryptStr">要解密的字符串</param>
        /// <param name="strKey">密钥参数（解密时使用常量秘钥）</param>
        /// <returns></returns>
        public static string DecryptAES(string encryptStr, string strKey)
        {
            try
            {

                // strKey is not used; decryption always uses m_Key, so this undoes
                // EncryptAES(string) and not the two-argument EncryptAES.
                byte[] keyArray = Encoding.UTF8.GetBytes(m_Key);
                byte[] toEncryptArray = Convert.FromBase64String(encryptStr);
                RijndaelManaged rDel = new RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = CipherMode.CBC;
                rDel.IV = new byte[16];
                rDel.Padding = PaddingMode.PKCS7;
                ICryptoTransform cTransform = rDel.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return encryptStr;
            }
        }

        /// <summary>
        /// 获取设备硬件信息（计算机唯一识别码)做机器码信息
        /// </summary>
        /// <returns></returns>
        public static string  getDeviceSN()
        {
            string strSN = "";
            strSN = getBiosSN();
            // The BIOS serial is skipped when blank or equal to one of these values that the code
            // treats as "not set"; then the system UUID is tried, and an all-F UUID counts as
            // unset too.
            if (string.IsNullOrWhiteSpace(strSN) || strSN == "System Serial Number" || strSN == "None" || strSN.Contains("O.E.M") || strSN.Contains("Default"))
            {
                strSN = getComputerUUID();
                if (string.IsNullOrWhiteSpace(strSN) || strSN == "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF")
                {
                   // Falls back to the first IP-enabled adapter address; with no such adapter,
                   // FirstOrDefault makes the result null.
                   strSN = getNetworkAdapterAddr().FirstOrDefault();
                }
            }
            return strSN;
        }

        /// <summary>
        /// 获取唯一的高精度值来标识一台机器
        /// </summary>
        /// <returns></returns>
        public static string getComputerUUID()
        {
            String uuid = "";
            // Every instance is visited and each overwrites uuid, so with several results the last
            // one wins.
            using (var mos = new ManagementObjectSearcher("select * from Win32_ComputerSystemProduct"))
            {
                foreach (ManagementObject mo in mos.Get())
                {
                    using (mo)
                    {
                        uuid = mo["UUID"].ToString();
                    }
                }
            }
            return uuid;
        }
        /// <summary>
        /// 获取BIOS序列号
        /// </summary>
        /// <returns></returns>
        public static string getBiosSN()
        {
            string strValue = "";
            ManagementClass cimobject = new ManagementClass("win32_bios");

            // Only the first BIOS instance is read; a null SerialNumber throws here, since this
            // method has no catch.
            foreach (ManagementObject mo in cimobject.GetInstances())
            {
                strValue = mo.Properties["SerialNumber"].Value.ToString();
                break;
            }

            return strValue;
        }
        /// <summary>
        /// 获取主板序列号
        /// </summary>
        /// <returns></returns>
        public static string getMainBoardSN()
        {
            string strMainBoardSN = string.Empty;

            ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_baseboard");

            foreach (ManagementObject mo in mos.Get())
            {
                strMainBoardSN = mo["SerialNumber"].ToString();
                break;
            }
            return strMainBoardSN;
        }



        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        public static List<string> getNetworkAdapterAddr()
        {
            List<string> macList = new List<string>();
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc2 = mc.GetInstances();
            foreach (ManagementObject mo in moc2)
            {
                // Only adapters with IP enabled are listed, which skips most virtual or
                // disconnected entries from the WMI class.
                if ((bool)mo["IPEnabled"])
                {
                    macList.Add(mo["MacAddress"].ToString());
                }
                mo.Dispose();
            }
            return macList;
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static List<string> getHardDiskID()
        {
            List<string> listHD = new List<string>();
            ManagementClass mc = new ManagementClass("Win32_DiskDrive");//WMI类
            ManagementObjectCollection moc = mc.GetInstances();
            // Each drive's Model property is collected, so the list identifies drive models, not
            // individual disks.
            foreach (ManagementObject m in moc)
            {
                //设为型号
                listHD.Add((string)m.Properties["Model"].Value);
            }
            return listHD;
        }

        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <returns></returns>
        public static string getCpuSN()
        {
            string strCpuSN = "";
            ManagementClass cimobject = new ManagementClass("Win32_Processor");

            // Only the first processor's ProcessorId is used, so multi-socket machines report one
            // value.
            foreach (ManagementObject mo in cimobject.GetInstances())
            {
                strCpuSN = mo.Properties["ProcessorId"].Value.ToString();
                break;
            }

            return strCpuSN;
        }
        /// <summary>
        /// 获取本地IP
        /// </summary>
        /// <returns></returns>
        public static List<string> getLocalIP()
        {
            List<string> listIP = new List<string>();
            ManagementClass mc2 = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject mo2 in mc2.GetInstances())
            {
                string serviceName = mo2["ServiceName"] as string;
                // Adapters whose lower-cased ServiceName contains any of these substrings are
                // excluded before addresses are read.
                if ((bool)mo2["IPEnabled"]
                    && !serviceName.ToLower().Contains("vmnetadapter")
                    && !serviceName.ToLower().Contains("ppoe")
                    && !serviceName.ToLower().Contains("bthpan")
                    && !serviceName.ToLower().Contains("tapvpn")
                    && !serviceName.ToLower().Contains("ndisip")
                     && !serviceName.ToLower().Contains("sinforvnic")
                    )
                {
                    String[] addresses = mo2["IPAddress"] as String[];
                    if (addresses != null)
                    {
                        foreach (var ip in addresses)
                        {
                            if (ip != "0.0.0.0")
                                listIP.Add(ip);
                        }
                    }
                    mo2.Dispose();
                }
            }
            return listIP;
        }


    }
}
