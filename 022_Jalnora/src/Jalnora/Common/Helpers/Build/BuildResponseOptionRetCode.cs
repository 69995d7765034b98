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
		WithErrors,
		// Nothing was done with the object.
		Ignored,
		// The names the build clients read the codes by.
		OK = SpecOK, Success = SpecOK, OK_ALREADY_GEN = SpecOK_NoGen,
		OK_W = WithWarnings, SuccessWithWarnings = WithWarnings, OK_W_ALREADY_GEN = WithWarnings_NoGen,
		ERROR = WithErrors
	}
}
