namespace Jalnora.Udm.Framework.Helpers
{
	public interface IEntityDeserializationStatus
	{
		bool DeserializedData
		{
			get;
		}
		
		bool DeserializedProperties
		{
			get;
		}
	}
	
	/// <summary>
	/// This interface is used by internal implementation details to change entity use without using public APIs or methods with optional parameters
	/// </summary>
	public interface IEntityInternals
	{
		/// <summary>
		/// Lets internal code assign the entity id without a public setter.
		/// </summary>
		void SetId(int entityId);

		/// <summary>
		/// The version to work with, settable only through this internal interface.
		/// </summary>
		int SpecificVersion
		{
			get;
			set;
		}
	}
}
