namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Property names of the diagram nodes that the use-case context resolvers depend on.
	/// </summary>
	internal static class PropertiesUseCaseDiagramNode
	{
		public const string TaskType = "PWFTaskType";
	}
}
