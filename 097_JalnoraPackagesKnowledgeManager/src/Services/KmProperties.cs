/*
 * Translates control property names and values for object-type codes with HTML, FORM and RPT
 * prefixes, using static lookup tables that the static constructor fills once. TryGetPropertyName
 * and GetPropertyName rename properties and fall back to the original name when no mapping exists.
 * GetPropertyValue normalizes a value given its object type and name: registered boolean
 * properties become True or False, and sizes, fonts, control types, languages and colors are
 * rewritten. GetPropertyValue keeps the last SdtCMBind in a static field, so converting a
 * SdtColMember changes later FieldSpecifier results until ResetSDTLevel clears it.
 * ConvertPropertyValues and MustExcludeProperty work on whole property tables and exclusion lists
 * keyed the same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnora.Packages.KnowledgeManager.Conversion;
using CaldaTro.Common.Resolvers;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	/// <summary>
	/// All members are static, so the tables and the remembered SdtCMBind are shared by every
	/// caller for the life of the process.
	/// </summary>
	public class KmProperties
	{
		/// <summary>
		/// Maps each incoming property name to its replacement name, per object type. This field is
		/// created in InitializeNameMapping, not lazily, so AddNameMapping and the lookups depend
		/// on the static constructor having run that method. A value may be null (see SdtCMBind),
		/// and TryGetPropertyName still reports that as a hit.
		/// </summary>
		private static IDictionary<string, IDictionary<string, string>> m_NameMapping;
		/// <summary>
		/// Second-choice table, read only by the three-argument GetPropertyName when formClass is
		/// "Text". For example, FORMATT Foreground becomes ForeColorText there and ForeColor
		/// otherwise.
		/// </summary>
		private static IDictionary<string, IDictionary<string, string>> m_NameTextMapping;
		/// <summary>
		/// For each object type, lists the property names whose values GetBooleanValue rewrites to
		/// True or False. Keys and names compare case-sensitively, so "visible" and "Visible" are
		/// different entries.
		/// </summary>
		private static IDictionary<string, IList<string>> m_BooleanProperties;
		private static IDictionary<string, IList<string>> m_ExcludeProperties;
		/// <summary>
		/// Created on first access, so InitializeWebControls and InitializeWinControls can fill it
		/// before InitializeNameMapping has run.
		/// </summary>
		private static IDictionary<string, IList<string>> BooleanProperties
		{
			get
			{
				if (m_BooleanProperties == null)
				{
					m_BooleanProperties = new Dictionary<string, IList<string>>();
				}
				return m_BooleanProperties;
			}
		}
		/// <summary>
		/// Created on first access and filled from InitializeNameMapping; MustExcludeProperty reads
		/// it.
		/// </summary>
		private static IDictionary<string, IList<string>> ExcludeProperties
		{
			get
			{
				if (m_ExcludeProperties == null)
				{
					m_ExcludeProperties = new Dictionary<string, IList<string>>();
				}
				return m_ExcludeProperties;
			}
		}
		/// <summary>
		/// Adds oldName -&gt; newName under objtype and creates the inner table on first use. If
		/// oldName is already registered for that type, the call is ignored, so the first
		/// registration wins.
		/// </summary>
		private static void AddNameMapping(string objtype, string oldName, string newName)
		{
			if (!m_NameMapping.ContainsKey(objtype))
			{
				m_NameMapping.Add(objtype, new Dictionary<string, string>());
			}
			if (!m_NameMapping[objtype].ContainsKey(oldName))
			{
				m_NameMapping[objtype].Add(oldName, newName);
			}
		}
		/// <summary>
		/// Uses the same first-wins rule as AddNameMapping, but for the table used only with the
		/// Text form class.
		/// </summary>
		private static void AddNameTextMapping(string objtype, string oldName, string newName)
		{
			if (!m_NameTextMapping.ContainsKey(objtype))
			{
				m_NameTextMapping.Add(objtype, new Dictionary<string, string>());
			}
			if (!m_NameTextMapping[objtype].ContainsKey(oldName))
			{
				m_NameTextMapping[objtype].Add(oldName, newName);
			}
		}
		/// <summary>
		/// Registers name as a boolean property of objtype. Duplicates are skipped, so each list
		/// holds a name at most once.
		/// </summary>
		private static void AddBooleanProperty(string objtype, string name)
		{
			if (!BooleanProperties.ContainsKey(objtype))
			{
				BooleanProperties.Add(objtype, new List<string>());
			}
			if (!BooleanProperties[objtype].Contains(name))
			{
				BooleanProperties[objtype].Add(name);
			}
		}
		/// <summary>
		/// Registers a property to exclude for objtype; duplicates are skipped.
		/// </summary>
		private static void AddExcludeProperty(string objtype, string name)
		{
			if (!ExcludeProperties.ContainsKey(objtype))
			{
				ExcludeProperties.Add(objtype, new List<string>());
			}
			if (!ExcludeProperties[objtype].Contains(name))
			{
				ExcludeProperties[objtype].Add(name);
			}
		}
		/// <summary>
		/// Builds both name tables from scratch and then registers the exclusions. The tables are
		/// assigned before the first AddNameMapping call because that method dereferences them
		/// directly. A second call would replace the name tables but keep the lazily created
		/// exclusion lists, where repeated names are skipped.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This function has to configure all properties.")]
		private static void InitializeNameMapping()
		{
			m_NameMapping = new Dictionary<string, IDictionary<string, string>>();
			m_NameTextMapping = new Dictionary<string, IDictionary<string, string>>();
			AddNameMapping("HTMLSPAN", "class", "Class");
			AddNameMapping("HTMLATT", "Width", "GxWidth");
			AddNameMapping("HTMLATT", "Height", "GxHeight");
			AddNameMapping("HTMLSFL", "SdtVarBind", "SdtColMember");
			// SdtCMBind maps to null. TryGetPropertyName returns true with a null name, and
			// GetPropertyName returns null rather than "SdtCMBind". GetPropertyValue still reads
			// the raw SdtCMBind key from its table when it converts SdtColMember.
			AddNameMapping("HTMLSFL", "SdtCMBind", null);
			AddNameMapping("HTMLSFLCOL", "ColSdtMember", "FieldSpecifier");
			AddNameMapping("FORMATT", "CtrlName", "Name");
			AddNameMapping("FORMATT", "left", "Left");
			AddNameMapping("FORMATT", "top", "Top");
			AddNameMapping("FORMATT", "Brush", "Fill");
			AddNameMapping("FORMATT", "OutStyle", "BorderStyle");
			AddNameMapping("FORMATT", "Foreground", "ForeColor");
			AddNameMapping("FORMATT", "Background", "BackColor");
			// Text mappings are tried first only when formClass is "Text". Foreground and
			// Background also have the plain mappings above, which apply for any other formClass.
			AddNameTextMapping("FORMATT", "Foreground", "ForeColorText");
			AddNameTextMapping("FORMATT", "Background", "BackColorText");
			// Two source names can share one target: Id and AttriId both become AttID, and
			// GxCondition and Conditions both become ControlWhere.
			AddNameMapping("FORMATT", "Id", "AttID");
			AddNameMapping("FORMATT", "AttriId", "AttID");
			AddNameMapping("FORMATT", "GxCondition", "ControlWhere");
			AddNameMapping("FORMATT", "HasEmptyItem", "AddEmptyItem");
			// Identity entries such as EmptyItemText return the same name, but they still make
			// TryGetPropertyName return true.
			AddNameMapping("FORMATT", "EmptyItemText", "EmptyItemText");
			AddNameMapping("FORMATT", "CaseSensitive", "CaseSensitive");
			AddNameMapping("FORMATT", "IsPassword", "IsPassword");
			AddNameMapping("FORMATT", "Row", "RowIndex");
			AddNameMapping("FORMATT", "Col", "ColIndex");
			AddNameMapping("FORMATT", "Dimension", "AttNumDim");
			AddNameMapping("FORMATT", "CodeAttri", "ControlItemValues");
			AddNameMapping("FORMATT", "DescAttri", "ControlItemDescription");
			AddNameMapping("FORMATT", "Sort", "ControlSortDescription");
			AddNameMapping("FORMATT", "Conditions", "ControlWhere");
			AddNameMapping("FORMATT", "Instantiated", "ControlRestrictedBy");
			AddNameMapping("FORMATT", "SDTMember", "FieldSpecifier");
			AddNameMapping("FORMBTN", "CtrlName", "Name");
			AddNameMapping("FORMBTN", "left", "Left");
			AddNameMapping("FORMBTN", "top", "Top");
			AddNameMapping("FORMBTN", "Brush", "Fill");
			AddNameMapping("FORMBTN", "Foreground", "ForeColor");
			AddNameMapping("FORMIMG", "CtrlName", "Name");
			AddNameMapping("FORMIMG", "left", "Left");
			AddNameMapping("FORMIMG", "top", "Top");
			AddNameMapping("FORMIMG", "MantainAspect", "LockAspectRatio");
			AddNameMapping("FORMLINE", "CtrlName", "Name");
			AddNameMapping("FORMLINE", "left", "Left");
			AddNameMapping("FORMLINE", "top", "Top");
			AddNameMapping("FORMLINE", "Foreground", "ForeColor");
			AddNameTextMapping("FORMLINE", "Foreground", "ForeColorText");
			AddNameMapping("FORMRECT", "CtrlName", "Name");
			AddNameMapping("FORMRECT", "left", "Left");
			AddNameMapping("FORMRECT", "top", "Top");
			AddNameMapping("FORMRECT", "OutStyle", "BorderStyle");
			AddNameMapping("FORMRECT", "Foreground", "ForeColor");
			AddNameMapping("FORMRECT", "Background", "BackColor");
			AddNameTextMapping("FORMRECT", "Foreground", "ForeColorText");
			AddNameMapping("FORMSFC", "CtrlName", "Name");
			AddNameMapping("FORMSFC", "left", "Left");
			AddNameMapping("FORMSFC", "top", "Top");
			// For FORMSFC the plain mapping already gives the ...Text names, and no text-form
			// entries exist for this type, so formClass does not change these results.
			AddNameMapping("FORMSFC", "Foreground", "LinesForeColorText");
			AddNameMapping("FORMSFC", "Background", "LinesBackColorText");
			// A key may contain a dot. The whole string must match, so "Title.Foreground" is found
			// only when passed exactly.
			AddNameMapping("FORMSFC", "Title.Foreground", "TitleForeColorText");
			AddNameMapping("FORMSFC", "Title.Background", "TitleBackColorText");
			AddNameMapping("FORMSFC", "Id", "AttID");
			AddNameMapping("FORMSFC", "AttriId", "AttID");
			AddNameMapping("FORMSFC", "GxCondition", "ControlWhere");
			AddNameMapping("FORMSFC", "HasEmptyItem", "AddEmptyItem");
			AddNameMapping("FORMSFC", "EmptyItemText", "EmptyItemText");
			AddNameMapping("FORMSFC", "CaseSensitive", "CaseSensitive");
			AddNameMapping("FORMSFC", "IsPassword", "IsPassword");
			AddNameMapping("FORMSFC", "AttriForeColor", "ForeColor");
			AddNameMapping("FORMSFC", "TitleForeColor", "ColTitleColor");
			AddNameMapping("FORMSFC", "SuggestType", "EditAutocomplete");
			AddNameMapping("FORMSFC", "Row", "RowIndex");
			AddNameMapping("FORMSFC", "Col", "ColIndex");
			AddNameMapping("FORMSFC", "Title", "ColTitleExpression");
			AddNameMapping("FORMSFC", "Type", "ControlType");
			AddNameMapping("FORMSFC", "CodeAttri", "ControlItemValues");
			AddNameMapping("FORMSFC", "DescAttri", "ControlItemDescription");
			AddNameMapping("FORMSFC", "Sort", "ControlSortDescription");
			AddNameMapping("FORMSFC", "Conditions", "ControlWhere");
			AddNameMapping("FORMSFC", "Instantiated", "ControlRestrictedBy");
			AddNameMapping("FORMSFC", "SDTMember", "FieldSpecifier");
			AddNameMapping("FORMSFL", "CtrlName", "Name");
			AddNameMapping("FORMSFL", "left", "Left");
			AddNameMapping("FORMSFL", "top", "Top");
			AddNameMapping("FORMSFL", "Brush", "Fill");
			AddNameMapping("FORMSFL", "OutStyle", "BorderStyle");
			AddNameMapping("FORMSFL", "Foreground", "ForeColor");
			AddNameMapping("FORMSFL", "Background", "BackColor");
			// When formClass is "Text", FORMSFL Foreground becomes LinesColor, not a ...Text name.
			AddNameTextMapping("FORMSFL", "Foreground", "LinesColor");
			AddNameTextMapping("FORMSFL", "Background", "LinesBackColorText");
			AddNameMapping("FORMSFL", "GxCondOrder", "PROP_SFL_GRID_ORDER");
			AddNameMapping("FORMSFL", "GxCondition", "ControlWhere");
			AddNameMapping("FORMSFL", "Att_Font", "LinesFont");
			AddNameMapping("FORMSFL", "Tit_Font", "TitleFont");
			AddNameMapping("FORMSFL", "HorzScroll", "HorizontalScroll");
			AddNameMapping("FORMSFL", "SDTVar", "SdtColMember");
			AddNameMapping("FORMTABCTRL", "CtrlName", "Name");
			AddNameMapping("FORMTABCTRL", "left", "Left");
			AddNameMapping("FORMTABCTRL", "top", "Top");
			AddNameMapping("FORMTABPAGE", "CtrlName", "Name");
			AddNameMapping("FORMTABPAGE", "Title", "CaptionExpression");
			AddNameMapping("FORMTEXT", "CtrlName", "Name");
			AddNameMapping("FORMTEXT", "left", "Left");
			AddNameMapping("FORMTEXT", "top", "Top");
			AddNameMapping("FORMTEXT", "OutStyle", "BorderStyle");
			AddNameMapping("FORMTEXT", "Foreground", "ForeColor");
			AddNameMapping("FORMTEXT", "Background", "BackColor");
			AddNameTextMapping("FORMTEXT", "Foreground", "ForeColorText");
			AddNameTextMapping("FORMTEXT", "Background", "BackColorText");
			AddNameMapping("FORMTEXT", "Source", "CaptionExpression");
			AddNameMapping("FORMWND", "CtrlName", "Name");
			AddNameMapping("FORMWND", "left", "Left");
			AddNameMapping("FORMWND", "top", "Top");
			AddNameMapping("FORMWND", "Brush", "Fill");
			AddNameMapping("FORMWND", "Foreground", "ForeColor");
			AddNameMapping("FORMWND", "Background", "BackColor");
			AddNameMapping("FORMWND", "OffsetX", "IdOffsetX");
			AddNameMapping("FORMWND", "OffsetY", "IdOffsetY");
			// Exclusions use the incoming spellings (lowercase left and top, Brush, OutStyle), the
			// same as the mapping keys above, and MustExcludeProperty matches them
			// case-sensitively.
			AddExcludeProperty("FORMTEXT", "Text");
			AddExcludeProperty("FORMTEXT", "TextMode");
			AddExcludeProperty("FORMATT", "TextMode");
			AddExcludeProperty("FORMRECT", "TextMode");
			AddExcludeProperty("FORMLINE", "Shape");
			AddExcludeProperty("FORMLINE", "OutStyle");
			AddExcludeProperty("FORMLINE", "Brush");
			AddExcludeProperty("FORMLINE", "TextMode");
			AddExcludeProperty("FORMSFL", "GxOrder");
			AddExcludeProperty("FORMSFL", "TextMode");
			AddExcludeProperty("FORMSFL", "Pen");
			AddExcludeProperty("FORMSFC", "DefaultType");
			AddExcludeProperty("FORMWND", "FixedSize");
			AddExcludeProperty("FORMWND", "TextMode");
			AddExcludeProperty("FORMTABCTRL", "TabId");
			AddExcludeProperty("FORMTABPAGE", "TabId");
			// Tab pages exclude every position and size field (left, top, right, bottom, Data* and
			// GSGrid*). Unlike other FORM types, FORMTABPAGE has no left or top mapping above.
			AddExcludeProperty("FORMTABPAGE", "left");
			AddExcludeProperty("FORMTABPAGE", "top");
			AddExcludeProperty("FORMTABPAGE", "right");
			AddExcludeProperty("FORMTABPAGE", "bottom");
			AddExcludeProperty("FORMTABPAGE", "DataLeft");
			AddExcludeProperty("FORMTABPAGE", "DataRight");
			AddExcludeProperty("FORMTABPAGE", "DataBottom");
			AddExcludeProperty("FORMTABPAGE", "DataTop");
			AddExcludeProperty("FORMTABPAGE", "GSGridWidth");
			AddExcludeProperty("FORMTABPAGE", "GSGridHeight");
		}
		/// <summary>
		/// Runs once, before the class is first used, after the initializers of OldFontFormat and
		/// s_LastSdtCMBind. The boolean lists are filled through the lazy getter.
		/// InitializeNameMapping creates its own tables, so it does not depend on the two earlier
		/// calls.
		/// </summary>
		static KmProperties()
		{
			InitializeWebControls();
			InitializeWinControls();
			InitializeNameMapping();
		}
		/// <summary>
		/// Returns true with the mapped name only when both arguments are non-null and registered;
		/// the lookup is case-sensitive. For example, ("FORMBTN", "left") gives "Left", while
		/// ("FORMBTN", "Left") returns false with mappedName null. A true result can still carry a
		/// null name, as for HTMLSFL SdtCMBind.
		/// </summary>
		public static bool TryGetPropertyName(string objtype, string name, out string mappedName)
		{
			if ((objtype != null) && (name != null) && (m_NameMapping.ContainsKey(objtype)) && (m_NameMapping[objtype].ContainsKey(name)))
			{
				mappedName = m_NameMapping[objtype][name];
				return true;
			}
			mappedName = null;
			return false;
		}
		/// <summary>
		/// When formClass is exactly "Text" (an ordinal, case-sensitive match), the text-form table
		/// is tried first. A miss, or any other formClass including null, falls through to the
		/// plain mapping. For example, FORMTEXT Background gives BackColorText for "Text" and
		/// BackColor otherwise.
		/// </summary>
		public static string GetPropertyName(string objtype, string name, string formClass)
		{
			if (("Text".Equals(formClass)) && (objtype != null) && (name != null) && (m_NameTextMapping.ContainsKey(objtype)) && (m_NameTextMapping[objtype].ContainsKey(name)))
			{
				return m_NameTextMapping[objtype][name];
			}
			return GetPropertyName(objtype, name);
		}
		/// <summary>
		/// Unknown names pass through unchanged, so callers always get a usable name except for
		/// entries mapped to null.
		/// </summary>
		public static string GetPropertyName(string objtype, string name)
		{
			string propertyName;
			if (TryGetPropertyName(objtype, name, out propertyName))
			{
				return propertyName;
			}
			return name;
		}
		/// <summary>
		/// Returns true after setting convertedValue when the type and name form a registered
		/// boolean; otherwise returns false and leaves convertedValue alone. Only "0", "false" and
		/// "N" (the last two compared case-insensitively) give "False". Every other value,
		/// including "", "no" and null, gives "True". objtype must not be null, because the
		/// dictionary rejects null keys; GetPropertyValue checks this before calling.
		/// </summary>
		private static bool GetBooleanValue(string objtype, string name, string value, ref string convertedValue)
		{
			if (BooleanProperties.ContainsKey(objtype) && BooleanProperties[objtype].Contains(name))
			{
				if (value == "0" || String.Compare(value, "false", true) == 0 || String.Compare(value, "N", true) == 0)
				{
					convertedValue = false.ToString();
				}
				else
				{
					convertedValue = true.ToString();
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Clears the remembered SdtCMBind, so later FieldSpecifier values are not prefixed until
		/// another SdtColMember is converted.
		/// </summary>
		internal static void ResetSDTLevel()
		{
			s_LastSdtCMBind = String.Empty;
		}

		private static Regex OldFontFormat = new Regex(@"^[^,]+,[0-9]+,?([BIU]{1,3})?$", RegexOptions.IgnoreCase);
		/// <summary>
		/// Holds the SdtCMBind stored by the latest SdtColMember conversion. It is shared across
		/// all calls, so FieldSpecifier results depend on the order of earlier conversions.
		/// </summary>
		private static string s_LastSdtCMBind = String.Empty;
		/// <summary>
		/// Returns the value unchanged when objtype or name is null or when no rule applies. A
		/// boolean registration takes priority; otherwise the first matching branch below decides
		/// and the later branches are skipped. tbl is read only in the SdtColMember case and may be
		/// null.
		/// </summary>
		public static string GetPropertyValue(Hashtable tbl, string objtype, string name, string value)
		{
			string convertedValue = value;
			if ((objtype != null) && (name != null) && !GetBooleanValue(objtype, name, value, ref convertedValue))
			{
				// For HTMLATT width and height, a plain integer gets a px suffix, so "120" becomes
				// "120px". Anything int.TryParse rejects, such as "50%", is kept.
				if (objtype.Equals("HTMLATT") && (name.Equals("GxWidth") || name.Equals("GxHeight")))
				{
					int numeric = 0;
					if (int.TryParse(value, out numeric))
					{
						convertedValue = numeric + "px";
					}
				}
				else if (name.Equals("SdtColMember"))
				{
					// Any object type reaches this branch when the name is SdtColMember. The
					// SdtCMBind entry from tbl replaces the shared field before the value is
					// built; a null tbl or a missing key stores an empty string.
					s_LastSdtCMBind = ((tbl != null) && (tbl.ContainsKey("SdtCMBind"))) ? tbl["SdtCMBind"].ToString() : String.Empty;
					if (!String.IsNullOrEmpty(s_LastSdtCMBind))
					{
						// For example, value "Orders" with SdtCMBind "Item" gives "Orders.Item".
						convertedValue = value + '.' + s_LastSdtCMBind;
					}
					else
					{
						convertedValue = value;
					}
				}
				else if (name.Equals("FieldSpecifier"))
				{
					// Prefixes the bind remembered from the last SdtColMember conversion. With
					// "Item" stored, "Name" becomes "Item.Name"; with nothing stored the value is
					// kept.
					if (s_LastSdtCMBind.Length > 0)
					{
						convertedValue = s_LastSdtCMBind + '.' + value;
					}
				}
				else if (name.Equals("Font") || name.Equals("TitleFont") || name.Equals("LinesFont") || name.Equals("ColTitleFont") || name.Equals("ColLinesFont"))
				{
					// Font values that do not match the old pattern are returned unchanged.
					if (OldFontFormat.IsMatch(value))
					{
						int pos = 0;
						// The pattern guarantees a comma after a non-empty name, so nextPos is
						// positive and Substring(0, nextPos) takes the font name.
						int nextPos = value.IndexOf(',');
						string fontName = value.Substring(pos, nextPos);
						pos = nextPos + 1;
						nextPos = value.IndexOf(',', pos);
						// No second comma means there is no style part, so the size runs to the
						// end of the string.
						if (nextPos < 0)
						{
							nextPos = value.Length;
						}
						// For "Arial,10,BI", the name is "Arial", the size is "10" (indices 6 to
						// 7), and pos then points at index 9, where the styles start.
						string fontSize = value.Substring(pos, nextPos - pos);
						pos = nextPos + 1;
						string fontStyle = null;
						// Style letters are searched only after the size. Each letter found adds
						// its word with a comma separator, always in the order Bold, Italic,
						// Underline, whatever order the letters appear in.
						if (pos < value.Length)
						{
							if (value.IndexOf('B', pos) > 0)
							{
								fontStyle = "Bold";
							}
							if (value.IndexOf('I', pos) > 0)
							{
								if (fontStyle != null)
								{
									fontStyle += ',';
								}
								fontStyle += "Italic";
							}
							if (value.IndexOf('U', pos) > 0)
							{
								if (fontStyle != null)
								{
									fontStyle += ',';
								}
								fontStyle += "Underline";
							}
						}
						// For example, "Arial,10,BI" becomes "Arial, 10pt, style=Bold,Italic" and
						// "Arial,10" becomes "Arial, 10pt".
						convertedValue = string.Format("{0}, {1}pt", fontName, fontSize);
						if (fontStyle != null)
						{
							convertedValue += string.Format(", style={0}", fontStyle);
						}
					}
				}
				else if (objtype == "FORMATT" || objtype == "FORMSFC")
				{
					// This branch is chosen by object type alone, so FORMATT and FORMSFC values
					// that reach it never get to the ParentLanguage or color branches. Names not
					// handled inside keep their value.
					if (name == "EmptyAsNull" && value == "Compatible")
					{
						convertedValue = "Compatibility";
					}
					else if (name == "ControlType")
					{
						// Short control-type codes are spelled out in full; unlisted codes are
						// kept as they are.
						if (value == "Check")
						{
							convertedValue = "Check Box";
						}
						else if (value == "Combo")
						{
							convertedValue = "Combo Box";
						}
						else if (value == "ListBox")
						{
							convertedValue = "List Box";
						}
						else if (value == "Radio")
						{
							convertedValue = "Radio Button";
						}
						else if (value == "DynamicCombo")
						{
							convertedValue = "Dynamic Combo Box";
						}
						else if (value == "DynamicListBox")
						{
							convertedValue = "Dynamic List Box";
						}
					}
				}
				else if (name == "ParentLanguage")
				{
					// Lowercases and trims the value, then restores the capital in "english" when
					// the result ends with "nglish". " ENGLISH " becomes "English" and "American
					// English" becomes "american English"; other languages stay lowercase.
					string parentLanguage = value.ToLower().Trim();
					if (parentLanguage.EndsWith("nglish"))
					{
						parentLanguage = parentLanguage.Replace("english", "English");
					}
					convertedValue = parentLanguage;
				}
				else if (name == "BorderColor" || name == "BackColor" || name == "ForeColor" || name == "AllBackColor" ||
					name == "LinesBackColor" || name == "LinesBackColor2" || name == "TitleBackColor" ||
					name == "SelectionColor" || name == "HoverColor" || name == "TitleColor" ||
					name == "ColLinesColor" || name == "ColTitleColor")
				{
					// Only the listed color property names are passed to
					// PropertiesConverter.MapColorPropertyValue.
					convertedValue = PropertiesConverter.MapColorPropertyValue(value);
				}
			}
			return convertedValue;
		}
		/// <summary>
		/// Maximum length of the ControlName that ConvertPropertyValues writes.
		/// </summary>
		private const int CTRL_MAX_NAME_LEN = 30;
		/// <summary>
		/// Changes the table in place and touches only HTMLATT and HTMLSFLCOL. If FieldSpecifier is
		/// present and ControlName is not, a name is derived from the field. ControlName is written
		/// only when that name is longer than 30 characters, and then it is cut to its first 30; a
		/// 34-character name loses its last 4. Shorter names add no entry, and an existing
		/// ControlName is never overwritten.
		/// </summary>
		public static void ConvertPropertyValues(string type, Hashtable props)
		{
			if (type.Equals("HTMLATT") || type.Equals("HTMLSFLCOL"))
			{
				if (props.ContainsKey("FieldSpecifier") && !props.ContainsKey("ControlName"))
				{
					object objValue = props["FieldSpecifier"];
					if (objValue != null)
					{
						string val = OBJ_CTRL_NAME_DefaultResolver.GetControlNameFromField(objValue.ToString());
						if (val.Length > CTRL_MAX_NAME_LEN)
						{
							props["ControlName"] = val.Substring(0, CTRL_MAX_NAME_LEN);
						}
					}
				}
			}
		}
		/// <summary>
		/// Case-sensitive lookup; objtype must not be null. A type with no exclusion list excludes
		/// nothing.
		/// </summary>
		public static bool MustExcludeProperty(string objtype, string propName)
		{
			return ExcludeProperties.ContainsKey(objtype) && ExcludeProperties[objtype].Contains(propName);
		}
		/// <summary>
		/// Registers boolean properties for HTML and report object types. Names are stored exactly
		/// as written, so callers must pass the same case; HTMLATT uses lowercase "enabled" and
		/// "visible".
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Inicialization is complex i think this metric is not aplicable in this case.")]
		private static void InitializeWebControls()
		{
			AddBooleanProperty("HTMLATT", "idIsSDControl");
			AddBooleanProperty("HTMLATT", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLATT", "PROP_EXT_BASE_ATT_COLLECTION");
			AddBooleanProperty("HTMLATT", "isVariable");
			AddBooleanProperty("HTMLATT", "isAttribute");
			AddBooleanProperty("HTMLATT", "IsEnumerated");
			AddBooleanProperty("HTMLATT", "IsUserControl");
			AddBooleanProperty("HTMLATT", "IsUserControlWithFixedValues");
			AddBooleanProperty("HTMLATT", "IsUserControlWithDynamicValues");
			AddBooleanProperty("HTMLATT", "IsUserControlWithCustomValues");
			AddBooleanProperty("HTMLATT", "ControlSortDescription");
			AddBooleanProperty("HTMLATT", "CaseSensitive");
			AddBooleanProperty("HTMLATT", "AddEmptyItem");
			AddBooleanProperty("HTMLATT", "AutoCorrection");
			AddBooleanProperty("HTMLATT", "NotifyContextChange");
			AddBooleanProperty("HTMLATT", "ReadOnly");
			AddBooleanProperty("HTMLATT", "Autocomplete");
			AddBooleanProperty("HTMLATT", "IsPassword");
			AddBooleanProperty("HTMLATT", "AutoResize");
			AddBooleanProperty("HTMLATT", "IsMultiline");
			AddBooleanProperty("HTMLATT", "Fill");
			AddBooleanProperty("HTMLATT", "USE_DATEPICKER");
			AddBooleanProperty("HTMLATT", "FLAT_DATEPICKER");
			AddBooleanProperty("HTMLATT", "visible");
			AddBooleanProperty("HTMLATT", "enabled");
			AddBooleanProperty("HTMLATT", "AttCollection");
			AddBooleanProperty("HTMLATT", "AttEditNameProtected");
			AddBooleanProperty("HTMLATT", "IsStandardVariable");
			AddBooleanProperty("HTMLATT", "idIsAutoDefinedVariable");
			AddBooleanProperty("HTMLATT", "AttEditDisableArrays");
			AddBooleanProperty("HTMLATT", "AttEditNewVariable");
			AddBooleanProperty("HTMLATT", "AttEditDontAssign");
			AddBooleanProperty("HTMLATT", "BackStyle");
			AddBooleanProperty("HTMLATT", "ReturnOnClick");

			AddBooleanProperty("HTMLBODY", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLBODY", "noWrap");

			AddBooleanProperty("HTMLBTN", "idIsSDControl");
			AddBooleanProperty("HTMLBTN", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLBTN", "visible");
			AddBooleanProperty("HTMLBTN", "enabled");

			AddBooleanProperty("HTMLCONTHOLDER", "idIsSDControl");
			AddBooleanProperty("HTMLCONTHOLDER", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLDIV", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLDIV", "visible");

			AddBooleanProperty("HTMLEMBPAGE", "idIsSDControl");
			AddBooleanProperty("HTMLEMBPAGE", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLEMBPAGE", "visible");

			AddBooleanProperty("HTMLERRVW", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLERRVW", "Fill");

			AddBooleanProperty("HTMLFIELDSET", "idIsSDControl");
			AddBooleanProperty("HTMLFIELDSET", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLIMG", "idIsSDControl");
			AddBooleanProperty("HTMLIMG", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLIMG", "visible");
			AddBooleanProperty("HTMLIMG", "enabled");
			AddBooleanProperty("HTMLIMG", "ReturnOnClick");

			AddBooleanProperty("HTMLLINK", "idIsSDControl");
			AddBooleanProperty("HTMLLINK", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLSFL", "idIsSDControl");
			AddBooleanProperty("HTMLSFL", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLSFL", "AutoResize");
			AddBooleanProperty("HTMLSFL", "BackStyle");
			AddBooleanProperty("HTMLSFL", "visible");
			AddBooleanProperty("HTMLSFL", "Sortable");
			AddBooleanProperty("HTMLSFL", "AllowDrop");
			AddBooleanProperty("HTMLSFL", "AllowDrag");
			AddBooleanProperty("HTMLSFL", "NotifyContextChange");
			AddBooleanProperty("HTMLSFL", "AllowCollapsing");
			AddBooleanProperty("HTMLSFL", "Collapsed");
			AddBooleanProperty("HTMLSFL", "AllowSelection");
			AddBooleanProperty("HTMLSFL", "AllowHover");

			AddBooleanProperty("HTMLSFLCOL", "idIsSDControl");
			AddBooleanProperty("HTMLSFLCOL", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLSFLCOL", "IsEnumerated");
			AddBooleanProperty("HTMLSFLCOL", "PROP_EXT_BASE_ATT_COLLECTION");
			AddBooleanProperty("HTMLSFLCOL", "isVariable");
			AddBooleanProperty("HTMLSFLCOL", "isAttribute");
			AddBooleanProperty("HTMLSFLCOL", "IsUserControl");
			AddBooleanProperty("HTMLSFLCOL", "IsUserControlWithFixedValues");
			AddBooleanProperty("HTMLSFLCOL", "IsUserControlWithDynamicValues");
			AddBooleanProperty("HTMLSFLCOL", "IsUserControlWithCustomValues");
			AddBooleanProperty("HTMLSFLCOL", "ControlSortDescription");
			AddBooleanProperty("HTMLSFLCOL", "CaseSensitive");
			AddBooleanProperty("HTMLSFLCOL", "AddEmptyItem");
			AddBooleanProperty("HTMLSFLCOL", "AutoCorrection");
			AddBooleanProperty("HTMLSFLCOL", "NotifyContextChange");
			AddBooleanProperty("HTMLSFLCOL", "ColReadOnly");
			AddBooleanProperty("HTMLSFLCOL", "Autocomplete");
			AddBooleanProperty("HTMLSFLCOL", "IsPassword");
			AddBooleanProperty("HTMLSFLCOL", "ColAutoResize");
			AddBooleanProperty("HTMLSFLCOL", "ColVisible");
			AddBooleanProperty("HTMLSFLCOL", "USE_DATEPICKER");
			AddBooleanProperty("HTMLSFLCOL", "FLAT_DATEPICKER");
			AddBooleanProperty("HTMLSFLCOL", "enabled");
			AddBooleanProperty("HTMLSFLCOL", "ReturnOnClick");
			AddBooleanProperty("HTMLSFLCOL", "Fill");
			AddBooleanProperty("HTMLSFLCOL", "AttCollection");
			AddBooleanProperty("HTMLSFLCOL", "AttEditNameProtected");
			AddBooleanProperty("HTMLSFLCOL", "IsStandardVariable");
			AddBooleanProperty("HTMLSFLCOL", "idIsAutoDefinedVariable");
			AddBooleanProperty("HTMLSFLCOL", "AttEditDisableArrays");
			AddBooleanProperty("HTMLSFLCOL", "AttEditNewVariable");
			AddBooleanProperty("HTMLSFLCOL", "AttEditDontAssign");
			AddBooleanProperty("HTMLSFLCOL", "TitleBackStyle");
			AddBooleanProperty("HTMLSFLCOL", "BackStyle");

			AddBooleanProperty("HTMLSFLFS", "idIsSDControl");
			AddBooleanProperty("HTMLSFLFS", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLSFLFS", "AllowDrop");
			AddBooleanProperty("HTMLSFLFS", "AllowDrag");
			AddBooleanProperty("HTMLSFLFS", "NotifyContextChange");
			AddBooleanProperty("HTMLSFLFS", "AllowCollapsing");
			AddBooleanProperty("HTMLSFLFS", "Collapsed");
			AddBooleanProperty("HTMLSFLFS", "visible");

			AddBooleanProperty("HTMLSPAN", "idIsSDControl");
			AddBooleanProperty("HTMLSPAN", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLSPAN", "Fill");
			AddBooleanProperty("HTMLSPAN", "visible");
			AddBooleanProperty("HTMLSPAN", "enabled");
			AddBooleanProperty("HTMLSPAN", "ReturnOnClick");

			AddBooleanProperty("HTMLTBL", "idIsSDControl");
			AddBooleanProperty("HTMLTBL", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLTBL", "visible");

			AddBooleanProperty("HTMLTBLCELL", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLTBLCOL", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLTBLRCELL", "idIsSDControl");
			AddBooleanProperty("HTMLTBLRCELL", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLTBLRCELL", "visible");

			AddBooleanProperty("HTMLTBLROW", "IsAbstractLayoutControl");

			AddBooleanProperty("HTMLWEBCOMP", "idIsSDControl");
			AddBooleanProperty("HTMLWEBCOMP", "IsAbstractLayoutControl");
			AddBooleanProperty("HTMLWEBCOMP", "visible");

			// Report types share RPT_-prefixed flags such as RPT_VISIBLE and RPT_TEXT_MODE.
			AddBooleanProperty("RPT_ATT", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_ATT", "RPT_VISIBLE");
			AddBooleanProperty("RPT_ATT", "PROP_EXT_BASE_ATT_COLLECTION");
			AddBooleanProperty("RPT_ATT", "isVariable");
			AddBooleanProperty("RPT_ATT", "isAttribute");
			AddBooleanProperty("RPT_ATT", "IsEnumerated");
			AddBooleanProperty("RPT_ATT", "AttCollection");
			AddBooleanProperty("RPT_ATT", "AttEditNameProtected");
			AddBooleanProperty("RPT_ATT", "IsStandardVariable");
			AddBooleanProperty("RPT_ATT", "idIsAutoDefinedVariable");
			AddBooleanProperty("RPT_ATT", "AttEditDisableArrays");
			AddBooleanProperty("RPT_ATT", "AttEditNewVariable");
			AddBooleanProperty("RPT_ATT", "AttEditDontAssign");
			AddBooleanProperty("RPT_ATT", "RPT_WORDWRAP");

			AddBooleanProperty("RPT_GENERIC", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_GENERIC", "RPT_VISIBLE");
			AddBooleanProperty("RPT_GENERIC", "RPT_WORDWRAP");

			AddBooleanProperty("RPT_IMG", "RPT_VISIBLE");

			AddBooleanProperty("RPT_LABEL", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_LABEL", "RPT_VISIBLE");
			AddBooleanProperty("RPT_LABEL", "RPT_WORDWRAP");

			AddBooleanProperty("RPT_LAYOUT", "RPT_TEXT_MODE");

			AddBooleanProperty("RPT_LINE", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_LINE", "RPT_VISIBLE");

			AddBooleanProperty("RPT_PRINTB", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_PRINTB", "RPT_VISIBLE");

			AddBooleanProperty("RPT_RECT", "RPT_TEXT_MODE");
			AddBooleanProperty("RPT_RECT", "RPT_VISIBLE");
		}
		/// <summary>
		/// Registers boolean properties for FORM object types. Here Enabled is capitalized while
		/// visible is not, and GetBooleanValue matches both exactly.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Inicialization is complex i think this metric is not aplicable in this case.")]
		private static void InitializeWinControls()
		{
			AddBooleanProperty("FORMATT", "isVariable");
			AddBooleanProperty("FORMATT", "isAttribute");
			AddBooleanProperty("FORMATT", "AttEditNameProtected");
			AddBooleanProperty("FORMATT", "IsStandardVariable");
			AddBooleanProperty("FORMATT", "idIsAutoDefinedVariable");
			AddBooleanProperty("FORMATT", "AttEditDisableArrays");
			AddBooleanProperty("FORMATT", "AttEditNewVariable");
			AddBooleanProperty("FORMATT", "AttEditDontAssign");
			AddBooleanProperty("FORMATT", "idIsSDControl");
			AddBooleanProperty("FORMATT", "PROP_EXT_BASE_ATT_COLLECTION");
			AddBooleanProperty("FORMATT", "IsUserControl");
			AddBooleanProperty("FORMATT", "IsUserControlWithFixedValues");
			AddBooleanProperty("FORMATT", "IsUserControlWithDynamicValues");
			AddBooleanProperty("FORMATT", "IsUserControlWithCustomValues");
			AddBooleanProperty("FORMATT", "ControlSortDescription");
			AddBooleanProperty("FORMATT", "CaseSensitive");
			AddBooleanProperty("FORMATT", "AddEmptyItem");
			AddBooleanProperty("FORMATT", "AutoCorrection");
			AddBooleanProperty("FORMATT", "ReadOnly");
			AddBooleanProperty("FORMATT", "IsPassword");
			AddBooleanProperty("FORMATT", "Enabled");
			AddBooleanProperty("FORMATT", "visible");
			AddBooleanProperty("FORMATT", "Fill");
			AddBooleanProperty("FORMATT", "FontBold");
			AddBooleanProperty("FORMATT", "FontItalic");
			AddBooleanProperty("FORMATT", "FontUnderline");
			AddBooleanProperty("FORMATT", "FontStrikethru");
			AddBooleanProperty("FORMATT", "AutoResize");
			AddBooleanProperty("FORMATT", "FromDefault");
			AddBooleanProperty("FORMATT", "FromStyle");

			AddBooleanProperty("FORMBTN", "Default");
			AddBooleanProperty("FORMBTN", "Enabled");
			AddBooleanProperty("FORMBTN", "visible");
			AddBooleanProperty("FORMBTN", "Fill");
			AddBooleanProperty("FORMBTN", "FontBold");
			AddBooleanProperty("FORMBTN", "FontItalic");
			AddBooleanProperty("FORMBTN", "FontUnderline");
			AddBooleanProperty("FORMBTN", "FontStrikethru");
			AddBooleanProperty("FORMBTN", "AutoResize");
			AddBooleanProperty("FORMBTN", "FromDefault");
			AddBooleanProperty("FORMBTN", "FromStyle");

			AddBooleanProperty("FORMGRP", "Enabled");
			AddBooleanProperty("FORMGRP", "visible");
			AddBooleanProperty("FORMGRP", "FontBold");
			AddBooleanProperty("FORMGRP", "FontItalic");
			AddBooleanProperty("FORMGRP", "FontUnderline");
			AddBooleanProperty("FORMGRP", "FontStrikethru");

			// LockAspectRatio is the name that FORMIMG MantainAspect maps to, so the boolean rule
			// applies only when GetPropertyValue receives the mapped name.
			AddBooleanProperty("FORMIMG", "LockAspectRatio");
			AddBooleanProperty("FORMIMG", "Stretch");
			AddBooleanProperty("FORMIMG", "visible");
			AddBooleanProperty("FORMIMG", "AutoResize");
			AddBooleanProperty("FORMIMG", "FromDefault");
			AddBooleanProperty("FORMIMG", "FromStyle");

			AddBooleanProperty("FORMLINE", "Enabled");
			AddBooleanProperty("FORMLINE", "visible");
			AddBooleanProperty("FORMLINE", "FromDefault");
			AddBooleanProperty("FORMLINE", "FromStyle");

			AddBooleanProperty("FORMRECT", "Enabled");
			AddBooleanProperty("FORMRECT", "visible");
			AddBooleanProperty("FORMRECT", "FromDefault");
			AddBooleanProperty("FORMRECT", "FromStyle");

			AddBooleanProperty("FORMSFC", "isVariable");
			AddBooleanProperty("FORMSFC", "isAttribute");
			AddBooleanProperty("FORMSFC", "AttEditNameProtected");
			AddBooleanProperty("FORMSFC", "IsStandardVariable");
			AddBooleanProperty("FORMSFC", "idIsAutoDefinedVariable");
			AddBooleanProperty("FORMSFC", "AttEditDisableArrays");
			AddBooleanProperty("FORMSFC", "AttEditNewVariable");
			AddBooleanProperty("FORMSFC", "AttEditDontAssign");
			AddBooleanProperty("FORMSFC", "idIsSDControl");
			AddBooleanProperty("FORMSFC", "PROP_EXT_BASE_ATT_COLLECTION");
			AddBooleanProperty("FORMSFC", "IsUserControl");
			AddBooleanProperty("FORMSFC", "IsUserControlWithFixedValues");
			AddBooleanProperty("FORMSFC", "IsUserControlWithDynamicValues");
			AddBooleanProperty("FORMSFC", "IsUserControlWithCustomValues");
			AddBooleanProperty("FORMSFC", "ControlSortDescription");
			AddBooleanProperty("FORMSFC", "CaseSensitive");
			AddBooleanProperty("FORMSFC", "AddEmptyItem");
			AddBooleanProperty("FORMSFC", "AutoCorrection");
			AddBooleanProperty("FORMSFC", "IsPassword");
			AddBooleanProperty("FORMSFC", "Enabled");
			AddBooleanProperty("FORMSFC", "visible");
			AddBooleanProperty("FORMSFC", "AutoResize");
			AddBooleanProperty("FORMSFC", "FontBold");
			AddBooleanProperty("FORMSFC", "FontItalic");
			AddBooleanProperty("FORMSFC", "FontUnderline");
			AddBooleanProperty("FORMSFC", "FontStrikethru");

			AddBooleanProperty("FORMSFL", "LineSelector");
			AddBooleanProperty("FORMSFL", "Redraw");
			AddBooleanProperty("FORMSFL", "Enabled");
			AddBooleanProperty("FORMSFL", "visible");
			AddBooleanProperty("FORMSFL", "AutoResize");
			// HorizontalScroll is the mapped form of FORMSFL HorzScroll; as with LockAspectRatio,
			// only the mapped spelling matches.
			AddBooleanProperty("FORMSFL", "HorizontalScroll");
			AddBooleanProperty("FORMSFL", "Fill");
			AddBooleanProperty("FORMSFL", "FontBold");
			AddBooleanProperty("FORMSFL", "FontItalic");
			AddBooleanProperty("FORMSFL", "FontUnderline");
			AddBooleanProperty("FORMSFL", "FontStrikethru");
			AddBooleanProperty("FORMSFL", "FromDefault");
			AddBooleanProperty("FORMSFL", "FromStyle");

			AddBooleanProperty("FORMTABCTRL", "HideTabs");
			AddBooleanProperty("FORMTABCTRL", "Enabled");
			AddBooleanProperty("FORMTABCTRL", "visible");
			AddBooleanProperty("FORMTABCTRL", "FontBold");
			AddBooleanProperty("FORMTABCTRL", "FontItalic");
			AddBooleanProperty("FORMTABCTRL", "FontUnderline");
			AddBooleanProperty("FORMTABCTRL", "FontStrikethru");
			AddBooleanProperty("FORMTABCTRL", "FromDefault");
			AddBooleanProperty("FORMTABCTRL", "FromStyle");

			AddBooleanProperty("FORMTABPAGE", "Enabled");
			AddBooleanProperty("FORMTABPAGE", "visible");
			AddBooleanProperty("FORMTABPAGE", "FontBold");
			AddBooleanProperty("FORMTABPAGE", "FontItalic");
			AddBooleanProperty("FORMTABPAGE", "FontUnderline");
			AddBooleanProperty("FORMTABPAGE", "FontStrikethru");
			AddBooleanProperty("FORMTABPAGE", "FromDefault");
			AddBooleanProperty("FORMTABPAGE", "FromStyle");

			AddBooleanProperty("FORMTBL", "Enabled");
			AddBooleanProperty("FORMTBL", "visible");
			AddBooleanProperty("FORMTBL", "FontBold");
			AddBooleanProperty("FORMTBL", "FontItalic");
			AddBooleanProperty("FORMTBL", "FontUnderline");
			AddBooleanProperty("FORMTBL", "FontStrikethru");

			AddBooleanProperty("FORMTEXT", "Enabled");
			AddBooleanProperty("FORMTEXT", "visible");
			AddBooleanProperty("FORMTEXT", "Wrap");
			AddBooleanProperty("FORMTEXT", "FontBold");
			AddBooleanProperty("FORMTEXT", "FontItalic");
			AddBooleanProperty("FORMTEXT", "FontUnderline");
			AddBooleanProperty("FORMTEXT", "FontStrikethru");
			AddBooleanProperty("FORMTEXT", "AutoResize");
			// Both AutoResize and Autosize are listed because matching is exact and each spelling
			// is handled separately.
			AddBooleanProperty("FORMTEXT", "Autosize");
			AddBooleanProperty("FORMTEXT", "FromDefault");
			AddBooleanProperty("FORMTEXT", "FromStyle");

			AddBooleanProperty("FORMWND", "Enabled");
			AddBooleanProperty("FORMWND", "visible");
			AddBooleanProperty("FORMWND", "Fill");
			AddBooleanProperty("FORMWND", "FromDefault");
			AddBooleanProperty("FORMWND", "FromStyle");
		}
	}
}
