using System.Drawing;

namespace Jalnora.Aldanix.Common.Resources
{
	/// <summary>
	/// The workflow editors' small images (074's intellisense lists and activity metadata editor): blank
	/// 16x16 placeholders, the images themselves are not in the tree.
	/// </summary>
	public static class Images
	{
		private static Bitmap s_Attribute, s_Property, s_Method;

		public static Bitmap Attribute { get { return s_Attribute ?? (s_Attribute = new Bitmap(16, 16)); } }
		public static Bitmap Property { get { return s_Property ?? (s_Property = new Bitmap(16, 16)); } }
		public static Bitmap Method { get { return s_Method ?? (s_Method = new Bitmap(16, 16)); } }
	}
}
