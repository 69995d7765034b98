namespace EnterpriseInspector.Resources
{
	/// <summary>
	///   Strongly-typed string resources of the SAP BAPI inspector (Messages.resx).
	/// </summary>
	public static class Messages
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::Jalnora.Common.Localization.CachingResourceManager("EnterpriseInspector.Resources.Messages", typeof(Messages).Assembly);
				}
				return resourceMan;
			}
		}

		public static string AddingFunction { get { return ResourceManager.GetString("AddingFunction"); } }
		public static string AddingObject { get { return ResourceManager.GetString("AddingObject"); } }
		public static string AddingType { get { return ResourceManager.GetString("AddingType"); } }
		public static string CreatingModule { get { return ResourceManager.GetString("CreatingModule"); } }
		public static string EnterpriseConnectorImport { get { return ResourceManager.GetString("EnterpriseConnectorImport"); } }
		public static string EnterpriseInspectorLicenceNotFound { get { return ResourceManager.GetString("EnterpriseInspectorLicenceNotFound"); } }
		public static string ErrorImporting { get { return ResourceManager.GetString("ErrorImporting"); } }
		public static string ImportingSessionObjectforSAP { get { return ResourceManager.GetString("ImportingSessionObjectforSAP"); } }
		public static string Name { get { return ResourceManager.GetString("Name"); } }
		public static string Type { get { return ResourceManager.GetString("Type"); } }
		public static string Value { get { return ResourceManager.GetString("Value"); } }
	}
}
