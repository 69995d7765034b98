namespace Jalnora.Aldanix.Common.CustomTypes
{
	/// <summary>
	/// The KB model property naming the workflow generator (a WFGXEnvironmentCategoryReference; 066's
	/// package defines it, KBModelHelper.GetWorkflowEnvironment reads it).
	/// </summary>
	public static class PWFGenerator
	{
		public const string _NAME = "PWFGenerator";
	}
}
