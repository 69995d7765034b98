namespace VeltaZa
{
	/// <summary>
	/// The default interfaces of the component's classes, which the classes and their helpers implement. They have
	/// no instance members: each class offers only statics (through its I...Static interface).
	/// </summary>
	internal interface IDateTimeUtilClass
	{
	}

	internal interface INumberUtilClass
	{
	}

	internal interface IStringUtilClass
	{
	}

	internal interface ITestClass
	{
	}
}
