/*
 * Reads and writes registry values as strings or 32-bit integers through static methods only. The
 * getters call GetValue, which opens the key, asks for the value's size, then fills a buffer of
 * that size, closing the handle in every case; they turn a missing value or any exception into an
 * empty string or zero. The setters encode the value to bytes and pass it with a type code to
 * SetValue, which creates or opens the key, writes the value and returns the numeric result.
 */
using System;
using System.Text;

namespace Advantech.AdamForm
{
    public class Registry
    {
        /// <summary>
        /// The private constructor stops instances from being made, since all members are static.
        /// </summary>
        private Registry()
        {
        }

        /// <summary>
        /// 取得Registry的值
        /// </summary>
        /// <param name="rootKey">根键</param>
        /// <param name="keyName">Sub key name</param>
        /// <param name="valueName">Value</param>
        /// <returns>Registry的值(String)</returns>
        public static string GetString(uint rootKey, string keyName, string valueName)
        {
            // Stays empty when the key or value is absent or anything throws, so a stored empty
            // string and a missing one look the same to callers.
            string val = "";

            try
            {
                byte[] data = GetValue(rootKey, keyName, valueName);

                if (data != null)
                {
                    // Decodes the raw bytes as UTF-16; a stored terminating null is removed from
                    // the end of the result.
                    val = Encoding.Unicode.GetString(data, 0, data.Length).TrimEnd('\0');
                }
            }
            catch (Exception)
            {
            }
            return val;
        }

        /// <summary>
        /// 设定Registry的值
        /// </summary>
        /// <param name="rootKey">根键</param>
        /// <param name="keyName">Sub key name</param>
        /// <param name="valueName">Value</param>
        /// <param name="valueData">存放在Registry的值(String)</param>
        /// <returns>结果码 (0 表示成功)</returns>
        public static int SetString(uint rootKey, string keyName, string valueName, string valueData)
        {
            // Encodes as UTF-16 with no terminating null, so "AB" becomes 4 bytes; GetString trims
            // a trailing null if one is stored.
            byte[] data = Encoding.Unicode.GetBytes(valueData);
            return SetValue(rootKey, keyName, valueName, 1/*REG_SZ*/, data);
        }

        /// <summary>
        /// 取得Registry的值
        /// </summary>
        /// <param name="rootKey">根键</param>
        /// <param name="keyName">Sub key name</param>
        /// <param name="valueName">Value</param>
        /// <returns>Registry的值(int)</returns>
        public static int GetInt(uint rootKey, string keyName, string valueName)
        {
            // Zero is returned for a missing value or any failure, so it can't be told apart from
            // a stored zero.
            int val = 0;

            try
            {
                byte[] data = GetValue(rootKey, keyName, valueName);

                if (data != null)
                {
                    // Reads the first four bytes in the machine's byte order, so on a
                    // little-endian machine 2A 00 00 00 gives 42; fewer than four bytes makes
                    // ToInt32 throw, which the catch turns into 0.
                    val = BitConverter.ToInt32(data, 0);
                }
            }
            catch (Exception)
            {
            }
            return val;
        }

        /// <summary>
        /// 设定Registry的值
        /// </summary>
        /// <param name="rootKey">根键</param>
        /// <param name="keyName">Sub key name</param>
        /// <param name="valueName">Value</param>
        /// <param name="valueData">存放在Registry的值(int)</param>
        /// <returns>结果码 (0 表示成功)</returns>
        public static int SetInt(uint rootKey, string keyName, string valueName, int valueData)
        {
            // Always four bytes, which matches the integer that GetInt reads back.
            byte[] data = BitConverter.GetBytes(valueData);
            return SetValue(rootKey, keyName, valueName, 4/*REG_DWORD*/, data);
        }

        /// <summary>
        /// Returns null when the key can't be opened or the value reports a size of zero.
        /// </summary>
        private static byte[] GetValue(uint rootKey, string keyName, string valueName)
        {
            byte[] val = null;
            uint hKey = 0;

            try
            {
                int result = CoreDll.RegOpenKeyEx(rootKey, keyName, 0, 0, ref hKey);

                if (result == 0)
                {
                    int type;
                    int dataSize = 0;
                    // This first query passes no buffer and only learns the required size in
                    // dataSize; its result is ignored, so a failing call that leaves dataSize at 0
                    // gives null.
                    CoreDll.RegQueryValueEx(hKey, valueName, 0, out type, null, ref dataSize);

                    if (dataSize != 0)
                    {
                        val = new byte[dataSize];
                        CoreDll.RegQueryValueEx(hKey, valueName, 0, out type, val, ref dataSize);
                    }
                }
            }
            finally
            {
                // hKey is nonzero only if a key was opened, and the finally block closes it even
                // if a call throws.
                if (hKey != 0)
                {
                    CoreDll.RegCloseKey(hKey);
                }
            }
            return val;
        }

        private static int SetValue(uint rootKey, string keyName, string valueName, int dataType, byte[] dataValue)
        {
            int result = 0;
            uint hKey = 0;
            uint disposition = 0;

            try
            {
                // Creates the key if it doesn't exist, so setters work on new paths.
                result = CoreDll.RegCreateKeyEx(rootKey, keyName, 0, null, 0, 0, System.IntPtr.Zero, ref hKey, ref disposition);

                if (result == 0)
                {
                    // On failure to create the key, that earlier nonzero code is returned instead.
                    result = CoreDll.RegSetValueEx(hKey, valueName, 0, dataType, dataValue, dataValue.Length);
                }
            }
            finally
            {
                if (hKey != 0)
                {
                    CoreDll.RegCloseKey(hKey);
                }
            }
            return result;
        }
    }
}
