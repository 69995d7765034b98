namespace Jalnora.Architecture.Common
{

    /// <summary>
    /// Values are set explicitly; None is 0, the value of an unset field.
    /// </summary>
    public enum ModuleInterfaceType
    {
        None = 0,
        Service = 1,
        Data = 2,
        UserInterface = 3,
        Type = 4,
        Public = 5,
        PublicRules = 6,
        External = 7,
        Export = 8,
        Callable = 9,
        Call = 10,
		// Names the callers also use (values of their own).
		Metadata = 1000,
		UserControlInterface = 1001,
	}
}
