using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace CaldaTro.Common.Controls
{
	internal static class NativeMethods
	{
		private const uint SHGFI_ICON = 0x100, SHGFI_LARGEICON = 0x0, SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10;
		private const uint FILE_ATTRIBUTE_NORMAL = 0x80;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// The shell's icon for files with the extension <paramref name="ext"/> (".txt"), large or small.
		/// Where there is no Windows shell, the icon associated with an existing file of that name, else the
		/// system's default application icon.
		/// </summary>
		internal static Icon GetIcon(string ext, bool large)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return File.Exists(ext) ? Icon.ExtractAssociatedIcon(ext) : (Icon)SystemIcons.Application.Clone();

			SHFILEINFO info = new SHFILEINFO();
			uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (large ? SHGFI_LARGEICON : SHGFI_SMALLICON);
			SHGetFileInfo(ext, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
			if (info.hIcon == IntPtr.Zero)
				return null;

			Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
			DestroyIcon(info.hIcon);
			return icon;
		}
	}
}
