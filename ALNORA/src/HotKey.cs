/*
 * Declares the Win32 RegisterHotKey and UnregisterHotKey functions from user32.dll for registering
 * system-wide hot keys on a window handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ALNORA;

internal class HotKey
{
	/// <summary>
	/// Flag values combine with bitwise OR, for example Ctrl | Shift = 6.
	/// </summary>
	[Flags]
	public enum KeyModifiers
	{
		None = 0,
		Alt = 1,
		Ctrl = 2,
		Shift = 4,
		WindowsKey = 8
	}

	/// <summary>
	/// SetLastError lets Marshal.GetLastWin32Error report why a false return happened.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "RegisterHotKey", SetLastError = true)]
	public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

	[DllImport("user32.dll", EntryPoint = "UnregisterHotKey", SetLastError = true)]
	public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
}
