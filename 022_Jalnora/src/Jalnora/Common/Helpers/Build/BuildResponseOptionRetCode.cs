namespace Jalnora.Common.Helpers.Build 
{
    /// <summary>
    /// Values are implicit, 0 to 4; keep the order.
    /// </summary>
    public enum BuildResponseOptionRetCode
	{
		SpecOK,
		SpecOK_NoGen,
		WithWarnings,
		WithWarnings_NoGen,
		WithErrors
	}
}
