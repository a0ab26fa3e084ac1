using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melverix.Linkup.Client.Core.Win32
{
    /// <summary>
    /// 上次输入信息
    /// </summary>
    public struct LastInputInfo
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public Int32 Size;
        /// <summary>
        /// 上次输入时间
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Time;
    }
}
