using System.Drawing;

namespace Jalnora.Aldanix.Common.Resources
{
	/// <summary>
	/// The workflow editors' small images (074's intellisense lists and activity metadata editor, 066's object category): blank
	/// 16x16 placeholders, the images themselves are not in the tree.
	/// </summary>
	public static class Images
	{
		private static Bitmap s_Attribute, s_Property, s_Method;

		public static Bitmap Attribute { get { return s_Attribute ?? (s_Attribute = new Bitmap(16, 16)); } }
		public static Bitmap Property { get { return s_Property ?? (s_Property = new Bitmap(16, 16)); } }
		public static Bitmap Method { get { return s_Method ?? (s_Method = new Bitmap(16, 16)); } }

		private static Icon s_Flow;

		/// <summary>
		/// The workflow objects' category (066's package).
		/// </summary>
		public static Icon Flow { get { return s_Flow ?? (s_Flow = Icon.FromHandle(new Bitmap(16, 16).GetHicon())); } }
	}
}
