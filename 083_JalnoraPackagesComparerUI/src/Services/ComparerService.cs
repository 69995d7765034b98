/*
 * Acts as the comparer service: compare requests are passed to ComparatorManager, and the service
 * keeps a registry of factories that build diff views for a given object type and part type. The
 * constructor fills that registry with structure helpers and named views. GetPartFrame later looks
 * up factories for the part's object type first, then those registered under Guid.Empty for any
 * object type, and falls back to a default source or visual view when none match. The private
 * static producers turn source text, documentation HTML, rendered web forms and object properties
 * into line lists for SourceDiffView. CompareStructNodes separately marks matched structure trees
 * as Equal, Different, LeftOnly or RightOnly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Core.UI.Documents;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Packages.Comparer.UI.Managers;
using Jalnora.Packages.Comparer.UI.StructDiffHelpers;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Packages.Comparer.UI.DiffPartFrames;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Core.UI.Resources;
using Jalnora.Packages.Comparer.UI.Configuration;
using Comzept.Genesis.NetRix.WebEditing.Formatting;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Packages.Comparer.UI.Resources;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Packages.Comparer.UI.Services
{
	/// <summary>
	/// Implements the UI framework comparer service; its Id property returns the comparer service
	/// GUID, so callers that ask for that service get this instance.
	/// </summary>
	public class ComparerService : AbstractService, Jalnora.Architecture.UI.Framework.Services.IComparerService
	{
		public ComparerService ()
		: base ()
		{
			// Each helper is registered for any object type (Guid.Empty) under the structure view
			// name from Messages.MMStructure. Field initializers run before this body, so
			// m_ViewsByObjectPart already exists here.
			RegisterStructDiffHelper (PartType.EXOStructure, new EXODiffHelper ());
			RegisterStructDiffHelper (PartType.GroupStructure, new GroupDiffHelper ());
			RegisterStructDiffHelper (PartType.SDTStructure, new SDTDiffHelper ());
			RegisterStructDiffHelper (PartType.TableIndexes, new TableIndexesDiffHelper ());
			RegisterStructDiffHelper (PartType.TableStructure, new TableStructureDiffHelper ());
			RegisterStructDiffHelper (PartType.ThemeStyles, new ThemeDiffHelper ());
			RegisterStructDiffHelper (PartType.ThemeColors, new ThemeColorsDiffHelper ());
			RegisterStructDiffHelper (PartType.Structure, new TrnDiffHelper ());
			RegisterStructDiffHelper (PartType.Variables, new VariablesDiffHelper ());
			RegisterStructDiffHelper (PartType.LNGStructure, new LanguageDiffHelper ());
			RegisterStructDiffHelper (PartType.DataSelectorStructure, new DataSelectorDiffHelper ());
			RegisterStructDiffHelper (PartType.MenuStructure, new MenuDiffHelper ());
			RegisterStructDiffHelper (PartType.MenubarStructure, new MenubarDiffHelper ());
			RegisterStructDiffHelper (PartType.DataViewStructure, new DataViewStructureDiffHelper ());
			RegisterStructDiffHelper (PartType.DataViewIndexes, new DataViewIndexesDiffHelper ());

			// These outliner views are registered alongside any other views for the same part
			// type, so each of these parts gets more than one view.
			RegisterStructDiffHelper (Guid.Empty, PartType.WebForm, new WebFormOutlinerDiffHelper (), "Outliner");
			RegisterStructDiffHelper (Guid.Empty, PartType.WinForm, new WinFormOutlinerDiffHelper (), "Outliner");
			RegisterStructDiffHelper (Guid.Empty, PartType.Layout, new LayoutOutlinerDiffHelper (), "Outliner");

			// Documentation and Help parts get two views each, a rendered design view and an HTML
			// source view, so GetPartFrame builds a CompositePartFrame for them.
			RegisterDiffView (PartType.Documentation, "Design", GetDesignView);
			RegisterDiffView (PartType.Documentation, "HTML", GetHtmlView);
			RegisterDiffView (PartType.Help, "Design", GetDesignView);
			RegisterDiffView (PartType.Help, "HTML", GetHtmlView);
			// Together with the Outliner registration above, web forms end up with two views; the
			// HTML one diffs the formatted markup produced by GetWebFormHtml.
			RegisterDiffView (PartType.WebForm, "HTML", (name, left, right) => new SourceDiffView<IGxDocumentPart> (name, left, right, GetWebFormHtml));

			// WinForm and Layout also get the default editor view next to their outliner, which is
			// a source diff for ISource parts and a visual diff otherwise.
			RegisterDiffView (Guid.Empty, PartType.WinForm, "Editor", GetDefaultView);
			RegisterDiffView (Guid.Empty, PartType.Layout, "Editor", GetDefaultView);
		}

		public override Guid Id
		{
			get { return Jalnora.Architecture.UI.Framework.Services.UIServicesGuid.SComparerService; }
		}

		#region Public methods and accessors
		public void CompareObjects(KBObject left, KBObject right)
		{
			ComparatorManager.CompareObjects(left, right);
		}

		public void CompareObjects (KBObject left, KBObject right, Func<KBObject, IEnumerable<KBObject>> getVersions)
		{
			ComparatorManager.CompareObjects (left, right, getVersions);
		}

		public void CompareObjects (ComparerItem left, ComparerItem right)
		{
			ComparatorManager.CompareObjects (left, right);
		}

		public void CompareVersions(KBVersion left, KBVersion right)
		{
			ComparatorManager.CompareVersions(left, right);
		}

		/// <summary>
		/// The given object goes on the left; the right side is whatever the current model returns
		/// for the same key.
		/// </summary>
		public void CompareWithCurrentRevision(KBObject obj)
		{
			ComparatorManager.CompareObjects(obj, UIServices.KB.CurrentModel.Objects.Get(obj.Key));
		}

		/// <summary>
		/// Same as the KBObject overload, but the current revision is wrapped in a new ComparerItem
		/// before comparing.
		/// </summary>
		public void CompareWithCurrentRevision (ComparerItem item)
		{
			ComparatorManager.CompareObjects (item, new ComparerItem (UIServices.KB.CurrentModel.Objects.Get (item.Object.Key)));
		}

		/// <summary>
		/// The given version is compared against the version of the current model.
		/// </summary>
		public void CompareWithActiveVersion(KBVersion ver)
		{
			ComparatorManager.CompareVersions(ver, UIServices.KB.CurrentModel.KBVersion);
		}

		public void RegisterStructDiffHelper (Guid partType, IStructDiffHelper helper)
		{
			RegisterStructDiffHelper (Guid.Empty, partType, helper);
		}

		public void RegisterStructDiffHelper (Guid objType, Guid partType, IStructDiffHelper helper)
		{
			RegisterStructDiffHelper (objType, partType, helper, CaldaTro.UI.Resources.Messages.MMStructure);
		}

		/// <summary>
		/// Adapts a structure helper into a view factory: the closure builds a StructDiffView from
		/// the two document parts each time a frame is requested, so one helper instance is shared
		/// by all frames.
		/// </summary>
		private void RegisterStructDiffHelper (Guid objType, Guid partType, IStructDiffHelper helper, string viewName)
		{
			if (helper == null)
				throw new ArgumentNullException ("helper");

			RegisterDiffView (objType, partType, viewName, (name, leftDoc, rightDoc) => new StructDiffView (leftDoc.Part, rightDoc.Part, helper, name));
		}

		public void RegisterStructDiffHelper<TObjectPart> (IStructDiffHelper helper)
			where TObjectPart : KBObjectPart
		{
			// The part type key is the CLR GUID of TObjectPart, so it only matches when a part's
			// Type equals that GUID.
			RegisterStructDiffHelper (typeof (TObjectPart).GUID, helper);
		}

		public void RegisterStructDiffHelper<TObject, TObjectPart> (IStructDiffHelper helper)
			where TObject : KBObject
			where TObjectPart : KBObjectPart
		{
			RegisterStructDiffHelper (typeof (TObject).GUID, typeof (TObjectPart).GUID, helper);
		}

		public void RegisterDiffView (Guid partType, string viewName, GetComparerView getView)
		{
			RegisterDiffView (Guid.Empty, partType, viewName, getView);
		}

		/// <summary>
		/// Registrations are appended, not replaced: registering the same name twice for one object
		/// and part pair adds a second factory. The list keeps registration order, which is the
		/// order in which GetViews builds the views.
		/// </summary>
		public void RegisterDiffView (Guid objType, Guid partType, string viewName, GetComparerView getView)
		{
			if (getView == null)
				throw new ArgumentNullException ("getView");

			lock (m_ViewsByObjectPart) {
				IDictionary<Guid, ICollection<KeyValuePair<string, GetComparerView>>> viewsByPart;
				ICollection<KeyValuePair<string, GetComparerView>> views;
				// Both dictionary levels are created on first use for a new object type or part
				// type.
				if (!m_ViewsByObjectPart.TryGetValue (objType, out viewsByPart)) {
					viewsByPart = new Dictionary<Guid, ICollection<KeyValuePair<string, GetComparerView>>> ();
					m_ViewsByObjectPart[objType] = viewsByPart;
				}
				if (!viewsByPart.TryGetValue (partType, out views)) {
					views = new List<KeyValuePair<string, GetComparerView>> ();
					viewsByPart.Add (partType, views);
				}
				views.Add (new KeyValuePair<string, GetComparerView> (viewName, getView));
			}
		}
		public void RegisterDiffView<TObjectPart> (string viewName, GetComparerView getView)
			where TObjectPart : KBObjectPart
		{
			RegisterDiffView (typeof (TObjectPart).GUID, viewName, getView);
		}
		public void RegisterDiffView<TObject, TObjectPart> (string viewName, GetComparerView getView)
			where TObject : KBObject
			where TObjectPart : KBObjectPart
		{
			RegisterDiffView (typeof (TObject).GUID, typeof(TObjectPart).GUID, viewName, getView);
		}

		private IEnumerable<IComparerView> GetViews (IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			// Views registered for the part's object type come first, then those for any object
			// type. When neither exists, a single default view with an empty name is used.
			return GetViewsFactory (leftDoc.Part.KBObject.Type, leftDoc.Type).Select (pair => pair.Value (pair.Key, leftDoc, rightDoc)).DefaultIfEmpty (GetDefaultView ("", leftDoc, rightDoc));
		}

		private static IComparerView GetDefaultView (string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			// Parts exposing text source get a line diff with a configuration name and language
			// info; any other part falls back to a visual comparison.
			if (leftDoc.Part is ISource) {
				return new SourceDiffView<IGxDocumentPart> (viewName, leftDoc, rightDoc, GetSource)
				{
					ConfigName = KBObjectPartDescriptor.Get(leftDoc.Type).Name,
					LanguageInfo = PartTypeHelper.GetLanguageInfoFor(leftDoc.Part.KBObject.Type, leftDoc.Type)
				};
			} else {
				return new VisualDiffView (viewName, leftDoc, rightDoc);
			}
		}

		private static IComparerView GetDesignView (string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			return new DocumentationDesignDiffView (viewName, leftDoc, rightDoc);
		}

		private static IComparerView GetHtmlView (string viewName, IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			return new SourceDiffView<IGxDocumentPart> (viewName, leftDoc, rightDoc, GetDocumentHtml);
		}

		private static IList<string> GetSource (IGxDocumentPart gxDoc)
		{
			ISource part = (ISource) gxDoc.Part;
			// Splits the part's source into lines for the line based diff.
			return new List<string> (GetLines (part.Source));
		}

		private static IList<string> GetDocumentHtml (IGxDocumentPart gxDoc)
		{
			IDocumentation part = (IDocumentation) gxDoc.Part;
			// A documentation part without a page compares as an empty list of lines.
			return new List<string> (GetLines (part.Page != null ? part.Page.BrowsableContent : string.Empty));
		}

		private static IList<string> GetWebFormHtml (IGxDocumentPart gxDoc)
		{
			WebFormPart webFormPart = (WebFormPart) gxDoc.Part;
			// A null render result is treated as empty markup.
			string content = WebFormRender.RenderForm (webFormPart, GetXmlOptions.None) ?? "";
			// Quoted attribute values are escaped first so the formatter does not read a < or >
			// inside them as a tag boundary; they are restored right after formatting.
			content = EscapeTagDelimitersInsideQuotes(content);
			StringBuilder builder = new StringBuilder ();
			using (var writer = new StringWriter (builder)) {
				HtmlFormatter formatter = new HtmlFormatter ();
				formatter.Format (content, writer, new HtmlFormatterOptions (' ', 2, 500, true));
			}
			content = UnescapeTagDelimitersInsideQuotes(builder.ToString());
			// Removes empty lines at the beginning
			bool emptyLine = true;
			IList<string> webFormLines = new List<string>();
			foreach (string enumLine in GetLines(content))
			{
				// Only the leading run of empty lines is dropped; empty lines after the first
				// non-empty one are kept. A line holding only spaces is not empty here.
				if (emptyLine && (String.IsNullOrEmpty(enumLine)))
				{
					continue;
				}
				emptyLine = false;
				webFormLines.Add(enumLine);
			}
			return webFormLines;
		}

		/// <summary>
		/// For every pair of quotes ("), it escapes all tag delimiters that it contains to avoid the formatter to
		/// interpret them as actual tag delimiters.
		/// </summary>
		/// <param name="text">Text to escape</param>
		/// <returns>Text escaped</returns>
		private static string EscapeTagDelimitersInsideQuotes(string text)
		{
			// Splitting on the quote character puts text inside quotes at odd indexes. For a "x<y"
			// b the parts are "a ", "x<y" and " b", and index 1 becomes x!oy.
			string[] parts = text.Split(new char[] {'"'});
			StringBuilder escapedTextBuilder = new StringBuilder();
			string pattern = "{0}";
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				if (i % 2 == 1)
				{
					StringBuilder escapedPartBuilder = new StringBuilder(part);
					// The escape character is doubled first so an original !o or !c cannot be
					// mistaken for an escaped delimiter later; an original "!<" becomes "!!!o".
					escapedPartBuilder.Replace("!", "!!");
					escapedPartBuilder.Replace("<", "!o");
					escapedPartBuilder.Replace(">", "!c");
					part = escapedPartBuilder.ToString();
				}
				escapedTextBuilder.AppendFormat(pattern, part);
				// Every part after the first gets back the quote that Split removed, so the quote
				// count is unchanged.
				pattern = "\"{0}";
			}
			return escapedTextBuilder.ToString();
		}

		/// <summary>
		/// Unescape text escaped using the previous method
		/// </summary>
		/// <param name="text">Text to unescape</param>
		/// <returns>Text unescaped</returns>
		private static string UnescapeTagDelimitersInsideQuotes(string text)
		{
			// Reverses EscapeTagDelimitersInsideQuotes, and relies on the formatted text keeping
			// the same quote pairing so that escaped text still sits at odd indexes.
			string[] parts = text.Split(new char[] {'"'});
			StringBuilder unescapedTextBuilder = new StringBuilder();
			string pattern = "{0}";
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i];
				if (i % 2 == 1)
				{
					// Splitting on ! leaves each escape code at the start of a subpart. For x!!oy
					// the subparts are "x", "" and "oy"; the empty one yields ! and the next is
					// appended literally, giving x!oy.
					string[] subparts = part.Split(new char[] {'!'});
					StringBuilder unescapedPartBuilder = new StringBuilder();
					unescapedPartBuilder.Append(subparts[0]);
					bool appendUnescaped = true;
					for (int j = 1; j < subparts.Length; j++)
					{
						string subpart = subparts[j];
						if (appendUnescaped)
						{
							// An empty subpart marks a doubled !, so the following subpart belongs
							// to plain text and must not be decoded.
							if (subpart.Length == 0)
							{
								// An empty subpart comes from an escaped "!"
								subpart = "!";
								appendUnescaped = false;
							} else if (subpart[0] == 'o')
							{
								subpart = "<" + subpart.Substring(1);
							} else if (subpart[0] == 'c')
							{
								subpart = ">" + subpart.Substring(1);
							}
						} else
						{
							// The subpart after an escaped ! is copied unchanged and decoding
							// resumes with the next one.
							appendUnescaped = true;
						}
						unescapedPartBuilder.Append(subpart);
					}
					part = unescapedPartBuilder.ToString();
				}
				unescapedTextBuilder.AppendFormat(pattern, part);
				pattern = "\"{0}";
			}
			return unescapedTextBuilder.ToString();
		}

		/// <summary>
		/// Builds the properties text for SourceDiffView: a separator line, one "DisplayName =
		/// value" line per kept property ordered by display name, and then category names if there
		/// are any.
		/// </summary>
		private static IList<string> GetProperties(PropertiesObject obj)
		{
			Func<PropertySpecDescriptor, bool> isFolder = desc => desc.Name == "Folder";
			Func<PropertySpecDescriptor, bool> isExportable = desc => (!desc.HasFlag("FlagExport", out var value)) || string.Equals(value, "true", StringComparison.InvariantCultureIgnoreCase);
			Func<PropertySpecDescriptor, bool> isRedundant = desc => desc.HasFlag("RedundantValue");
			Func<PropertySpecDescriptor, bool> isDefault = desc => desc.IsDefaultValue;
			// A property is kept when it is the Folder property, or when it is exportable (no
			// FlagExport flag, or that flag is "true" in any casing) and is either flagged
			// RedundantValue or not at its default value.
			Func<PropertySpecDescriptor, bool> isProperty = desc => isFolder(desc) || (isExportable(desc) && (isRedundant(desc) || !isDefault(desc)));
	
			// Keys pair the name with the display name; the comparer orders by display name first
			// and then by name.
			var propertiesList = new SortedList<KeyValuePair<string, string>, string> (new SortedListWithDuplicates());
			foreach (PropertySpecDescriptor descriptor in obj.GetPropertiesDescriptors())
			{
				if (isProperty(descriptor))
				{
					Property prop = obj.GetProperty(descriptor.Name);
					if (prop != null)
					{
						// Line breaks in a value are replaced by spaces so each property stays on
						// one diff line.
						var valueString = new StringBuilder(descriptor.Converter.ConvertToString(prop.Context, prop.Value));
						valueString.Replace(Environment.NewLine, " ");
						propertiesList.Add(new KeyValuePair<string, string>(descriptor.Name, descriptor.DisplayName), $"{descriptor.DisplayName} = {valueString}");
					}
				}
			}

			var lines = new List<string>
			{
				Jalnora.Packages.Comparer.UI.Resources.Messages.PropertiesSeparator

			};
			lines.AddRange(propertiesList.Values);

			// Only Entity objects contribute categories; they are sorted by name, and the section
			// is added after a blank line only when at least one category exists.
			var categoriesList = new SortedList<string, Jalnora.Udm.Framework.Entity>();
			if (obj is Jalnora.Udm.Framework.Entity entity) 
			{
				foreach (var category in entity.Categories)
				{
					categoriesList.Add(category.Name, category);
				}
			}
			if (categoriesList.Count > 0)
			{
				lines.Add(String.Empty);
				lines.Add(Jalnora.Packages.Comparer.UI.Resources.Messages.CategoriesSeparator);

				lines.AddRange(categoriesList.Keys);
			}

			return lines;
		}

		/// <summary>
		/// Lazily yields lines with null treated as empty. A trailing newline adds no empty line at
		/// the end: "a\nb\n" yields a and b.
		/// </summary>
		private static IEnumerable<string> GetLines (string str)
		{
			using (StringReader reader = new StringReader (str ?? "")) {
				while (reader.Peek () > -1) {
					yield return reader.ReadLine ();
				}
			}
		}
		#endregion

		#region Class attributes and structures
		/// <summary>
		/// Maps object type GUID to part type GUID to the ordered named view factories; Guid.Empty
		/// as the object key means the views apply to any object type.
		/// </summary>
		private readonly IDictionary<Guid, IDictionary<Guid, ICollection<KeyValuePair<string, GetComparerView>>>> m_ViewsByObjectPart = new Dictionary<Guid, IDictionary<Guid, ICollection<KeyValuePair<string, GetComparerView>>>>();

		/// <summary>
		/// Orders property keys by Value and then by Key, both with invariant culture comparison.
		/// </summary>
		private class SortedListWithDuplicates: IComparer<KeyValuePair<string, string>>
		{
			private readonly IComparer<string> m_Comparer = StringComparer.InvariantCulture;

			public int Compare(KeyValuePair<string, string> x, KeyValuePair<string, string> y)
			{
				var rc = m_Comparer.Compare(x.Value, y.Value);
				if (rc == 0) 
				{
					rc = m_Comparer.Compare(x.Key, y.Key);
				}
				return rc;
			}
		}

		/// <summary>
		/// Supplies a part frame icon that, when either side has default providers, combines the
		/// part icon with overlays showing whether each side is enabled as default.
		/// </summary>
		private class FrameIconProvider: IFrameIconProvider, IDisposable
		{
			private bool m_HasLDefault;
			private bool m_HasRDefault;
			private bool m_IsLDefault;
			private bool m_IsRDefault;

			private readonly Icon m_Icon;

			/// <summary>
			/// m_LIcon caches the composed icon. SwapSides moves it into m_RIcon, so the next Icon
			/// read rebuilds it with the swapped flags, and swapping back restores the cached one.
			/// </summary>
			private Icon m_LIcon;
			private Icon m_RIcon;

			public FrameIconProvider(bool hasLDefault, bool hasRDefault, bool isLDefault, bool isRDefault, Icon icon)
			{
				m_HasLDefault = hasLDefault;
				m_HasRDefault = hasRDefault;
				m_IsLDefault = isLDefault;
				m_IsRDefault = isRDefault;
				m_Icon = icon;
			}

			public void SwapSides()
			{
				var tmp = m_HasLDefault;
				m_HasLDefault = m_HasRDefault;
				m_HasRDefault = tmp;
				tmp = m_IsLDefault;
				m_IsLDefault = m_IsRDefault;
				m_IsRDefault = tmp;
				var tmpIcon = m_LIcon;
				m_LIcon = m_RIcon;
				m_RIcon = tmpIcon;
			}

			public Icon Icon
			{
				get
				{
					if (m_HasLDefault || m_HasRDefault)
					{
						if (m_LIcon == null)
						{
							// Composition on a 32 by 16 bitmap: the default image sits at x 16,
							// the left overlay at x 7, the right overlay at x 16, and the part
							// icon is drawn last at x 0 so it stays on top.
							using (Bitmap bmp = new Bitmap (32, 16))
							{
								using (Graphics g = Graphics.FromImage (bmp))
								{
									g.DrawIcon (Jalnora.Core.UI.Resources.Images.Default, new Rectangle (16, 0, 16, 16));
									if (m_HasLDefault)
									{
										// Each overlay shows the enabled image when that side is
										// default and the disabled image otherwise.
										Icon overlay = m_IsLDefault ? Jalnora.Core.UI.Resources.Images.DefaultEnabledOverlay : Jalnora.Core.UI.Resources.Images.DefaultDisabledOverlay;
										g.DrawIcon (overlay, new Rectangle (7, 0, 16, 16));
									}
									if (m_HasRDefault)
									{
										Icon overlay = m_IsRDefault ? Jalnora.Core.UI.Resources.Images.DefaultEnabledOverlay : Jalnora.Core.UI.Resources.Images.DefaultDisabledOverlay;
										g.DrawIcon (overlay, new Rectangle (16, 0, 16, 16));
									}
									g.DrawIcon (m_Icon, new Rectangle (0, 0, 16, 16));
								}
								m_LIcon = Jalnora.Common.Helpers.GDI.GdiHelper.ToIcon (bmp);
							}
						}
						return m_LIcon;
					}
					else
					{
						// Without default providers on either side the part icon is returned as
						// is, and nothing is composed or cached.
						return m_Icon;
					}
				}
			}

			/// <summary>
			/// Disposes only the composed icons; m_Icon came from the caller and is left alone.
			/// </summary>
			public void Dispose()
			{
				if (m_LIcon != null)
				{
					m_LIcon.Dispose();
					m_LIcon = null;
				}
				if (m_RIcon != null)
				{
					m_RIcon.Dispose();
					m_RIcon = null;
				}
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Matches nodes by Key at each level. Matched pairs are compared and then their children
		/// are compared recursively; unmatched nodes on either side are marked with their subtrees
		/// as orphans.
		/// </summary>
		public void CompareStructNodes (StructNodes leftNodes, StructNodes rightNodes)
		{
			StructNode rightNode;
			foreach (StructNode leftNode in leftNodes) {
				rightNode = rightNodes[leftNode.Key];
				if (rightNode != null) {
					// Node exists in both trees
					CompareStructNode (leftNode, rightNode);
					// Compare node's children
					CompareStructNodes (leftNode.Nodes, rightNode.Nodes);
				} else {
					// Node is orphan (doesn't exist in right tree)
					MarkOrphanNodes (leftNode, NodeType.LeftOnly);
				}
			}
			// A second pass over the right side finds keys that are missing on the left, since the
			// first loop only visits left nodes.
			foreach (StructNode rightOrphanNode in rightNodes) {
				if (leftNodes[rightOrphanNode.Key] == null) {
					// Node is orphan (doesn't exist in left tree)
					MarkOrphanNodes (rightOrphanNode, NodeType.RightOnly);
				}
			}
		}

		public IComparerPartFrame GetPartFrame (KBObjectPart leftPart, KBObjectPart rightPart, Func<IGxDocumentPart, IGxDocumentPart, bool> hasDifferences)
		{
			// Each part is wrapped in a new document so the overload below can work with document
			// parts.
			GxDocument leftDoc = new GxDocument (leftPart.KBObject);
			IGxDocumentPart leftGxDocPart = new GxDocumentPart (leftDoc, leftPart);
			GxDocument rightDoc = new GxDocument (rightPart.KBObject);
			IGxDocumentPart rightGxDocPart = new GxDocumentPart (rightDoc, rightPart);
			return GetPartFrame (leftGxDocPart, rightGxDocPart, hasDifferences);
		}

		public IComparerPartFrame GetPartFrame (IGxDocumentPart leftDoc, IGxDocumentPart rightDoc, Func<IGxDocumentPart, IGxDocumentPart, bool> hasDifferences)
		{
			// The frame name and icon come from both sides, while the views use the left part's
			// object type and part type to find factories.
			string pageName = ComparerPartFrame.PageName (leftDoc, rightDoc);
			IFrameIconProvider iconProvider = GetPartIcon (leftDoc, rightDoc);
			List<IComparerView> views = new List<IComparerView> (GetViews (leftDoc, rightDoc));
			// A single view gets a plain frame and several views get a composite frame. The
			// difference check is deferred through a closure over both documents.
			if (views.Count == 1)
				return new ComparerPartFrame (pageName, iconProvider, views[0], () => hasDifferences (leftDoc, rightDoc));
			else
				return new CompositePartFrame (pageName, iconProvider, views, () => hasDifferences (leftDoc, rightDoc));
		}

		public IComparerPartFrame GetPropertiesPartFrame (PropertiesObject left, PropertiesObject right, Func<PropertiesObject, PropertiesObject, bool> hasDifferences)
		{
			// Properties always use one source view built from GetProperties, with the general
			// properties name and image.
			return new ComparerPartFrame (Core.UI.Resources.General.MMProperties, Core.UI.Resources.Images.Properties, new SourceDiffView<PropertiesObject> (Core.UI.Resources.General.MMProperties, left, right,GetProperties), () => hasDifferences (left, right));
		}

		private static IFrameIconProvider GetPartIcon (IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			KBObjectPart leftPart = leftDoc.Part;
			KBObjectPart rightPart = rightDoc.Part;
			// A side has default behaviour when its Default has any providers; it only counts as
			// being default if it also has providers.
			bool isLDefaultDef = leftPart.Default.GetProviders ().Count > 0;
			bool isRDefaultDef = rightPart.Default.GetProviders ().Count > 0;
			return new FrameIconProvider (isLDefaultDef, isRDefaultDef, isLDefaultDef && leftPart.IsDefault, isRDefaultDef && rightPart.IsDefault, leftDoc.Icon);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Marks the node and then its descendants; the recursion stops at nodes whose Size is at
		/// most 1.
		/// </summary>
		private static void MarkOrphanNodes (StructNode orphanNode, NodeType orphanType)
		{
			orphanNode.NodeType = orphanType;
			if (orphanNode.Size <= 1)
				return;
			foreach (StructNode node in orphanNode.Nodes) {
				MarkOrphanNodes (node, orphanType);
			}
		}

		private static void CompareStructNode (StructNode leftNode, StructNode rightNode)
		{
			string[] leftData = leftNode.Data;
			string[] rightData = rightNode.Data;
			// Despite its name, this local becomes true when a difference is found and then maps
			// to NodeType.Different.
			bool equal = false;
			// Is there any data?
			if (leftData != null || rightData != null) {
				// Data should exist (or not) at both sides
				if (leftData == null || rightData == null) {
					// Data on one side only counts as a difference. When both sides are null, the
					// data check finds no difference.
					equal = true;
				} else {
					// Both sides have the same number of data items?
					if (leftData.Length == rightData.Length) {
						// Try to find a different data item
						for (int i = 0; i < leftData.Length && !equal; i++) {
							// The loop stops at the first mismatch. ["a","b"] against ["a","c"]
							// sets the flag at i = 1, so the nodes are marked Different.
							equal = leftData[i] != rightData[i];
						}
					} else {
						// Number of data items is different
						equal = true;
					}
				}
			}
			// Extended info is only compared when the data found no difference, so a difference in
			// data is never overruled by it.
			if (!equal) {
				// Extended info is relevant when there are no data
				// to find differences, otheriwise it could show changes not
				// really related to nodes' data.
				string leftValues = leftNode.ExtendedInfoString;
				string rightValues = rightNode.ExtendedInfoString;
				equal = (leftValues != rightValues);
			}
			NodeType compareResult = (equal ? NodeType.Different : NodeType.Equal);
			// Both nodes get the same result, so each tree shows the match state on its own side.
			leftNode.NodeType = compareResult;
			rightNode.NodeType = compareResult;
		}

		private IEnumerable<KeyValuePair<string, GetComparerView>> GetViewsFactory(Guid objType, Guid partType)
		{
			// Views specific to the object type are listed before the generic ones registered
			// under Guid.Empty.
			return GetViewsFactoryBasic(objType, partType).Concat(GetViewsFactoryBasic(Guid.Empty, partType));
		}

		private IEnumerable<KeyValuePair<string, GetComparerView>> GetViewsFactoryBasic(Guid objType, Guid partType)
		{
			IDictionary<Guid, ICollection<KeyValuePair<string, GetComparerView>>> viewsByPart;
			ICollection<KeyValuePair<string, GetComparerView>> views;

			// Yields nothing when either level of the registry has no entry, which lets GetViews
			// fall back to the default view.
			if (m_ViewsByObjectPart.TryGetValue(objType, out viewsByPart) && viewsByPart.TryGetValue(partType, out views))
			{
				foreach (KeyValuePair<string, GetComparerView> pair in views)
				{
					yield return pair;
				}
			}
		}
		#endregion

		#region Resources
		/// <summary>
		/// Colors come from the package configuration options.
		/// </summary>
		public IComparerColors ColorOptions
		{
			get { return ConfigurationOptions.Options; }
		}

		/// <summary>
		/// Both overloads pass straight to ComparatorManager; this one also takes a frame builder
		/// and the visibility of the top pane.
		/// </summary>
		public UserControl GetComparatorWindow (IComparerItem leftItem, IComparerItem rightItem, Func<IComparerItem, IComparerItem, ICollection<IComparerPartFrame>> getFrames, bool topPaneVisible)
		{
			return ComparatorManager.GetComparatorWindow (leftItem, rightItem, getFrames, topPaneVisible);
		}

		public UserControl GetComparatorWindow (IComparerItem leftItem, IComparerItem rightItem)
		{
			return ComparatorManager.GetComparatorWindow (leftItem, rightItem);
		}
		#endregion
	}
}
