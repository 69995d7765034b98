using GeneXus.Application;
namespace GAM.API
{
	/// <summary>
	/// One message of a business component (id, type, text), in the namespace of the GAM
	/// programs: the message collections that the GAM SDTs build hold this type.
	/// </summary>
	[System.Serializable]
	public class SdtMessages_Message : GeneXus.Utils.SdtMessages_Message
	{
		public SdtMessages_Message( )
		{
		}

		public SdtMessages_Message( IGxContext context ) : base(context)
		{
		}
	}
}
