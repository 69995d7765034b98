// Stand-in for the Windows Runtime's Windows.Foundation types (DateTime, IStringable) that a Windows Runtime
// component's metadata names. The runtime projects Windows.Foundation.DateTime to System.DateTimeOffset for .NET
// code; this struct carries the same value (ticks since 1601-01-01 UTC, the Windows Runtime's count).
namespace Windows.Foundation
{
	public struct DateTime
	{
		public long UniversalTime;
	}

	public interface IStringable
	{
		string ToString();
	}
}
