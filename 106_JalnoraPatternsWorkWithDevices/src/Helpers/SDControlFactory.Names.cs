namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The layout elements' attributes the control factory and the metadata serialization read.
	/// </summary>
	partial class SDControlFactory
	{
		public const string PROP_CONTROL_TYPE = LayoutReferenceHelper.PROP_CONTROL_TYPE;
		public const string PROP_EVENTS = LayoutReferenceHelper.PROP_EVENTS;
		public const string PROP_IS_USER_CONTROL = "isUserControl";
		public const string PROP_SHARE = "share";
		public const string PROP_SHOW_ADS = "showAds";
		public const string PROP_AD_POSITION = "adsPosition";
	}
}
