/*
 * Hands out one shared blank icon under many image names. Every Icon property returns the same
 * instance, which the private BlankIcon getter builds on first read and keeps in a static field.
 * The two Bitmap properties instead convert that icon to a fresh bitmap on each read. Nothing here
 * loads image data, so every name shows the same transparent square.
 */
using System.Drawing;

namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// The images the IDE's editors and tool windows share (structure items, attributes, HTML
	/// elements, actions): blank 16x16 placeholders, drawn once and kept.
	/// </summary>
	public static class Images
	{
		/// <summary>
		/// Null until the first read of BlankIcon; from then on it holds the one icon that every
		/// Icon property returns.
		/// </summary>
		static Icon s_BlankIcon;

		/// <summary>
		/// Builds the icon lazily: the first read draws it and later reads return the stored
		/// instance. Every caller therefore gets the same object, and disposing it would change
		/// what every property returns.
		/// </summary>
		static Icon BlankIcon
		{
			get
			{
				// A null field is the only sign that the icon has not been built yet; nothing here
				// sets it back to null.
				if (s_BlankIcon == null)
				{
					// The bitmap is only a drawing surface and is disposed once its icon handle
					// has been taken. The icon keeps the handle made by GetHicon, not the bitmap.
					using (Bitmap bitmap = new Bitmap(16, 16))
					{
						// Clears the 16x16 surface to fully transparent before the handle is made,
						// so the icon shows nothing over whatever background it is drawn on.
						using (Graphics g = Graphics.FromImage(bitmap))
							g.Clear(Color.Transparent);
						s_BlankIcon = Icon.FromHandle(bitmap.GetHicon());
					}
				}
				return s_BlankIcon;
			}
		}

		/// <summary>
		/// Each property from here on is one more name for the same shared icon. Two of them are
		/// equal even by reference, so images cannot be told apart by instance.
		/// </summary>
		public static Icon ActionMerge { get { return BlankIcon; } }
		public static Icon ActionViewDifferences { get { return BlankIcon; } }
		public static Icon AttributeDescription { get { return BlankIcon; } }
		public static Icon AttributeFormula { get { return BlankIcon; } }
		public static Icon AttributeFormulaRedundant { get { return BlankIcon; } }
		public static Icon AttributeKey { get { return BlankIcon; } }
		public static Icon AttributeKeyDescription { get { return BlankIcon; } }
		public static Icon AttributeKeySubtype { get { return BlankIcon; } }
		public static Icon AttributeKeySubtypeDescription { get { return BlankIcon; } }
		public static Icon AttributeRedundant { get { return BlankIcon; } }
		public static Icon AttributeSubtype { get { return BlankIcon; } }
		public static Icon AttributeSubtypeDescription { get { return BlankIcon; } }
		public static Icon AttributeSubtypeRedundant { get { return BlankIcon; } }
		public static Icon Button { get { return BlankIcon; } }
		public static Icon Collection { get { return BlankIcon; } }
		public static Icon DiagramShowReferences { get { return BlankIcon; } }
		public static Icon Edit { get { return BlankIcon; } }
		public static Icon ErrorViewer { get { return BlankIcon; } }
		public static Icon FreeStyleGrid { get { return BlankIcon; } }
		public static Icon Grid { get { return BlankIcon; } }
		public static Icon Group { get { return BlankIcon; } }
		public static Icon htmlA { get { return BlankIcon; } }
		public static Icon htmlAttribute { get { return BlankIcon; } }
		public static Icon htmlButton { get { return BlankIcon; } }
		public static Icon htmlClass { get { return BlankIcon; } }
		public static Icon htmlColumn { get { return BlankIcon; } }
		public static Icon htmlContentPlaceHolder { get { return BlankIcon; } }
		public static Icon htmlDataArea { get { return BlankIcon; } }
		public static Icon htmlDiv { get { return BlankIcon; } }
		public static Icon htmlElement { get { return BlankIcon; } }
		public static Icon htmlEmbeddedPage { get { return BlankIcon; } }
		public static Icon htmlErrorViewer { get { return BlankIcon; } }
		public static Icon htmlFieldset { get { return BlankIcon; } }
		public static Icon htmlFreeStyleGrid { get { return BlankIcon; } }
		public static Icon htmlGrid { get { return BlankIcon; } }
		public static Icon htmlHr { get { return BlankIcon; } }
		public static Icon htmlId { get { return BlankIcon; } }
		public static Icon htmlImg { get { return BlankIcon; } }
		public static Icon htmlLayout { get { return BlankIcon; } }
		public static Icon htmlTable { get { return BlankIcon; } }
		public static Icon htmlTextBlock { get { return BlankIcon; } }
		public static Icon htmlWebComponent { get { return BlankIcon; } }
		public static Icon Hyperlink { get { return BlankIcon; } }
		public static Icon Image { get { return BlankIcon; } }
		public static Icon Index { get { return BlankIcon; } }
		public static Icon IndexesRoot { get { return BlankIcon; } }
		public static Icon Layout { get { return BlankIcon; } }
		public static Icon LayoutPart { get { return BlankIcon; } }
		public static Icon Line { get { return BlankIcon; } }
		public static Icon LogicalAttributes { get { return BlankIcon; } }
		public static Icon Mainbar { get { return BlankIcon; } }
		public static Icon MainbarOption { get { return BlankIcon; } }
		public static Icon Messages { get { return BlankIcon; } }
		public static Icon ObjectDocumentation { get { return BlankIcon; } }
		public static Icon Printblock { get { return BlankIcon; } }
		public static Icon Rectangle { get { return BlankIcon; } }
		public static Icon ReportHeader { get { return BlankIcon; } }
		public static Icon ReportPageBand { get { return BlankIcon; } }
		public static Icon SdtLevelCollection { get { return BlankIcon; } }
		public static Icon Section { get { return BlankIcon; } }
		public static Icon Separator { get { return BlankIcon; } }
		public static Icon StructureItem { get { return BlankIcon; } }
		public static Icon StructureLevel { get { return BlankIcon; } }
		public static Icon StructureRoot { get { return BlankIcon; } }
		public static Icon Tab { get { return BlankIcon; } }
		public static Icon Table { get { return BlankIcon; } }
		public static Icon TableAttributeFormula { get { return BlankIcon; } }
		public static Icon TableAttributeFormulaRedundant { get { return BlankIcon; } }
		public static Icon TableAttributeKey { get { return BlankIcon; } }
		public static Icon TableAttributeRedundant { get { return BlankIcon; } }
		public static Icon TextBlock { get { return BlankIcon; } }
		public static Icon Toolbar { get { return BlankIcon; } }
		public static Icon WinFormPart { get { return BlankIcon; } }
		// The smart-device platforms (the work-with-devices pattern's platforms node) and its canvas.
		public static Icon MobilePlatforms { get { return BlankIcon; } }
		/// <summary>
		/// The platform icons are the same shared instance too, so a list of platforms shows the
		/// same blank square for each entry.
		/// </summary>
		public static Icon Platform_Android { get { return BlankIcon; } }
		public static Icon Platform_BlackBerry { get { return BlankIcon; } }
		public static Icon Platform_iOS { get { return BlankIcon; } }
		public static Icon Platform_W8 { get { return BlankIcon; } }
		public static Icon Platform_WinPhone { get { return BlankIcon; } }
		public static Icon Platform_Unknown { get { return BlankIcon; } }
		public static Icon Canvas { get { return BlankIcon; } }
		// The add and delete buttons of a collection's toolbar (the devices layout editor's layouts).
		public static Bitmap CollectionItem_Add { get { return BlankIcon.ToBitmap(); } }
		/// <summary>
		/// Unlike the Icon properties, this property and CollectionItem_Add build a new Bitmap from
		/// the shared icon on every read. Each caller gets its own copy and owns its disposal, and
		/// two reads never return the same object.
		/// </summary>
		public static Bitmap CollectionItem_Delete { get { return BlankIcon.ToBitmap(); } }
	}
}
