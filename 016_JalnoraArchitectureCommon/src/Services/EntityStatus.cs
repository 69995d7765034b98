namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Values are single bits but the enum is not marked Flags.
	/// </summary>
	public enum EntityStatus
	{
		Unknown = 0,
		Successful = 0x0001,
		Error = 0x0002,
		Warning = 0x0004,
		Unchanged = 0x0008,
		// Names the callers also use (values of their own).
		SearchingReferences = 1000,
		Skipped = 1001,
		Updated = 1002,
	}

}
