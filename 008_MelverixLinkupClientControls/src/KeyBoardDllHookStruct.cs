/*
 * Mirrors the Win32 low-level keyboard hook record so a hook callback's pointer can be marshalled
 * into it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Runtime.InteropServices;

namespace Melverix.Linkup.Client.Controls
{
	/// <summary>
	/// Sequential layout keeps the five fields in their native order.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct KeyBoardDllHookStruct
	{//键盘Hook结构函数
		public int vkCode;
		public int scanCode;
		public int flags;
		public int time;
		public int dwExtraInfo;
	}
}
