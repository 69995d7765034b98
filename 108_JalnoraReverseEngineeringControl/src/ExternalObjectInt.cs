namespace Jalnora.ReverseEngineering.Controls
{
	/// <summary>
	/// What the report pages call on window.external: an attribute's cross reference, an object's
	/// report, a warning's fix.
	/// </summary>
	public interface ExternalObjectInt
	{
		void AttCrossReference(string attName);
		void ApplyWarningFix(int fixId);
		void OpenObjectReport(string objPreffix, string objName);
	}
}
