namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Names of the diagram elements' properties that the model reads directly (the property
	/// definitions come from the Jalnora.Aldanix.Resolvers definition loaders).
	/// </summary>
	public static class BusinessProcessDesignConstants
	{
		public const string NameProperty = "PWFTaskName";
		public const string ArtifactName = "PWFArtifactName";
		public const string Model = "Model";
	}
}
