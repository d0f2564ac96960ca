/*
 * Reads a UtCustomizedSetting from a JSON file on disk. Any failure, including a missing file, is
 * printed to the console and turned into a null result, so callers must check for null.
 */
using System;
using System.IO;

namespace Advantech.AdamForm
{
    using Newtonsoft.Json;

    public class UtCustomizedSettingLoader
    {
        public static UtCustomizedSetting LoadFromFile(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                    throw new FileNotFoundException("找不到設定檔: " + filePath);

                string jsonText = File.ReadAllText(filePath);

                return JsonConvert.DeserializeObject<UtCustomizedSetting>(jsonText);
            }
            catch (Exception ex)
            {
                Console.WriteLine("[Error] 載入 JSON 失敗: " + ex.Message);
                return null;
            }
        }
    }
}
