/*
 * Keeps per-user client preferences as a string-to-string dictionary, saved as JSON in a file
 * under the local application data folder. The static constructor loads the file once. After that,
 * Store, Remove and the getter-style Set(string) work only on the in-memory dictionary, and
 * nothing reaches disk until SaveToFile is called. The window overloads build keys from the
 * window's type name, so all instances of one window class share the same stored state, size and
 * position.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace Melverix.Linkup.Client.Core
{
    /// <summary>
    /// 个性化设置工具
    /// </summary>
    public static class PersonalitySettings
    {
        private static string configFilePath;
        private static Dictionary<string, string> settings;

        private static JsonSerializerSettings jsonSerializerSettings;

        static PersonalitySettings()
        {
            jsonSerializerSettings = new JsonSerializerSettings();
            configFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\linkup\custom\client.user.config";
            jsonSerializerSettings.ContractResolver = new DefaultContractResolver();
            ReadConfigFile();
        }

        private static void ReadConfigFile()
        {
            try
            {
                // 如果个性化设置文件不存在则创建新的
                if (!File.Exists(configFilePath))
                {
                    // A missing file is replaced by an empty dictionary, serialized as "{}" and
                    // written at once, with its folder created first. The file therefore exists
                    // after the first run even if SaveToFile is never called.
                    settings = new Dictionary<string, string>();
                    var jsonString = JsonConvert.SerializeObject(settings, jsonSerializerSettings);
                    var fileInfo = new FileInfo(configFilePath);
                    if (!Directory.Exists(fileInfo.DirectoryName))
                    {
                        Directory.CreateDirectory(fileInfo.DirectoryName);
                    }
                    using (StreamWriter sw = new StreamWriter(configFilePath))
                    {
                        sw.Write(jsonString);
                        sw.Flush();
                    }
                }
                else
                {
                    using (StreamReader sr = new StreamReader(configFilePath))
                    {
                        var jsonString = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();
                        settings = JsonConvert.DeserializeObject<Dictionary<string, string>>(jsonString, jsonSerializerSettings);
                    }
                }
            }
            catch
            {
                // Any failure while creating, reading or parsing the file leaves an empty
                // dictionary. The program then starts with no saved preferences instead of failing
                // in the static constructor.
                settings = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// 读取
        /// </summary>
        public static string Set(string key)
        {
            // Returns the stored string for the key, or null when the key is absent. The window
            // methods treat null as "leave the current value".
            if (settings.ContainsKey(key))
            {
                return settings[key];
            }
            return null;
        }
        /// <summary>
        /// 存储
        /// </summary>
        public static void Store(string key, string value)
        {
            // Indexer assignment adds a new key or overwrites an existing one, so storing the same
            // key twice keeps only the last value.
            settings[key] = value;
        }
        /// <summary>
        /// 移除
        /// </summary>
        public static void Remove(string key)
        {
            if (settings.ContainsKey(key))
            {
                settings.Remove(key);
            }
        }
        /// <summary>
        /// 储存窗体的尺寸与位置
        /// </summary>
        /// <param name="window"></param>
        public static void Store(Window window)
        {
            // Keys are the type name plus a suffix. A window of class MainWindow stores
            // MainWindow_State, MainWindow_Top, MainWindow_Left and, when resizable,
            // MainWindow_Width and MainWindow_Height.
            string windowName = window.GetType().Name;
            // A minimized state is not saved, so the previous Normal or Maximized value stays and
            // the window does not reopen minimized.
            if (window.WindowState != WindowState.Minimized)
            {
                Store(windowName + "_State", window.WindowState.ToString());
            }
            Store(windowName + "_Top", window.Top.ToString());
            Store(windowName + "_Left", window.Left.ToString());

            // Size is stored only for the two resizable modes, matching the checks in Set(Window).
            if (window.ResizeMode == ResizeMode.CanResizeWithGrip)
            {
                Store(windowName + "_Width", window.Width.ToString());
                Store(windowName + "_Height", window.Height.ToString());
            }
            else if (window.ResizeMode == ResizeMode.CanResize)
            {
                Store(windowName + "_Width", window.Width.ToString());
                Store(windowName + "_Height", window.Height.ToString());
            }
        }
        /// <summary>
        /// 读取并绑定窗体的尺寸与状态
        /// </summary>
        /// <param name="window"></param>
        public static void Set(Window window)
        {
            string windowName = window.GetType().Name;
            string state = Set(windowName + "_State");
            if (state != null)
            {
                // Only the exact text "Maximized" maximizes the window. Any other stored state,
                // including "Normal", sets it to Normal.
                if (state == "Maximized")
                {
                    window.WindowState = WindowState.Maximized;
                }
                else
                {
                    window.WindowState = WindowState.Normal;
                }
            }
            if (window.ResizeMode == ResizeMode.CanResizeWithGrip)
            {
                string width = Set(windowName + "_Width");
                if (width != null)
                {
                    window.Width = double.Parse(width);
                }
                string height = Set(windowName + "_Height");
                if (height != null)
                {
                    window.Height = double.Parse(height);
                }
            }
            else if (window.ResizeMode == ResizeMode.CanResize)
            {
                string width = Set(windowName + "_Width");
                if (width != null)
                {
                    window.Width = double.Parse(width);
                }
                string height = Set(windowName + "_Height");
                if (height != null)
                {
                    window.Height = double.Parse(height);
                }
            }
        }
        /// <summary>
        /// 读取并绑定窗体的位置
        /// </summary>
        /// <param name="window"></param>
        public static void SetPostion(Window window)
        {
            // Position is applied apart from size and state, so restoring everything needs both
            // Set(Window) and SetPostion.
            string windowName = window.GetType().Name;
            string top = Set(windowName + "_Top");
            if (top != null)
            {
                window.Top = double.Parse(top);
            }
            string left = Set(windowName + "_Left");
            if (left != null)
            {
                window.Left = double.Parse(left);
            }
        }
        /// <summary>
        /// 存储到文件
        /// </summary>
        public static void SaveToFile()
        {
            try
            {
                // Writes the whole dictionary over the file and recreates the folder if it is
                // missing. Any exception is caught and ignored, so the caller gets no sign that
                // the save failed.
                var jsonString = JsonConvert.SerializeObject(settings, jsonSerializerSettings);
                var fileInfo = new FileInfo(configFilePath);
                if (!Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }
                using (StreamWriter sw = new StreamWriter(configFilePath))
                {
                    sw.Write(jsonString);
                    sw.Flush();
                }
            }
            catch
            {
            }
        }
    }
}
