// Unity 引擎的替身（stand-in）：存档键值。键存在内存中，Save 写入工作目录的纯文本文件，首次使用时读回。
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string 文件 = "PlayerPrefs.txt";
        private static Dictionary<string, int> 键值;

        private static Dictionary<string, int> 读取()
        {
            if (键值 == null)
            {
                键值 = File.Exists(文件)
                    ? File.ReadAllLines(文件).Select(行 => 行.Split('\t')).ToDictionary(项 => 项[0], 项 => int.Parse(项[1]))
                    : new Dictionary<string, int>();
            }
            return 键值;
        }

        public static int GetInt(string key)
        {
            return 读取().TryGetValue(key, out int 值) ? 值 : 0;
        }

        public static void SetInt(string key, int value)
        {
            读取()[key] = value;
        }

        public static void DeleteAll()
        {
            读取().Clear();
        }

        /// <summary>
        /// Unity also saves on its own when the application quits, but this stub writes only when
        /// Save is called.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(文件, 读取().Select(项 => 项.Key + "\t" + 项.Value));
        }
    }
}
