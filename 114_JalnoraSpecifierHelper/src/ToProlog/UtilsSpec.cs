namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// Names shared by the specification writers.
	/// </summary>
	public static class UtilsSpec
	{
		/// <summary>
		/// Flag of the variable properties that go into the specification.
		/// </summary>
		public const string ASSERTVARIABLESPROPERTY = "AssertVARProperty";
	}
}
