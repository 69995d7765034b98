using System.Runtime.CompilerServices;
using System.Security;

/// <summary>
/// The native side of the wrappers that 175's classes call: the module instance handle that goes with the KB's
/// registered schema and the dump of the KB's normalization tables to CSV files (native, as the rest of the
/// c-tree layer; not on this machine).
/// </summary>
internal partial class Module1
{
	internal static int GXW_INSTANCE;

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ExportTablesToCsv();
}
