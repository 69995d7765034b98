namespace EnterpriseInspector.Properties
{
	/// <summary>
	///   Strongly-typed resources of the SAP BAPI inspector (Resources.resx): its name and icon.
	/// </summary>
	public static class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("EnterpriseInspector.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		public static string Name { get { return ResourceManager.GetString("Name"); } }

		public static global::System.Drawing.Icon SAP_BAPI_Import { get { return (global::System.Drawing.Icon)ResourceManager.GetObject("SAP_BAPI_Import"); } }
	}
}
