/*
 * A text made from the CPU, disk volume and main board identifiers is encoded with two keys. key1
 * permutes the UTF-8 bytes, the result is converted to Base64, key2 permutes that string's bytes,
 * and the whole is wrapped in B…E. check compares the decimal string hash of the encoding against
 * the supplied code and falls back to checkL. checkL compares it against the hashes of two
 * built-in strings. from64 undoes to64.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace 分形2005
{
    class coding
    {
        public static bool checkL(string key1,string key2 )
        {
             Stack<string> stackC = new Stack<string>();
                stackC.Push("BkNCNA0jRcDVUUjMCINnM5NwdRLQNc0DTU06WGVA0wBD0kQRRMoQNjM4AhA=iAwj=CuDD5xRjE");
                stackC.Push("BnjU1nkB=SCZQgDMO5jBTCMwyUcDROw3JDD6IEERUwa3ONpTSMFwTjRYI=oTQTgGRE");
                while (stackC.Count > 0)
                {
                    // Hash codes are compared as text, not the strings themselves.
                    string InCode = stackC.Pop().GetHashCode().ToString();
                    if (to64(getMsg(), key1, key2).GetHashCode().ToString() == InCode)
                        return true;
                }
                return false;
        }
        public static bool check(string InCode, string key1, string key2)
        {
            if (to64(getMsg(), key1, key2).GetHashCode().ToString() == InCode)
                return true;
            return checkL(key1, key2);
        }

        public static string getMsg()
        {
            string msg = "";
            msg += "cpu" + HardwareInfo.GetCpuID() + "\r\n";
            
            msg += "yp" + HardwareInfo.GetDiskVolumeSerialNumber();

            msg += "\r\nzb"+HardwareInfo.GetMainBoard();
            return msg;
        }

        #region base64
        public static string to64(string InStr, string key1, string key2)
        {
            return "B" + enmixString(Convert.ToBase64String(enmixBytes(Encoding.UTF8.GetBytes(InStr), key1)), key2)+"E";
        }
        public static string from64(string InStr, string key1, string key2)
        {
            // The leading B and trailing E markers added by to64 are removed before decoding.
            string iStr = InStr.Substring(1, InStr.Length - 2);
            return Encoding.UTF8.GetString(demixBytes(Convert.FromBase64String(demixString(iStr, key2)), key1));
        }
        #endregion

        #region base64-加密
        public static byte[] enmixBytes(byte[] InMsg, string key)
        {
            char[] childkeys = key.ToCharArray();
            // The key must have at least two characters. Otherwise childPass is empty and the
            // modulo below divides by zero.
            int[] childPass = new int[key.Length - 1];
            //解析childPass
            for (int i = 0; i < childPass.Length; i++)
            {
                childPass[i] = Math.Abs(childkeys[i].CompareTo(childkeys[i + 1]));
            }
            //加密
            for (int i = 0; i < InMsg.Length; i++)
            {
                // Position i swaps with the position that is its offset from childPass further on,
                // wrapping around the message. The array is changed in place, and an empty message
                // is left as it is.
                int iTo = (i + childPass[i % childPass.Length]) % InMsg.Length;
                byte itemp = InMsg[i];
                InMsg[i] = InMsg[iTo];
                InMsg[iTo] = itemp;
            }
            return InMsg;
        }
        public static byte[] demixBytes(byte[] InMsg, string key)
        {
            char[] childkeys = key.ToCharArray();
            int[] childPass = new int[key.Length - 1];
            //解析childPass
            for (int i = 0; i < childPass.Length; i++)
            {
                childPass[i] = Math.Abs(childkeys[i].CompareTo(childkeys[i + 1]));
            }
            //解密
            for (int i = InMsg.Length - 1; i >= 0; i--)
            {
                int iTo = (i + childPass[i % childPass.Length]) % InMsg.Length;
                byte itemp = InMsg[i];
                InMsg[i] = InMsg[iTo];
                InMsg[iTo] = itemp;
            }
            return InMsg;
        }
        #endregion

        #region 字符加密
        public static string enmixString(string InStr, string key)
        {
            // Base64 text is ASCII, so permuting its UTF-8 bytes still yields valid text that
            // demixString can reverse.
            return Encoding.UTF8.GetString(enmixBytes(Encoding.UTF8.GetBytes(InStr), key));
        }
        public static string demixString(string InStr, string key)
        {
            return Encoding.UTF8.GetString(demixBytes(Encoding.UTF8.GetBytes(InStr), key));
        }
        #endregion
    }
}
