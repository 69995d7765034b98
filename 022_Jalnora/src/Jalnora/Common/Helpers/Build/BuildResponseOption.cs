namespace Jalnora.Common.Helpers.Build 
{
    /// <summary>
    /// Values are explicit, so each numeric code stays fixed when members are added.
    /// </summary>
    public enum BuildResponseOption
	{
		Nothing = 0,
		Done = 1,
		Exit = 2,
		DoneSpecObject = 3,
		AddSpecObject = 4,
		StartSpecObject = 5, 
		SpecGensStart = 6,
		SpecGensEnd = 7,
		NotifyNGens = 8,
		AddGenObject = 9,
		DoneGenObject = 10,
		StartGenObject = 11,
		NewSpecObject = 12,
		UpdateInferredSDT = 13,
		RemoveGenObject = 14,
		DoneImpactTable = 15,
		RestartDaemon = 16,
		CreateSynchronizer = 17,
		UpdateSynchronizer = 18,
		AcquireProtection = 19,
		ReleaseProtection = 20,
		ProcessSM = 21
		,
		GenDumpSM=22
	}
}
