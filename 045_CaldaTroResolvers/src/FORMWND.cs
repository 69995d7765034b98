/*
 * Holds property keys for a form window as string constants, each equal to its own name, so the
 * resolvers and the bag use one spelling. Keys that the window's resolvers look up in the design
 * context, rather than in the bag, sit in the nested Context class.
 */
namespace CaldaTro.Resolvers.Properties
{
	/// <summary>
	/// Keys of a form window's properties as the FORMWND resolvers read them; each constant is the key itself.
	/// </summary>
	internal static class FORMWND
	{
		public const string AttID = "AttID";
		public const string BackColor = "BackColor";
		public const string BorderWidth = "BorderWidth";
		public const string CaptionExpression = "CaptionExpression";
		public const string DataBottom = "DataBottom";
		public const string DataLeft = "DataLeft";
		public const string DataRight = "DataRight";
		public const string DataTop = "DataTop";
		public const string Enabled = "Enabled";
		public const string Fill = "Fill";
		public const string ForeColor = "ForeColor";
		public const string FormType = "FormType";
		public const string FromDefault = "FromDefault";
		public const string FromStyle = "FromStyle";
		public const string Height = "Height";
		public const string HelpKeyword = "HelpKeyword";
		public const string IdOffsetX = "IdOffsetX";
		public const string IdOffsetY = "IdOffsetY";
		public const string Left = "Left";
		public const string Name = "Name";
		public const string Tag = "Tag";
		public const string Title = "Title";
		public const string Top = "Top";
		public const string Width = "Width";
		public const string WindowState = "WindowState";
		/// <summary>
		/// Lower case, unlike the other keys; lookups use this spelling as it stands.
		/// </summary>
		public const string visible = "visible";

		/// <summary>
		/// Keys of the design context the window's resolvers consult.
		/// </summary>
		internal static class Context
		{
			/// <summary>
			/// AttType sits among the context keys, while AttID sits among the bag keys above.
			/// </summary>
			public const string AttType = "AttType";
			public const string AutoResize = "AutoResize";
			public const string BorderStyle = "BorderStyle";
			public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
			public const string UserMode = "UserMode";
		}
	}
}
