/*
 * Registers system-wide hotkeys against the main window's handle with the user32 RegisterHotKey
 * call, and runs each hotkey's action when its WM_HOTKEY message arrives through an HwndSource
 * hook. A single lazily created instance wires itself to the main window and to the application's
 * Activated, Deactivated and Exit events. hotKeyTable maps each registered Identifier to its codon
 * for dispatch. mappingCollection looks up the identifier for a key combination, which
 * ModifyRegister, UninstallRegister and CheckHotKeyIsUse rely on. Application-mode hotkeys fire
 * only while the application is active, Global ones fire always, and all registrations are
 * released on exit. Most failures are swallowed by empty catch blocks.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Melverix.Linkup.Client.Core
{
    public class HotKeyService : IHotKeyService
    {
        /// <summary>
        /// Win32 message id posted to the registering window when a registered hotkey is pressed.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// Static, so the registration-failure message box appears at most once per process.
        /// </summary>
        private static bool bIsShowErrorMessageBox = false;
        /// <summary>
        /// Its Handle is the window every RegisterHotKey and UnregisterHotKey call uses. It stays
        /// null if the constructor returned early or failed before assigning it.
        /// </summary>
        private HwndSource hwndSource = null;
        /// <summary>
        /// Takes a window handle, a caller-chosen id, Win32 modifier flags and a virtual-key code,
        /// and returns false when the OS refuses the registration.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr mainWindowHWnd, int id, uint Modifierkey, int key);
        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
        private static HotKeyService instance;
        /// <summary>
        /// The constructor reads Application.Current.MainWindow only once. If the first access
        /// comes before the main window has a handle, the hook is never installed and hotkeys are
        /// never dispatched.
        /// </summary>
        public static HotKeyService Instance
        {
            get
            {
                if (instance == null) instance = new HotKeyService();
                return instance;
            }
        }
        /// <summary>
        /// Keys are codon Identifier values, which are the same ids passed to RegisterHotKey, and
        /// values are HotKeyCodon objects.
        /// </summary>
        private Hashtable hotKeyTable = new Hashtable();
        /// <summary>
        /// Starts true, then tracks the application's Activated and Deactivated events.
        /// </summary>
        private bool bApplicationActive = true;

        private HotKeyAndIdMappingCollection mappingCollection = new HotKeyAndIdMappingCollection();

        private HotKeyService()
        {
            try
            {
                // Without a WPF Application nothing is hooked, and hwndSource stays null.
                if (Application.Current == null) return;
                hwndSource = (HwndSource)PresentationSource.FromVisual(Application.Current.MainWindow);
                var mainWindowW = new WindowInteropHelper(Application.Current.MainWindow);
                HwndSource hWndSource = HwndSource.FromHwnd(mainWindowW.Handle);
                // Routes every message of the main window through OnHotKey.
                hWndSource.AddHook(new HwndSourceHook(OnHotKey));
                // Exit releases all OS registrations made by this instance.
                Application.Current.Exit += new ExitEventHandler(OnApplicationExit);

                Application.Current.Activated += new EventHandler(OnApplicationActivated);
                Application.Current.Deactivated += new EventHandler(OnApplicationDeactivated);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 应用程序未激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApplicationDeactivated(object sender, EventArgs e)
        {
            this.bApplicationActive = false;
        }

        /// <summary>
        /// 应用程序激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApplicationActivated(object sender, EventArgs e)
        {
            this.bApplicationActive = true;
        }

        /// <summary>
        /// 应用程序退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApplicationExit(object sender, ExitEventArgs e)
        {
            UnregisterHotKeys();
        }

        /// <summary>
        /// 被注册的快捷键
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private IntPtr OnHotKey(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // handled is never set, so WM_HOTKEY and all other messages keep flowing to other
            // hooks and the window.
            try
            {
                if (msg == WM_HOTKEY)
                    ReactToHotKey(hwnd, msg, wParam, lParam);
                return hwnd;
            }
            catch
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// 响应快捷键
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        private void ReactToHotKey(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                // For WM_HOTKEY, wParam carries the id that was given to RegisterHotKey.
                int id = (int)wParam;
                if (!hotKeyTable.Contains(id)) return;

                var codon = (HotKeyCodon)hotKeyTable[id];

                if (codon.Action != null)
                {
                    // Application mode needs bApplicationActive. Global mode fires regardless, and
                    // any other mode never invokes the action.
                    if ((codon.Mode == HotKeyMode.Application && bApplicationActive) || codon.Mode == HotKeyMode.Global)
                        codon.Action.Invoke();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 注销所有注册的快捷键
        /// </summary>
        private void UnregisterHotKeys()
        {
            try
            {
                foreach (HotKeyCodon codon in hotKeyTable.Values)
                {
                    // Unregisters by each codon's Identifier on the handle that was used to
                    // register it.
                    UnregisterHotKey(hwndSource.Handle, codon.Identifier);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 修改快捷键注册（注销并注册）
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        public void ModifyRegister(HotKeyCodon hotKeyCodon)
        {
            var item = new HotKeyAndIdMapping(hotKeyCodon);
            // -1 means no identifier is recorded for this combination. Otherwise the old
            // registration is released from the OS, the mapping and the table before the new codon
            // is registered.
            int indenfitier = mappingCollection.GetHotKeyIndentifier(item);
            if (indenfitier != -1)
            {
                UnregisterHotKey(hwndSource.Handle, indenfitier);
                mappingCollection.Remove(item);
                hotKeyTable.Remove(indenfitier);
            }
            Register(hotKeyCodon);
        }

        /// <summary>
        /// 注销快捷键注册
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        public void UninstallRegister(HotKeyCodon hotKeyCodon)
        {
            // Same lookup and release as ModifyRegister, but nothing is registered afterwards.
            var item = new HotKeyAndIdMapping(hotKeyCodon);
            int indenfitier = mappingCollection.GetHotKeyIndentifier(item);
            if (indenfitier != -1)
            {
                UnregisterHotKey(hwndSource.Handle, indenfitier);
                mappingCollection.Remove(item);
                hotKeyTable.Remove(indenfitier);
            }
        }

        /// <summary>
        /// 获取快捷键是否被占用
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        /// <returns></returns>
        public bool CheckHotKeyIsUse(HotKeyCodon hotKeyCodon)
        {
            // Only reflects combinations recorded through this service, not hotkeys held by other
            // programs.
            var item = new HotKeyAndIdMapping(hotKeyCodon);
            return mappingCollection.GetHotKeyIndentifier(item) != -1;
        }

        /// <summary>
        /// 注册快捷键
        /// </summary>
        /// <param name="hotKeyCodon"></param>
        public void Register(HotKeyCodon hotKeyCodon)
        {
            try
            {
                if (hotKeyCodon == null) return;
                // 检测是否已经注册
                if (hotKeyTable.Contains(hotKeyCodon.Identifier)) return;

                // The codon is stored before the OS call, and the mapping is added whatever the
                // result, so a combination the OS rejected still reports as in use.
                hotKeyTable.Add(hotKeyCodon.Identifier, hotKeyCodon);
                // 注册系统快捷键
                bool success = RegisterHotKey(hwndSource.Handle, hotKeyCodon.Identifier, (uint)hotKeyCodon.ModifierKeys, KeyInterop.VirtualKeyFromKey(hotKeyCodon.Key));

                var item = new HotKeyAndIdMapping(hotKeyCodon);
                mappingCollection.Add(item);

                // Only the first failed registration in the process shows the message.
                if (!success && !bIsShowErrorMessageBox)
                {
                    bIsShowErrorMessageBox = true;
                    System.Windows.MessageBox.Show("快捷键注册失败。");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 注册快捷键
        /// </summary>
        /// <param name="modifierKeys">功能键</param>
        /// <param name="key">键</param>
        /// <param name="action">动作</param>
        public void Register(ModifierKeys modifierKeys, Key key, HotKeyMode mode, Action action)
        {
            try
            {
                // Rejected only when both are None; a lone modifier or a lone key is accepted.
                if (modifierKeys == ModifierKeys.None && key == Key.None) return;
                if (action == null) return;

                HotKeyCodon hotKeyCodon = new HotKeyCodon
                {
                    ModifierKeys = modifierKeys,
                    Key = key,
                    Mode = mode,
                    Action = action
                };
                Register(hotKeyCodon);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取快捷键对象
        /// </summary>
        /// <param name="hotkey"></param>
        /// <returns></returns>
        public HotKeyCodon GetHotKeyCodon(string hotkey)
        {
            // Parses text such as "Ctrl+Shift+F" into a codon. Null, empty, or "none" in any
            // letter case gives null.
            if (string.IsNullOrEmpty(hotkey) || hotkey.ToLower() == "none") return null;
            string[] splits = hotkey.Split('+');
            HotKeyCodon hotKeyCodon = null;
            try
            {
                if (splits.Count() <= 0) return hotKeyCodon;
                hotKeyCodon = new HotKeyCodon();
                // Parsed hotkeys always get Application mode.
                hotKeyCodon.Mode = HotKeyMode.Application;
                for (int i = 0; i < splits.Count(); i++)
                {
                    // The last token is tried as a Key first. If that fails it is added as a
                    // modifier instead, and Key keeps the codon's default.
                    if (i == splits.Count() - 1)
                    {
                        try
                        {
                            Key key = (Key)Enum.Parse(typeof(Key), splits[i]);
                            hotKeyCodon.Key = key;
                        }
                        catch (Exception)
                        {
                            // Enum.Parse is case-sensitive here, so only "Ctrl" is translated, to
                            // "Control". Other tokens must match enum names exactly.
                            hotKeyCodon.ModifierKeys |= (ModifierKeys)Enum.Parse(typeof(ModifierKeys), splits[i] == "Ctrl" ? "Control" : splits[i]);
                        }
                        continue;
                    }
                    // Example "Ctrl+Shift+F": "Ctrl" becomes Control, "Shift" adds Shift, and "F"
                    // becomes Key.F on the last pass.
                    hotKeyCodon.ModifierKeys |= (ModifierKeys)Enum.Parse(typeof(ModifierKeys), splits[i] == "Ctrl" ? "Control" : splits[i]);
                }
            }
            catch (Exception)
            {
                // Any token that names no modifier makes the whole parse return null.
                return null;
            }
            return hotKeyCodon;
        }
    }
}
