// Stand-in for ActiproSoftware: part 034's find form imports the ActiproSoftware.WinUICore namespace and uses
// none of its members; this enum keeps the namespace in the assembly.
namespace ActiproSoftware.WinUICore
{
	public enum WindowsTheme { Default }
}
