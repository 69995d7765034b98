namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// The same question as AttCustomTypeValidatorControl, asked when a type is set through an
	/// ElderenType.
	/// </summary>
	public class ElderenTypeValidatorControl : AttCustomTypeValidatorControl
	{
	}
}
