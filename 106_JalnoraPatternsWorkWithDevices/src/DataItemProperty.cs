using CaldaTro.Common.Resolvers;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The properties of a layout data item that the control factory reads: the id of the control
	/// it is shown with (a built-in ControlType or a user control's id) and whether it is read-only.
	/// </summary>
	public static class DataItemProperty
	{
		public const string ControlType = "ControlType";
		public const string ReadOnly = InstanceAttributes.LayoutDataItem.Readonly;
	}

	/// <summary>
	/// The control types of a data item that show no edit: an image, and a form (the item's
	/// component shown as a form, after the built-in control types).
	/// </summary>
	public enum DataItemControlType
	{
		Image = (int)ControlType.Image,
		Form = (int)CaldaTro.Common.Services.UserControlType.AttributeSuggest + 1,
	}

	/// <summary>
	/// The keys of the output data a panel's metadata writing hands back to the build.
	/// </summary>
	public static class PanelBase
	{
		/// <summary>
		/// The names of the data providers the panels use (a set of strings).
		/// </summary>
		public const string OUTPUT_KEY_DATAPROVIDER = "DataProviders";
	}
}
