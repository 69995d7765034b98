namespace Jalnora.ReverseEngineering.Config.Properties
{
	/// <summary>
	/// An object edited through a property grid: its fields are copied into its Properties
	/// (ObjectToProperties) and back (PropertiesToObject).
	/// </summary>
	public abstract class UIBindableObject
	{
		protected CustomPropertyCollection properties;

		public CustomPropertyCollection Properties
		{
			get { return properties; }
		}

		public abstract void InitializeProperties();

		public abstract void ObjectToProperties();

		public abstract void PropertiesToObject();

		public abstract void RefreshProperties();
	}
}
