/*
 * Converts three kinds of legacy form definitions, read through XPath navigators, into newer
 * formats. Web forms become an HTML string in which every control is an empty SPAN whose gxControl
 * and gxProp attributes carry the converted properties. Print layouts become XML Properties and
 * Bands elements. Window forms become nested Document, Form and Canvas XML elements. WebTransform
 * repairs tag nesting as it walks the nodes and renders controls through GetProperties, GetValue
 * and WriteProperties. LayoutTransform resets static id and name state and then converts each
 * print block, so two layout conversions must not run at the same time; WinTransform descends
 * recursively from canvases to items to their properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.WebForm;
using static CaldaTro.Common.Properties;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Packages.KnowledgeManager.Services;
using FormType = CaldaTro.Common.Parts.Form.FormType;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
	/// <summary>
	/// Has only static members. The web and window paths keep no state between calls apart from
	/// lazily built lookup tables, while the print path uses the static sets and counter declared
	/// in the PRN region.
	/// </summary>
	internal class FormConverter
	{
		#region WEB

		/// <summary>
		/// Paper size written when the source names a custom size, and also when the right indent
		/// is large enough to be read as a wrapped negative number.
		/// </summary>
		private const String PAPER_SIZE_CUSTOM = "Custom";

		/// <summary>
		/// Maps a property name to an array indexed by the stored integer value; GetValue swaps a
		/// numeric value for the entry at that index. A null entry turns that index into a null
		/// value.
		/// </summary>
		private static IDictionary<String, String[]> s_PropertyIntToStringMap;
		/// <summary>
		/// Maps the HTML attribute names height and width to control property names. It is created
		/// on first use in GetProperties and then reused.
		/// </summary>
		private static IDictionary<String, String> inTagPropMap;
		
		/// <summary>
		/// Built on first access and kept for the life of the process; nothing guards the first
		/// build against concurrent callers.
		/// </summary>
		private static IDictionary<String, String[]> PropertyIntToStringMap
		{
			get
			{
				if (s_PropertyIntToStringMap == null)
				{
					s_PropertyIntToStringMap = new Dictionary<String, String[]>();
					// Index order matters because the source stores the position. For example "2"
					// and "10" both become "Edit", and "5" becomes null.
					s_PropertyIntToStringMap["ControlType"] =
						new String[] { "Combo Box", "Radio Button", "Edit", "Check Box",
							"Dynamic Combo Box", null, "List Box", "Dynamic List Box", "Combo Box",
							"Radio Button", "Edit", "Check Box", "Dynamic Combo Box" };
					s_PropertyIntToStringMap["InputType"] =
						new String[] { "Values", "Descriptions" };
					s_PropertyIntToStringMap["EditAutocomplete"] =
						new String[] { "No", "OnRequest", "Incremental" };
					s_PropertyIntToStringMap["FilterOperator"] =
						new String[] { "Begins with", "Contains" };
					s_PropertyIntToStringMap["PROP_BLOB_DISPLAY"] =
						new String[] { "Inline", "Link" };
					s_PropertyIntToStringMap["ControlDirection"] =
						new String[] { "Horizontal", "Vertical" };
					s_PropertyIntToStringMap["GxFormat"] =
						new String[] { "Text", "HTML", "Raw HTML", "Text with meaningful spaces" };
					s_PropertyIntToStringMap["Alignment"] =
						new String[] { "Left", "Center", "Right" };
					s_PropertyIntToStringMap["BorderStyle"] =
						new String[] { "None", "Single", "3D" };
					s_PropertyIntToStringMap["BackColorStyle"] =
						new String[] { "None", "Uniform",
							"Header", "Report"};
					s_PropertyIntToStringMap["PagingStyle"] =
						new String[] { "None", "Buttons", "Images", "Page numbers" };
					s_PropertyIntToStringMap["PagingControlsPosition"] =
						new String[] { "Bottom", "Top", "Both" };
					s_PropertyIntToStringMap["Type"] =
						new String[] { "Text", "Image", "Image & Text" };
					// Index 0 maps to null, so a stored "0" yields a null value.
					s_PropertyIntToStringMap["DisplayMode"] =
						new String[] { null, "Bullet List", "List" };
				}
				return s_PropertyIntToStringMap;
			}
		}

		/// <summary>
		/// Returns true in every case; malformed nesting is repaired and reported as a single
		/// warning, not as a failure. Whatever builder the caller passed in is replaced with a new
		/// one.
		/// </summary>
		public static Boolean WebTransform(XPathNodeIterator old, XpzConverter.ConverterContext ctxt, ref StringBuilder convertedForm)
		{
			// Indentation starts empty and grows by two spaces for each tag whose type is "open".
			String sIndent = String.Empty;

			bool formWellFormed = true;

			convertedForm = new StringBuilder();
			WriteHtml(old, convertedForm, sIndent, ctxt, ref formWellFormed);

			if (!formWellFormed)
			{
				CommonServices.Output.AddWarningLine(Messages.XHtmlWellFormed);
			}

			return true;
		}

		/// <summary>
		/// Writes one output line per sibling node of the iterator. The tags stack holds the names
		/// of open elements so nesting can be repaired. ignoreList holds the names of tags this
		/// method has already closed on its own, so their later explicit close tags from the source
		/// are swallowed. Each call, including the recursive one for a free subfile, starts with a
		/// fresh stack and list, while formWellFormed is shared through the ref.
		/// </summary>
		private static void WriteHtml(XPathNodeIterator old, StringBuilder sHtml, String sIndent, XpzConverter.ConverterContext ctxt, ref bool formWellFormed)
		{
			Stack<String> tags = new Stack<String>();
			List<String> ignoreList = new List<string>();

			while (old.MoveNext())
			{
				XPathNavigator nav = old.Current;

				// Plain tags and images go through the same open, close and attribute handling.
				if (nav.Name.Equals("HTMLTag") || nav.Name.Equals("HTMLImage"))
				{
					string tagName = XPathNavHelper.ReadStr(nav, "Name");

					// These tags are not written as HTML; their attributes are read as grid
					// properties by the HtmlFreeSubfile branch below.
					if (tagName.EndsWith("SF_FREESTYLE"))
					{
						continue;
					}

					// A comment is neither pushed nor checked against the stack, so it never takes
					// part in nesting repair.
					bool isComment = tagName == "!--";
					String type = XPathNavHelper.ReadStr(nav, "Type");
					if (type.Equals("close"))
					{
                        // Removing every slash gives the name used on the stack, so "/TD" is
                        // matched against an open "TD".
                        string prevTag = tagName.Replace("/", String.Empty);
						string closeTags;
						// A false result drops the close tag entirely. That happens when this
						// method already emitted the tag during an earlier repair, or when no
						// matching tag is open.
						if (CloseMismatchTagsBeforeThisTag(prevTag, tags, ignoreList, out closeTags, ref formWellFormed, ref sIndent))
						{
							sHtml.Append(closeTags);

							// Outdents one level for the tag just closed. The length guard keeps
							// Remove from being called with a negative start when the indent is
							// shorter than two characters.
							if (sIndent.Length > 1)
							{
								sIndent = sIndent.Remove(sIndent.Length - 2, 2);
							}
							// After this P is popped another P is still open, so the source close
							// tag is not written. The continue also skips the trailing newline.
							if ((prevTag == "P") && tags.Contains("P"))
							{
								formWellFormed = false;
								continue;
							}
						}
						else
						{
							continue;
						}
					}
					else if (!isComment)
					{
						string closeTags;
						// Before anything is opened, void tags left on top of the stack are
						// discarded, and a P being opened closes a P that is directly open.
						CloseMissingTagsBeforeThisTag(tagName, tags, out closeTags, ref formWellFormed, ref sIndent);
						sHtml.Append(closeTags);

						// Evaluated after the call above, which has already popped any top-level
						// P. It is therefore true only when an outer P lies below other tags. For
						// example, with SPAN on top of P, a new P leaves that P in place and the
						// new tag is not written.
						bool needsClosingTag = ((tagName == "P") && tags.Contains("P"));

						// Pushed even when it is not written, so its later close tag still finds a
						// match on the stack.
						tags.Push(tagName);

						if (needsClosingTag)
						{
							formWellFormed = false;
							continue;
						}
					}

					sHtml.Append(sIndent);
					// Only "open" tags indent their contents. Close tags and other types are
					// written at the current level.
					if (type.Equals("open"))
					{
						sIndent += "  ";
					}

					sHtml.Append("<");
					sHtml.Append(tagName);
					// WriteInTag adds no separators of its own, so the spaces between the tag name
					// and its attributes come from whitespace text nodes in the source.
					WriteInTag(nav, sHtml, isComment);
					sHtml.Append(">");
				}
				else if (nav.Name.Equals("HTMLControl"))
				{
					// The control id type chooses the gxControl name in RenderControl; for
					// example, HTMLATT becomes Edit.
					string sChildId = XPathNavHelper.ReadStr(nav, "ControlIdType");
					sHtml.Append(sIndent);
					sHtml.Append(RenderControl(sIndent, sChildId, GetProperties(nav, ctxt)));
				}
				else if (nav.Name.Equals("HTMLText"))
				{
					// Text is copied exactly as stored, without indentation or escaping.
					sHtml.Append(nav.Value);
				}
				else if (nav.Name.Equals("HTMLSpan"))
				{
					sHtml.Append(sIndent);

					// Spans take their properties only from the attributes inside the tag, not
					// from Property children as other controls do.
					Hashtable[] properties = GetPropInTagAttris(nav, ctxt);

					// Span captions arrive entity-escaped, so "&amp;" is turned back into "&"
					// before rendering to avoid double escaping.
					string caption = properties[0]["Caption"] as string;
					if ((caption != null) && caption.Contains("&amp;"))
					{
						caption = caption.Replace("&amp;", "&");
						properties[0]["Caption"] = caption;
					}

					sHtml.Append(RenderControl(sIndent, "HTMLSPAN", properties));
				}
				else if (nav.Name.Equals("HtmlFreeSubfile"))
				{
					// A free subfile becomes a TABLE. Its gxProp comes from the attributes of the
					// nested SF_FREESTYLE tag, and its children are written recursively one level
					// deeper.
					sHtml.Append(sIndent);
					sHtml.Append("<");
					sHtml.Append("TABLE");
					WriteInTag(nav, sHtml, false);

					// Selects the attribute nodes of the SF_FREESTYLE tag inside the subfile. The
					// recursive WriteHtml call below skips that tag itself.
					XPathNodeIterator options = nav.Select("InText_HTMLBlock/HTMLTag[Name='SF_FREESTYLE']/InTag_HTMLBlock/*");
					StringBuilder subfileProps = new StringBuilder();
					while (options.MoveNext())
					{
						if (options.Current.Name.Equals("HTMLAttriValue"))
						{
							String sFilter = XPathNavHelper.ReadStr(options.Current, "Attribute");
							// The order is taken from the GxCondOrder node further down, not from
							// this attribute.
							if (sFilter == "GxOrder")
							{
								// do nothing
							}
							else if (sFilter == "GxConditions")
							{
								GxControlHelper.AddProperty(subfileProps, "ControlWhere",
									SourceConverter.ConvertYiSourceToRocha(XPathNavHelper.ReadStr(options.Current, "Source"),
									ParserType.EXPRESSION, ctxt));
							}
							else
							{
								string sNewValue = XPathNavHelper.ReadStr(options.Current, "Value");
								// Every double quote is removed, including any inside the value,
								// not only the enclosing pair.
								sNewValue = sNewValue.Replace("\"", "");
								if (sFilter == "SdtColMember")
								{
									// The comma list becomes a dotted path, with a numeric first
									// item swapped for its variable name. For example,
									// "-3,Item,Name" with Variables[-3] = "Sdt" becomes
									// "&Sdt.Item.Name". Empty segments are dropped, so "a,,b"
									// becomes "a.b".
									String[] memberName = sNewValue.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
									int varId;
									if ((memberName.Length > 0) && int.TryParse(memberName[0], out varId))
									{
										if (ctxt.Variables.ContainsKey(varId))
										{
											memberName[0] = "&" + ctxt.Variables[varId];
										}
									}

									sNewValue = String.Join(".", memberName);
								}
								else if (sFilter == "AllBackColor" ||
									sFilter == "TitleBackColor" ||
									sFilter == "LinesBackColor" ||
									sFilter == "LinesBackColor2" ||
									sFilter == "BorderColor")
								{
									// Color values are rewritten into the new color notation; all
									// other attributes keep their unquoted text.
									sNewValue = PropertiesConverter.MapColorPropertyValue(sNewValue);
								}

								GxControlHelper.AddProperty(subfileProps, sFilter, sNewValue);
							}
						}
					}

					XPathNavigator navSelectNode = nav.SelectSingleNode("GxCondOrder");
					if (navSelectNode != null)
					{
						GxControlHelper.AddProperty(subfileProps, "ControlOrder",
							SourceConverter.ConvertYiSourceToRocha(navSelectNode.Value, ParserType.ORDER, ctxt));
					}
					// The gxProp attribute is written only when at least one property was
					// collected.
					if (subfileProps.Length > 0)
					{
						sHtml.AppendFormat(" gxProp=\"{0}\"", subfileProps);

					}

					sHtml.Append(">\n");
					// The children get a fresh tag stack, so a tag inside the table can never
					// close a tag that was opened outside it.
					WriteHtml(nav.Select("InText_HTMLBlock/*"), sHtml, sIndent + "  ", ctxt, ref formWellFormed);
					sHtml.Append(sIndent);
					sHtml.Append("</");
					sHtml.Append("TABLE");
					sHtml.Append(">");
				}
				else
				{
					// An unrecognised node is kept in the output between <<<<< and >>>>> markers,
					// and an error line is reported; the conversion carries on with the next node.
					sHtml.Append(sIndent);
					sHtml.Append("<<<<<");
					sHtml.Append(nav.Value);
					sHtml.Append(">>>>>");
					CommonServices.Output.AddErrorLine(Messages.FormatHTMLInvalidTagName(nav.Name));
				}
				// Every branch ends its node with a newline except the ones that continue early.
				sHtml.Append("\n");
			}
		}

		/// <summary>
		/// These elements have no close tag, so they are popped silently and never written as
		/// closing tags.
		/// </summary>
		private static bool IsNonClosedTag(String name)
		{
			return (name == "IMG" || name == "BR" || name == "HR");
		}

		private static bool CloseMismatchTagsBeforeThisTag(String closingTag, Stack<String> tags, List<String> ignoreList, out string html, ref bool formWellFormed, ref string sIndent)
		{
			html = string.Empty;

			// Each swallowed close tag uses up one entry, and Remove deletes only the first
			// occurrence, so duplicate names are matched one by one.
			if (ignoreList.Contains(closingTag))
			{
				ignoreList.Remove(closingTag);
				return false;
			}

			// A close tag with no open match is skipped and the form is marked as not well formed.
			if ((tags.Count == 0) || (!tags.Contains(closingTag)))
			{
				formWellFormed = false;
				return false;
			}

			if (tags.Peek().Equals(closingTag))
			{
				tags.Pop();
				return true;
			}

			var unclosedTags = new List<string>();
			var sb = new StringBuilder();
			while (!tags.Peek().Equals(closingTag))
			{
				// The indent shrinks once for every tag popped here. The caller removes one
				// further level for the matched tag itself.
				if (sIndent.Length > 1)
				{
					sIndent = sIndent.Remove(sIndent.Length - 2, 2);
				}

				var unclosedTag = tags.Pop();
				// Void tags are discarded without output and are not added to the ignore list,
				// because no close tag for them is expected later.
				if (!IsNonClosedTag(unclosedTag))
				{
					unclosedTags.Add(unclosedTag);

					sb.Append(sIndent);
					sb.AppendFormat("</{0}>", unclosedTag);
					sb.Append("\n");
				}
			}

			if (unclosedTags.Count > 0)
			{
				ignoreList.AddRange(unclosedTags);

				formWellFormed = false;
			}

			// The matched tag is popped here; the caller writes its close tag.
			tags.Pop();  // This one is also closed.

			html = sb.ToString();
			return true;
		}

		/// <summary>
		/// Looks only at the top of the stack, popping void tags and any P closed by a new P, and
		/// stops at the first other tag. Consecutive Ps are all closed; for example, two open Ps
		/// followed by a new P produce two "&lt;/P&gt;" lines.
		/// </summary>
		private static void CloseMissingTagsBeforeThisTag(String openingTag, Stack<String> tags, out string html, ref bool formWellFormed, ref string sIndent)
		{
			html = string.Empty;

			while (tags.Count > 0)
			{
				if (IsNonClosedTag(tags.Peek()))
				{
					if (sIndent.Length > 1)
					{
						sIndent = sIndent.Remove(sIndent.Length - 2, 2);
					}

					tags.Pop();
					continue;
				}
				else if ((openingTag == "P") && tags.Peek().Equals("P"))
				{
					if (sIndent.Length > 1)
					{
						sIndent = sIndent.Remove(sIndent.Length - 2, 2);
					}

					tags.Pop();
					html = html + sIndent + "</P>\n";
					formWellFormed = false;
					continue;
				}

				break;
			}
		}

		/// <summary>
		/// Appends the attributes of a tag, read from its InTag block. Attribute name and value
		/// pairs are copied as name=value with their quotes kept, while loose text is allowed only
		/// in comments, for nowrap and noshade (in any case) and for whitespace. Any other loose
		/// text is dropped with a warning.
		/// </summary>
		private static void WriteInTag(XPathNavigator nav, StringBuilder sHtml, bool isComment)
		{
			XPathNodeIterator attributes = nav.Select("InTag_HTMLBlock/*");
			while (attributes.MoveNext())
			{
				if (attributes.Current.Name.Equals("HTMLText"))
				{
					String sNewValue = XPathNavHelper.ReadStr(attributes.Current, "Source");
					if (sNewValue != null)
					{
						if (isComment || string.Compare(sNewValue, "nowrap", true) == 0 ||
							string.Compare(sNewValue, "noshade", true) == 0 ||
							(string.IsNullOrWhiteSpace(sNewValue)))
						{
							sHtml.Append(sNewValue);
							continue;
						}
					}

					CommonServices.Output.AddWarningLine(Messages.FormatConversionInvalidHTMLAttribute(sNewValue));
				}
				else if (attributes.Current.Name.Equals("HTMLAttriValue"))
				{
					string sFilter = XPathNavHelper.ReadStr(attributes.Current, "Attribute");
					string sValue = XPathNavHelper.ReadStr(attributes.Current, "Value");

					// Only a caption that is wrapped in double quotes is re-escaped. For example,
					// "A<B" becomes "A&lt;B" between the same quotes. Every other value is written
					// as stored.
					if (string.Compare(sFilter, "caption", true) == 0 &&
						!string.IsNullOrEmpty(sValue) &&
						sValue.StartsWith("\"") && sValue.EndsWith("\""))
					{
						sValue = sValue.Substring(1, sValue.Length - 2);
						sValue = string.Format("\"{0}\"", System.Security.SecurityElement.Escape(sValue));
					}

					sHtml.AppendFormat("{0}={1}", sFilter, sValue);
				}
			}
		}

		/// <summary>
		/// Builds one empty SPAN for a control. gxProp holds props[0], and each later level i is
		/// written as gxProp.i on its own indented line, using the child property names of the
		/// control type. The KmProperties reset runs once per control, after all of its levels are
		/// written.
		/// </summary>
		private static String RenderControl(String sIndent, String controlType, Hashtable[] props)
		{
			StringBuilder sHtml = new StringBuilder();
			sHtml.Append("<SPAN gxControl=\"");
			sHtml.Append(MapGxControlName(controlType));
			sHtml.Append("\"");

			WriteProperties(props[0], controlType, " gxProp", sHtml);

			string childName = GetGxControlChildName(controlType);
			// The level number is added after this prefix, so the second element is written as
			// gxProp.1.
			string openGxPropChild = "\n" + sIndent + "      gxProp.";

			for (int i = 1; i < props.Length; i++)
			{
				WriteProperties(props[i], childName, openGxPropChild + i, sHtml);
			}

			KmProperties.ResetSDTLevel();
			sHtml.Append(">");

			sHtml.Append("</SPAN>");
			return sHtml.ToString();
		}

		/// <summary>
		/// Builds the property levels of a control: index 0 holds the control's own Property nodes
		/// plus values taken from the tag attributes, the order and the condition. Index i holds
		/// the i-th ChildProperties node. CurrentPosition is 1-based after MoveNext, so the
		/// children fill indexes 1 to n of an array of size n + 1.
		/// </summary>
		private static Hashtable[] GetProperties(XPathNavigator nav, XpzConverter.ConverterContext ctxt)
		{
			XPathNodeIterator children = nav.Select("ChildProperties");
			Hashtable[] props = new Hashtable[children.Count + 1];
			props[0] = GetLevelProperties(nav, ctxt);

			if (inTagPropMap == null)
			{
				inTagPropMap = new Dictionary<String, String>();
				inTagPropMap["height"] = "GxHeight";
				inTagPropMap["width"] = "GxWidth";
			}
			Hashtable[] inTagAttris = GetPropInTagAttris(nav, ctxt);
			foreach (KeyValuePair<String, String> pair in inTagPropMap)
			{
				// A tag attribute is copied only when neither the Gx-prefixed name nor its
				// unprefixed form already exists; Substring(2) strips the "Gx". For example,
				// width="100" with no Width property adds GxWidth = 100.
				if (inTagAttris[0].ContainsKey(pair.Key) && !props[0].ContainsKey(pair.Value) && !props[0].ContainsKey(pair.Value.Substring(2)))
				{
					props[0].Add(pair.Value, inTagAttris[0][pair.Key]);
				}
			}

			XPathNavigator navSelectNode = nav.SelectSingleNode("GxCondOrder");
			if (navSelectNode != null)
			{
				// Hashtable.Add throws if a Property node has already supplied ControlOrder or
				// ControlWhere.
				props[0].Add("ControlOrder",
					SourceConverter.ConvertYiSourceToRocha(navSelectNode.Value,
					ParserType.ORDER, ctxt));
			}

			navSelectNode = nav.SelectSingleNode("GxCondition");
			if (navSelectNode != null)
			{
				props[0].Add("ControlWhere", SourceConverter.ConvertYiSourceToRocha(navSelectNode.Value,
					ParserType.EXPRESSION, ctxt));
			}

			while (children.MoveNext())
			{
				props[children.CurrentPosition] = GetLevelProperties(children.Current, ctxt);
			}

			return props;
		}

		/// <summary>
		/// Returns a one-element array so the result can go to RenderControl in the same shape as
		/// GetProperties output.
		/// </summary>
		private static Hashtable[] GetPropInTagAttris(XPathNavigator nav, XpzConverter.ConverterContext ctxt)
		{
			Hashtable[] props = new Hashtable[1];
			props[0] = new Hashtable();

			XPathNodeIterator attriValues = nav.Select("InTag_HTMLBlock/HTMLAttriValue");
			while (attriValues.MoveNext())
			{
				String sName = XPathNavHelper.ReadStr(attriValues.Current, "Attribute");
				String sValue = XPathNavHelper.ReadStr(attriValues.Current, "Value");
				// Values quoted with either single or double quotes are unquoted. Only captions
				// get "&quot;" restored, and only when they were quoted.
				if ((sValue.StartsWith("\"") && sValue.EndsWith("\"")) ||
					(sValue.StartsWith("'") && sValue.EndsWith("'")))
				{
					sValue = sValue.Substring(1, sValue.Length - 2);
					if (string.Compare(sName, "Caption", true) == 0)
					{
						sValue = sValue.Replace("&quot;", "\"");
					}
				}

				// A tag that repeats an attribute name makes Add throw, because Hashtable keys
				// must be unique.
				props[0].Add(sName, GetValue(sName, sValue, ctxt));
			}

			// Any control with a value list is also marked with EnumCompatibility set to true;
			// GetLevelProperties does the same.
			if (props[0].ContainsKey("ControlValues"))
			{
				props[0].Add("EnumCompatibility", "true");
			}

			return props;
		}

		#region String mappings

		/// <summary>
		/// Maps the known HTML control codes to control type names. When no code matches and the
		/// value is still GxControlType.Unknown, the code is returned unchanged.
		/// </summary>
		private static string MapGxControlName(string old)
		{
			GxControlType newGxControlType = new GxControlType();
			if (old.Equals("HTMLATT"))
			{
				newGxControlType = GxControlType.Edit;
			}
			else if (old.Equals("HTMLBTN"))
			{
				newGxControlType = GxControlType.Button;
			}
			else if (old.Equals("HTMLSFL"))
			{
				newGxControlType = GxControlType.Grid;
			}
			else if (old.Equals("HTMLEMBPAGE"))
			{
				newGxControlType = GxControlType.EmbeddedPage;
			}
			else if (old.Equals("HTMLERRVW"))
			{
				newGxControlType = GxControlType.ErrorViewer;
			}
			else if (old.Equals("HTMLWEBCOMP"))
			{
				newGxControlType = GxControlType.WebComponent;
			}
			else if (old.Equals("HTMLCONTHOLDER"))
			{
				newGxControlType = GxControlType.ContentHolder;
			}
			else if (old.Equals("HTMLDATAREA"))
			{
				newGxControlType = GxControlType.DataArea;
			}
			else if (old.Equals("HTMLSPAN"))
			{
				newGxControlType = GxControlType.HTMLSpan;
			}

			return (newGxControlType != GxControlType.Unknown) ? newGxControlType.ToString() : old;
		}

		#endregion

		#region Properties (+GxProp)

		/// <summary>
		/// Renames each property through KmProperties for the given control type and drops those
		/// that have no new name. The values are converted, and the whole table is serialized into
		/// one attribute. gxProp carries its own leading space or newline and indent, and nothing
		/// is written when no property survives.
		/// </summary>
		private static void WriteProperties(Hashtable tbl, String controlType, String gxProp, StringBuilder sHtml)
		{
			Hashtable renamedTbl = new Hashtable();
			foreach (DictionaryEntry de in tbl)
			{
				string propName = KmProperties.GetPropertyName(controlType, de.Key.ToString());
				if (propName != null)
				{
					// The original table is passed along so that a value conversion can depend on
					// other properties of the same control.
					string propValue = KmProperties.GetPropertyValue(tbl, controlType, propName, de.Value.ToString());
					renamedTbl.Add(propName, propValue);
				}
			}

			KmProperties.ConvertPropertyValues(controlType, renamedTbl);
			if (renamedTbl.Count > 0)
			{
				sHtml.AppendFormat("{0}=\"{1}\"", gxProp, GxControlHelper.SerializeTo(renamedTbl));
			}
		}

		/// <summary>
		/// Only grids have child levels, and their columns use the HTMLSFLCOL name set. Every other
		/// type returns null.
		/// </summary>
		private static string GetGxControlChildName(string controlType)
		{
			switch (controlType)
			{
				case "HTMLSFL":
					return "HTMLSFLCOL";
			}

			return null;
		}

		/// <summary>
		/// Collects the Name and Value pairs of the Property children into one table, converting
		/// each value through GetValue. UserMode is never copied.
		/// </summary>
		private static Hashtable GetLevelProperties(XPathNavigator nav, XpzConverter.ConverterContext ctxt)
		{
			Hashtable hashProps = new Hashtable();
			XPathNodeIterator properties = nav.Select("Property");
			while (properties.MoveNext())
			{
				String sPropName = XPathNavHelper.ReadStr(properties.Current, "Name");
				if (!sPropName.Equals("UserMode"))
				{
					hashProps.Add(sPropName, GetValue(sPropName, XPathNavHelper.ReadStr(properties.Current, "Value"), ctxt));
				}
			}

			if (hashProps.ContainsKey("ControlValues"))
			{
				hashProps.Add("EnumCompatibility", "true");
			}

			return hashProps;
		}

		/// <summary>
		/// Replaces reference tokens in two passes. \w matches digits but not the minus sign, so
		/// the first pass turns "[5:12]" into "12", and only negative ids reach the second pass.
		/// There "[5:-3]" becomes "&amp;Cust" when Variables[-3] is "Cust", and stays as it is when
		/// the id is unknown.
		/// </summary>
		private static string MapId2Name(string value, XpzConverter.ConverterContext ctxt)
		{
			// [5:InternalName]
			value = System.Text.RegularExpressions.Regex.Replace(value, "\\[5:(\\w+)\\]", delegate(System.Text.RegularExpressions.Match m)
			{
				return m.Groups[1].Value;
			});

			// [5:-55]
			value = System.Text.RegularExpressions.Regex.Replace(value, "\\[5:(-\\d+)\\]", delegate(System.Text.RegularExpressions.Match m)
			{
				int index = int.Parse(m.Groups[1].Value);
				if (ctxt.Variables.ContainsKey(index))
				{
					return "&" + ctxt.Variables[index];
				}
				else
				{
					return m.Groups[0].Value;
				}
			});

			return value;
		}
		/// <summary>
		/// Converts a stored property value according to its name. Reference properties that start
		/// with "_" are blanked, and the others have their tokens mapped. Variable bindings become
		/// "&amp;name", with "0" cleared. Object values drop their bracket wrapper, value lists are
		/// rebuilt, and conditions are converted as expressions. Any other name whose table entry
		/// exists has its integer value swapped for the mapped string.
		/// </summary>
		private static String GetValue(String name, String value, XpzConverter.ConverterContext ctxt)
		{
			if (name.Equals("AttID") || name.Equals("ColAttId") ||
				name.Equals("ControlItemDescription") || name.Equals("ControlItemValues") ||
				name.Equals("Params"))
			{
				if (!String.IsNullOrEmpty(value) && (value[0] == '_'))
				{
					value = string.Empty;
				}
				else
				{
					value = MapId2Name(value, ctxt);
				}
			}
			else if (name.Equals("SdtVarBind"))
			{
				int varId;
				// A value that is not numeric, or an id that is not a known variable, is left as
				// it is.
				if (Int32.TryParse(value, out varId))
				{
					if (varId == 0)
					{
						value = string.Empty;
					}
					else if (ctxt.Variables.ContainsKey(varId))
					{
						value = string.Format("&{0}", ctxt.Variables[varId]);
					}
				}
			}
			else if (name.Equals("Object"))
			{
				// "[13:Foo]" has length 8, so Substring(4, 3) gives "Foo" and the result is
				// "HFoo".
				if ((value.Length > 5) && value.StartsWith("[13:") && value.EndsWith("]"))
				{
					value = "H" + value.Substring(4, value.Length - 5);
				}
			}
			else if (name.Equals("ControlValues"))
			{
				CT_GXTXVAL_type controlValues = new CT_GXTXVAL_type();
				// The separators are the literal two-character sequences backslash-n and
				// backslash-t, not control characters. "1\tOne\n2\tTwo" in that escaped form
				// yields two entries.
				value = value.Replace("\\r\\n", "\\n");
				foreach (string control in value.Split(new string[] { "\\n" }, StringSplitOptions.None))
				{
					if (control.Trim().Length > 0)
					{
						string[] valueDesc = control.Split(new string[] { "\\t" }, StringSplitOptions.None);
						// Lines with fewer than two fields are ignored. A repeated value is
						// reported as a warning, and its first description is kept.
						if (valueDesc.Length >= 2)
						{
							if (controlValues.ContainsKey(valueDesc[0]))
							{
								CommonServices.Output.AddWarningLine(Messages.FormatConversionDuplicateControlValue(valueDesc[0], valueDesc[1]));
							}
							else
							{
								controlValues.AddData(valueDesc[0], valueDesc[1]);
							}
						}
					}
				}

				value = new CT_GXTXVAL_TypeConverter().ConvertTo(controlValues, typeof(Jalnora.Common.Properties.KMString)).ToString();
			}
			else if (name.Equals("ControlWhere"))
            {
                value = SourceConverter.ConvertYiSourceToRocha(value, ParserType.EXPRESSION, ctxt);
			}
			else
			{

				int valueIndex;
				if (PropertyIntToStringMap.ContainsKey(name) && int.TryParse(value, out valueIndex))
				{
					String[] extProps = PropertyIntToStringMap[name];
					// A numeric value outside the array throws. For example, Alignment "1" becomes
					// "Center", while Alignment "7" stops the conversion with an exception.
					// Non-numeric values pass through unchanged.
					if (valueIndex < 0 || valueIndex >= extProps.Length)
					{
						throw new Exception("Invalid property value");
					}
					value = extProps[valueIndex];
				}
			}
			return value;
		}

		#endregion

		#endregion WEB

		#region PRN

		/// <summary>
		/// Band names already used in the current layout. A repeated name ends the conversion of
		/// its block.
		/// </summary>
		private static readonly HashSet<string> s_DefinedPrintBlocks = new HashSet<string>();
		/// <summary>
		/// Control names seen in the current layout; they are used to report duplicates and to keep
		/// generated names unique.
		/// </summary>
		private static readonly HashSet<string> s_Controls = new HashSet<string>();
		/// <summary>
		/// Last control id handed out. It is reset to 0 for each layout, so ids start at 1, and it
		/// is also the starting point for generated names.
		/// </summary>
		private static int s_LastControlId;

		/// <summary>
		/// Writes a Properties element with text mode, default fonts and paper settings, then a
		/// Bands element with the converted bands of every block that has no CodeBlock. It returns
		/// false if any block conversion returns false.
		/// </summary>
		public static Boolean LayoutTransform(XPathNavigator newLayNav, IList<string> newPrintBlockNames, XpzConverter.ConverterContext ctxt, XmlWriter writer)
		{
			Boolean allOK = true;

			// Initialize state.
			s_LastControlId = 0;
			s_DefinedPrintBlocks.Clear();
			s_Controls.Clear();

			XPathNodeIterator iterLayout = newLayNav.Select("."); //Current object
			// A "." selection starts before its node, so one MoveNext positions it on the layout
			// node itself.
			if (iterLayout.CurrentPosition == 0)
				iterLayout.MoveNext();
			XPathNavigator nav = iterLayout.Current;
			bool textMode = false;

			FontMapResult attFontMap = null;
			FontMapResult txtFontMap = null;

			writer.WriteStartElement("Properties");
			var navFormInfo = nav.SelectSingleNode("FormInfo");
			if (navFormInfo != null)
			{
				// A text-class form switches the whole layout into text mode, which changes the
				// unit conversion of widths and of control bounds.
				if (XPathNavHelper.ReadStr(navFormInfo, "FormClass", null) == "Text")
				{
					textMode = true;
					PropertiesConverter.WriteProperty(writer, "RPT_TEXT_MODE", true.ToString());
				}
				// A missing font node still yields a default here; null comes back only when the
				// font mapping throws.
				attFontMap = ConvertFontProperty(navFormInfo, "", "Att_Font", true);
				txtFontMap = ConvertFontProperty(navFormInfo, "", "Txt_Font", true);
			}

			if (attFontMap == null)
			{
				// The fallback maps an empty property set, so a font value is always written even
				// without FormInfo.
				attFontMap = PropertiesConverter.MapFontPropertyValue(new Dictionary<string, string>());
			}
			PropertiesConverter.WriteProperty(writer, "RPT_ATT_FONT", attFontMap.MappedFont);

			if (txtFontMap == null)
			{
				txtFontMap = PropertiesConverter.MapFontPropertyValue(new Dictionary<string, string>());
			}
			PropertiesConverter.WriteProperty(writer, "RPT_TXT_FONT", txtFontMap.MappedFont);

			string paperSize;

			// Right Indent in twips. If we need to know how many twips to chip off right, Right Indent + 1.
			int paperRightIndent = XPathNavHelper.ReadInt(nav, "Paper/RightIndent", 0);
			int rightOffset = 0;

			// Values above 32767 are read as a wrapped 16-bit negative number. For example, 65500
			// gives rightOffset = 65535 - 65500 + 1 = 36, clears the indent and forces a custom
			// paper size.
			if (paperRightIndent > 32767)
			{
				rightOffset = 65535 - paperRightIndent + 1;
				paperRightIndent = 0;
				paperSize = PAPER_SIZE_CUSTOM;
			}
			else
			{
				// Defaults to "A4" when no paper id is stored; the source's custom size label is
				// normalised to "Custom".
				paperSize = XPathNavHelper.ReadStr(nav, "Paper/PaperId", "A4");
				if (paperSize == "Custom Size")
					paperSize = PAPER_SIZE_CUSTOM;
			}

			PropertiesConverter.WriteProperty(writer, "RPT_PAPER_SIZE", paperSize);

			// The margin is written only for a non-zero indent, and it is converted with the same
			// text-mode scaling as widths.
			if (paperRightIndent != 0)
			{
				paperRightIndent = ConvertWidthTwipsToReport(textMode, paperRightIndent);
				PropertiesConverter.WriteProperty(writer, "RPT_RIGHT_MARGIN", paperRightIndent.ToString());
			}

			// A missing flag means portrait, and only landscape is written explicitly.
			bool isPortrait = GetBoolValue(nav, "Paper/IsPortrait", true);
			if (!isPortrait)
			{
				PropertiesConverter.WriteProperty(writer, "RPT_PAPER_ORIENTATION", RPT_LAYOUT.PaperOrientation_Enum.Landscape.ToString());
			}

			if (paperSize == PAPER_SIZE_CUSTOM)
			{
				int paperWidth = XPathNavHelper.ReadInt(nav, "Paper/SizeX", 0);
				int paperHeight = XPathNavHelper.ReadInt(nav, "Paper/SizeY", 0);
				// For landscape the stored X and Y sizes are swapped before conversion.
				if (!isPortrait)
				{
					int temp = paperWidth;
					paperWidth = paperHeight;
					paperHeight = temp;
				}

				// The wrapped right offset widens the paper before conversion. In text mode one
				// grid cell width is added after it, while the height is always converted directly
				// from twips.
				paperWidth = paperWidth + rightOffset;
				paperWidth = ConvertWidthTwipsToReport(textMode, paperWidth);
				if (textMode)
				{
					paperWidth = paperWidth + TextMode.TextGridSize.Width;
				}
				paperHeight = ReportUnits.TwipsToReport(paperHeight);

				PropertiesConverter.WriteProperty(writer, "RPT_PAPER_WIDTH", paperWidth.ToString());
				PropertiesConverter.WriteProperty(writer, "RPT_PAPER_HEIGHT", paperHeight.ToString());
			}
			writer.WriteEndElement();

			writer.WriteStartElement("Bands");
			XPathNodeIterator iterBlock = newLayNav.Select("Block[not(CodeBlock)]");
			while (iterBlock.MoveNext())
			{
				if (iterBlock.CurrentPosition > 0)
				{
					bool allBlockOK = ConvertPrintblock(iterBlock, newPrintBlockNames, attFontMap, txtFontMap, ctxt, textMode, writer);
					// Once a block fails the result stays false, but the remaining blocks are
					// still converted.
					allOK = allOK ? allBlockOK : allOK;
				}
			}

			writer.WriteEndElement();

			return allOK;
		}

		/// <summary>
		/// Text mode first scales by 10/12, rounding up; for example, 1000 twips becomes 834 before
		/// the twips-to-report conversion.
		/// </summary>
		private static int ConvertWidthTwipsToReport(bool textMode, int value)
		{
			if (textMode)
			{
				value = MathHelper.CeilingIntegerDivision(value * 10, 12);
			}

			return ReportUnits.TwipsToReport(value);
		}

		/// <summary>
		/// Walks the children of one block. Each PrintBlock node opens a band and a Controls
		/// element on the writer. The band's own properties go to a separate buffer because they
		/// must appear after its controls. Controls that follow are written inside Controls until
		/// the next band or the end of the block. Then the buffer is closed and Controls is ended,
		/// the buffered properties are copied in, and the band is ended.
		/// </summary>
		private static Boolean ConvertPrintblock(XPathNodeIterator iterSource, IList<string> newPrintBlockNames, FontMapResult rptAttFontMap, FontMapResult rptTxtFontMap, XpzConverter.ConverterContext ctxt, bool textMode, XmlWriter writer)
		{
			if (iterSource.CurrentPosition == 0)
				iterSource.MoveNext();

			if (iterSource.CurrentPosition != 0 &&
				iterSource.Current.MoveToFirstChild())
			{
				StringBuilder sbBand = null;
				XmlWriter bandContentsBuilder = null;

				do
				{
					string nodename = iterSource.Current.Name;

					if (nodename == "PrintBlock" ||
						nodename == "PrintBlockVer8")
					{
						// Both node names produce the same band element.
						if (nodename == "PrintBlockVer8")
						{
							nodename = "PrintBlock";
						}

						// New band.

						// If we had a previous band pending to close, do it now.
						// Close the previous controls, and copy the band properties into the Band node.
						if (sbBand != null)
						{
							// Closing the buffer writer flushes its XML into sbBand before that
							// text is copied into the main output.
							bandContentsBuilder.Close();
							writer.WriteEndElement();
							writer.WriteRaw(sbBand.ToString());
							writer.WriteEndElement();

							sbBand = null;
						}

						// Start the new one.
						string ctrlName = null;
						XPathNavigator navCtrlName = iterSource.Current.SelectSingleNode("CtrlName");
						// The band name comes from CtrlName. Failing that, the next name is taken
						// from the front of newPrintBlockNames, which removes it from the caller's
						// list. As a last resort a name is generated.
						if (navCtrlName == null)
						{
							// If it's not specified, get the next from list.
							if (newPrintBlockNames.Count > 0)
							{
								ctrlName = newPrintBlockNames[0];
								newPrintBlockNames.RemoveAt(0);
							}
						}
						else
						{
							if (!string.IsNullOrEmpty(navCtrlName.Value))
							{
								ctrlName = navCtrlName.Value;
							}
						}

						if (string.IsNullOrEmpty(ctrlName))
						{
							ctrlName = GetSafeControlName();
						}

						if (s_DefinedPrintBlocks.Contains(ctrlName))
						{
							// Any earlier band was already closed above, so leaving here keeps no
							// element open; the rest of this block's children are skipped.
							break; // Do not allow duplicated names.
						}
						else
						{
							s_DefinedPrintBlocks.Add(ctrlName);
						}

						writer.WriteStartElement(nodename);

						sbBand = new StringBuilder();
						// The declaration is left out so the buffered fragment can be inserted
						// into the surrounding document as it is.
						XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
						xmlWriterSettings.OmitXmlDeclaration = true;
						bandContentsBuilder = XmlWriter.Create(sbBand, xmlWriterSettings);

						writer.WriteStartElement("Controls");

						// The band's properties are read like a control's but written to the
						// buffer, with "Controls" as the type name and no default font.
						ReadLayoutControlProperties(iterSource.Current, ctrlName, "Controls", null, textMode, bandContentsBuilder, ctxt);
					}
					else if (sbBand != null)
					{
						string gamTagName = null;
						if (nodename == "Edit")
						{
							gamTagName = "ReportAttribute";
						}
						else if (nodename == "Text")
						{
							gamTagName = "ReportLabel";
						}
						else if (nodename == "Bitmap")
						{
							gamTagName = "ReportImage";
						}
						else if (nodename == "Rect")
						{
							XPathNavigator shapeNav = iterSource.Current.SelectSingleNode("Shape");
							// A rectangle becomes a line only when its Shape is exactly "Line"; a
							// missing shape gives a rectangle.
							if (shapeNav == null || shapeNav.Value != "Line")
							{
								gamTagName = "ReportRectangle";
							}
							else
							{
								gamTagName = "ReportLine";
							}
						}
						else
						{
							CommonServices.Output.AddWarningLine(Messages.FormatReportUnknownControlIgnored(nodename));
						}

						if (gamTagName != null)
						{
							writer.WriteStartElement(gamTagName);

							string ctrlName = XPathNavHelper.ReadStr(iterSource.Current, "CtrlName");

							// Attributes are compared with the layout's attribute font and all
							// other controls with its text font, so only differing fonts are
							// written.
							FontMapResult defaultFontMap = gamTagName == "ReportAttribute" ? rptAttFontMap : rptTxtFontMap;

							ReadLayoutControlProperties(iterSource.Current, ctrlName, gamTagName, defaultFontMap, textMode, writer, ctxt);

							writer.WriteEndElement();
						}
					}
				}
				while (iterSource.Current.MoveToNext());

				if (sbBand != null)
				{
					bandContentsBuilder.Close();
					writer.WriteEndElement();
					// The last band's buffered properties are written through the helper rather
					// than with WriteRaw as above.
					XmlWriterHelper.WriteNodeFromContent(writer, sbBand, false);
					writer.WriteEndElement();
				}
			}

			return true;
		}

		/// <summary>
		/// Writes the Properties element of one band or control: its id, name, text, data binding,
		/// bounds, borders, colors, alignment and font. A duplicate name is reported but still
		/// used, and every call receives a new id.
		/// </summary>
		private static void ReadLayoutControlProperties(XPathNavigator controlNav, string controlName, string currControlName, FontMapResult defaultFontMap, bool textMode, XmlWriter writer, XpzConverter.ConverterContext ctxt)
		{
			if (string.IsNullOrEmpty(controlName))
				controlName = GetSafeControlName();

			if (!s_Controls.Contains(controlName))
			{
				s_Controls.Add(controlName);
			}
			else
			{
				CommonServices.Output.AddLine(Messages.FormatConversionDuplicateControlName(controlName));
			}

			// Always assign a different Id
			int controlId = ++s_LastControlId;

			writer.WriteStartElement("Properties");
			PropertiesConverter.WriteProperty(writer, "RPT_ID", controlId.ToString());
			PropertiesConverter.WriteProperty(writer, "RPT_INTERNAL_NAME", controlName);
			if (textMode)
			{
				PropertiesConverter.WriteProperty(writer, "RPT_TEXT_MODE", true.ToString());
			}

			// When both are present, Source wins over Text.
			var nav = controlNav.SelectSingleNode("Text");
			string value = null;
			if (nav != null)
			{
				value = nav.Value;
			}

			nav = controlNav.SelectSingleNode("Source");
			if (nav != null)
			{
				value = nav.Value;
			}

			if (value != null)
			{
				PropertiesConverter.WriteProperty(writer, "RPT_TEXT", value);
			}

			nav = controlNav.SelectSingleNode("Id");
			if (nav != null)
			{
				// An Id marks a bound control, and int.Parse throws for a non-numeric Id. A
				// negative id prefixes the Name with "&"; for example, Id -2 with Name Total gives
				// "&Total".
				int val = int.Parse(nav.Value);
				nav = controlNav.SelectSingleNode("Name");
				PropertiesConverter.WriteProperty(writer, "AttID", (val < 0 ? "&" : "") + nav.Value);

				string rowValue = XPathNavHelper.ReadStr(controlNav, "Row", "");
				if (rowValue.Length > 0)
				{
					PropertiesConverter.WriteProperty(writer, "RowIndex", rowValue);
				}
				string colValue = XPathNavHelper.ReadStr(controlNav, "Col", "");
				if (colValue.Length > 0)
				{
					PropertiesConverter.WriteProperty(writer, "ColIndex", colValue);
				}
				string sdtMemberValue = XPathNavHelper.ReadStr(controlNav, "SDTMember", "");
				if (sdtMemberValue.Length > 0)
				{
					PropertiesConverter.WriteProperty(writer, "FieldSpecifier", sdtMemberValue);
				}
			}

			int left = XPathNavHelper.ReadInt(controlNav, "left", 0);
			int top = XPathNavHelper.ReadInt(controlNav, "top", 0);
			int right = XPathNavHelper.ReadInt(controlNav, "right", 0);
			int bottom = XPathNavHelper.ReadInt(controlNav, "bottom", 0);

			// Coordinates are inclusive, so left 10 and right 19 give a width of 10.
			Rectangle innerBounds = new Rectangle(left, top, right - left + 1, bottom - top + 1);
			if (textMode)
			{
				innerBounds = new Rectangle(TextMode.PixelToColumnX(innerBounds.X), TextMode.PixelToRowY(innerBounds.Y),
											TextMode.PixelsToColumnsWidth(innerBounds.Width), TextMode.PixelsToRowsHeight(innerBounds.Height));
			}
			else
			{
				innerBounds = ReportUnits.PixelToReport(innerBounds);
			}

			bool outsideBorders = false;
			int borderWidth = 1;

			bool isLine = currControlName == "ReportLine";
			if (isLine)
			{
				// A line counts as horizontal unless its converted width is exactly 1.
				bool isHorizontalLine = innerBounds.Width != 1;
				string orientation = isHorizontalLine ? "Horizontal" : "Vertical";
				PropertiesConverter.WriteProperty(writer, "RPT_LINEDIRECTION", orientation);
				int lineWidth = XPathNavHelper.ReadInt(controlNav, "BorderWidth", 1);
				// A line width of 1 is the default and is not written.
				if (lineWidth != 1)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_LINEWIDTH", ReportUnits.PixelToReportWidth(lineWidth).ToString());
				}

				if (!textMode)
				{
					innerBounds = AdjustLineBounds(innerBounds, isHorizontalLine, lineWidth);
				}
			}
			else
			{
				nav = controlNav.SelectSingleNode("OutStyle");
				// Any outside style other than "None" turns on all borders. BorderWidth is written
				// unchanged and is also parsed for the bounds adjustment below.
				if (nav != null && nav.Value != "None")
				{
					outsideBorders = true;
					PropertiesConverter.WriteProperty(writer, "RPT_BORDERS", ApplyBorders.All.ToString());
				}

				nav = controlNav.SelectSingleNode("BorderWidth");
				if (nav != null)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_BORDERWIDTH", nav.Value);
					borderWidth = int.Parse(nav.Value);
				}
			}

			if (!textMode)
			{
				if (outsideBorders)
				{
					// Only bordered controls outside text mode have their bounds moved for the
					// border width.
					innerBounds = ReportUnits.CenteredToInnerBorders(innerBounds, borderWidth);
				}
			}

			Boolean autoresize = true;
			nav = controlNav.SelectSingleNode("AutoResize");
			// A missing AutoResize node counts as on; any value other than "Y" turns it off.
			if (nav != null && nav.Value != "Y")
			{
				autoresize = false;
			}

			PropertiesConverter.WriteProperty(writer, "RPT_X", innerBounds.Left.ToString());
			PropertiesConverter.WriteProperty(writer, "RPT_Y", innerBounds.Top.ToString());
			// Width and height are left out only for labels and attributes that resize
			// automatically.
			if (!autoresize || !HasAutoresize(currControlName))
			{
				PropertiesConverter.WriteProperty(writer, "RPT_WIDTH", innerBounds.Width.ToString());
				PropertiesConverter.WriteProperty(writer, "RPT_HEIGHT", innerBounds.Height.ToString());
			}

			nav = controlNav.SelectSingleNode("Filename");

			if (nav != null)
			{
				PropertiesConverter.WriteProperty(writer, "imagereference", ctxt.GetImageReference(nav.Value));
			}

			nav = controlNav.SelectSingleNode("ForeColor");
			if (nav != null)
			{
				// One mapped color is used for both the text and the border.
				string res = PropertiesConverter.MapColorPropertyValue(nav.Value);
				PropertiesConverter.WriteProperty(writer, "RPT_FORECOLOR", res);
				PropertiesConverter.WriteProperty(writer, "RPT_BORDERCOLOR", res);
			}

			// Brush defaults to on only for attributes. For other controls the background color is
			// written only when Brush is "Y".
			bool fill = GetBoolValue(controlNav, "Brush", GetDefaultFillValue(currControlName));
			if (fill)
			{
				nav = controlNav.SelectSingleNode("BackColor");
				if (nav != null)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_BACKCOLOR", PropertiesConverter.MapColorPropertyValue(nav.Value));
				}
			}

			nav = controlNav.SelectSingleNode("Align");
			if (nav != null)
			{
				// Only 0, 1 and 2 produce an alignment; other numbers write nothing, and
				// non-numeric text makes int.Parse throw.
				int val = int.Parse(nav.Value);
				if (val == 0)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_ALIGNMENT", Alignment.TopLeft.ToString());
				}
				else if (val == 1)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_ALIGNMENT", Alignment.TopCenter.ToString());
				}
				else if (val == 2)
				{
					PropertiesConverter.WriteProperty(writer, "RPT_ALIGNMENT", Alignment.TopRight.ToString());
				}
			}

			// Fonts are not converted in text mode.
			if (!textMode)
			{
				// Labels and attributes fall back to a default font; other controls get null and
				// have no font written.
				FontMapResult fontResult = ConvertFontProperty(controlNav, controlName, "Font", HasDefaultFont(currControlName));
				if (fontResult != null)
				{
					WriteConvertedFont(fontResult, defaultFontMap, controlName, "RPT_FONT", writer, ctxt);
				}
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Starts from a fixed default font name and overlays whichever child values exist. The
		/// default size of 8 is added only when the whole font node is missing and a default is
		/// wanted. It returns null when there is no font and no default, or after reporting a
		/// mapping error.
		/// </summary>
		private static FontMapResult ConvertFontProperty(XPathNavigator controlNav, string controlName, string oldFontPropName, bool defaultIfNoFont)
		{
			Dictionary<string, string> props = new Dictionary<string, string>();
			props["Name"] = "MS Sans Serif";
			XPathNavigator nav = controlNav.SelectSingleNode(oldFontPropName);
			if (nav != null)
			{
				LoadProperties(props, "Name", nav);
				LoadProperties(props, "Size", nav);
				LoadProperties(props, "Bold", nav);
				LoadProperties(props, "Underline", nav);
				LoadProperties(props, "Italic", nav);
			}
			else if (defaultIfNoFont)
			{
				props["Size"] = "8";
			}
			else
			{
				return null;
			}

			string originalFontName = props["Name"];
			try
			{
				return PropertiesConverter.MapFontPropertyValue(props);
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatConversionInvalidFontDefinition(originalFontName, controlName, e.Message));
				return null;
			}
		}

		private static void WriteConvertedFont(FontMapResult res, FontMapResult defaultFont, string controlName, string newFontPropName, XmlWriter writer, XpzConverter.ConverterContext ctxt)
		{
			// The font is written only when its mapped or original name differs from the default.
			// An unsupported font is recorded even when it is not written.
			if ((defaultFont == null) || ((res.MappedFont != defaultFont.MappedFont) || (res.OriginalFontName != defaultFont.OriginalFontName)))
			{
				PropertiesConverter.WriteProperty(writer, newFontPropName, res.MappedFont);
			}

			if (!res.ConversionSucceeded())
			{
				ctxt.AddUnsupportedFont(res.OriginalFontName, res.ConvertedFontName, controlName);
			}
		}

		private static void LoadProperties(IDictionary<string, string> props, string propName, XPathNavigator nav)
		{
			XPathNavigator propNav = nav.SelectSingleNode(propName);
			if (propNav != null)
				props[propName] = propNav.Value;
		}

		/// <summary>
		/// Only an exact "Y" is true, so "y" or "1" read as false.
		/// </summary>
		private static Boolean GetBoolValue(XPathNavigator controlNav, String propName, Boolean defaultValue)
		{
			string defaultStr = defaultValue ? "Y" : "N";
			return XPathNavHelper.ReadStr(controlNav, propName, defaultStr) == "Y";
		}

		private static string GetSafeControlName()
		{
			return GetSafeControlName("Control");
		}

		/// <summary>
		/// Counts up from the last control id until a name is free; for example, with the counter
		/// at 3 and "Control4" taken, it returns "Control5". It neither reserves the name nor
		/// advances the counter; the name is added to s_Controls only when
		/// ReadLayoutControlProperties runs.
		/// </summary>
		private static string GetSafeControlName(string baseName)
		{
			string name;
			int i = s_LastControlId;
			do
			{
				name = string.Format("{0}{1}", baseName, ++i);

			} while (s_Controls.Contains(name));

			return name;
		}

		/// <summary>
		/// Adjusts bounds so drawing the line behaves as in GX 16.
		/// In GX 16 coordinates are inside the border lines, but we draw half the line inside and the other half outside.
		/// The approach is not totally accurate, but in practice seems to work.
		/// </summary>
		private static Rectangle AdjustLineBounds(Rectangle bounds, Boolean isHorizontal, Int32 lineWidth)
		{
			// Widths of 0 and 1 leave the bounds unchanged.
			if (lineWidth < 2)
				return bounds;

			if (isHorizontal)
			{
				// Integer division centres the line: width 3 moves it up by 1 and width 4 by 2,
				// with the extent set to the full width.
				bounds.Y -= lineWidth / 2;
				bounds.Height = lineWidth;
			}
			else
			{
				bounds.X -= lineWidth / 2;
				bounds.Width = lineWidth;
			}

			return bounds;
		}

		private static Boolean HasAutoresize(string controlTypeName)
		{
			// Only labels and attributes may leave their size out when they resize automatically.
			return
				(controlTypeName == "ReportLabel") ||
				(controlTypeName == "ReportAttribute");
		}

		private static Boolean HasDefaultFont(string controlTypeName)
		{
			// Only labels and attributes get a default font when none is stored.
			return
				(controlTypeName == "ReportLabel") ||
				(controlTypeName == "ReportAttribute");
		}

		private static Boolean GetDefaultFillValue(string controlTypeName)
		{
			// Only attributes fill their background by default.
			return controlTypeName == "ReportAttribute";
		}
		#endregion

		#region WIN

		/// <summary>
		/// Writes one Document with a Form for each Block node and returns true in every case.
		/// isDefault is only ever narrowed, so the caller's initial value acts as the starting
		/// state of an AND across all forms.
		/// </summary>
		public static Boolean WinTransform(XPathNavigator formsNav, XpzConverter.ConverterContext ctxt, XmlWriter writer, ref Boolean isDefault)
		{
			writer.WriteStartElement("Document");
			XPathNodeIterator iterForm = formsNav.Select("Block");
			while (iterForm.MoveNext())
			{
				if (iterForm.Current != null)
				{
					WriteCanvas(formsNav, iterForm.Current, ctxt, writer, ref isDefault);
				}
			}

			writer.WriteEndElement();
			return true;
		}

		/// <summary>
		/// Finds the FormInfo whose FormId matches the block, using "1" when the block has none.
		/// From it the form type is taken: "N" for IsGraphic gives an HTML form, and anything else,
		/// including a missing node, gives a graphic form. The class defaults to the type name, and
		/// the stored offsets are passed on as extra canvas properties.
		/// </summary>
		private static void WriteCanvas(XPathNavigator document, XPathNavigator canvas, XpzConverter.ConverterContext ctxt, XmlWriter writer, ref Boolean isDefault)
		{
			string formIdAux = "1";
			XPathNavigator navFormId = canvas.SelectSingleNode("FormId");
			if (navFormId != null)
			{
				formIdAux = navFormId.Value;
			}

			string sXpath = string.Format("FormInfo[FormId='{0}']", formIdAux);

			//type
			XPathNavigator navIsGraphic = document.SelectSingleNode(sXpath + "/IsGraphic");
			FormType expectedType = navIsGraphic != null && navIsGraphic.Value == "N" ? FormType.HtmlForm : FormType.GraphForm;
			String sExpectedType = expectedType.ToString();

			//class
			string sClass = sExpectedType;
			XPathNavigator navClass = document.SelectSingleNode(sXpath + "/FormClass");
			if (navClass != null && !string.IsNullOrEmpty(navClass.Value))
			{
				sClass = navClass.Value;
			}

			//default
			XPathNavigator navIsDefault = document.SelectSingleNode(sXpath + "/IsDefault");
			if (navIsDefault != null)
			{
				// A missing IsDefault leaves the flag unchanged; any value other than "N" keeps it
				// as it was.
				isDefault = isDefault && navIsDefault.Value != "N";
			}

			Hashtable canvasProps = new Hashtable();
			String xmlElement = XPathNavHelper.ReadStr(document, sXpath + "/OffsetX", null);
			if (xmlElement != null)
			{
				canvasProps.Add("OffsetX", xmlElement);
			}
			xmlElement = XPathNavHelper.ReadStr(document, sXpath + "/OffsetY", null);
			if (xmlElement != null)
			{
				canvasProps.Add("OffsetY", xmlElement);
			}

			writer.WriteStartElement("Form");
			writer.WriteElementString("Type", sExpectedType);
			writer.WriteElementString("Class", sClass);

			writer.WriteStartElement("Canvas");
			// The navigator itself moves to the first child. A block with no children yields an
			// empty Canvas with no Elements.
			if (canvas.MoveToFirstChild())
			{
				WriteItems(canvas, "FORMWND", sExpectedType, canvasProps, ctxt, writer);
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
		
		/// <summary>
		/// Writes the mapped items among the navigator's siblings into Elements, skipping names it
		/// does not know. The last Frame or TabPage sibling is kept, and its children are written
		/// afterwards as the container's Properties, with propsToAdd merged in.
		/// </summary>
		private static void WriteItems(XPathNavigator canvas, string canvasPropsClass, string formClass, IDictionary propsToAdd, XpzConverter.ConverterContext ctxt, XmlWriter writer)
		{
			writer.WriteStartElement("Elements");
			XPathNavigator navFrame = null;
			do
			{
				if (canvas.Name.Equals("Frame") || canvas.Name.Equals("TabPage"))
				{
					// Cloned so the later MoveToNext calls do not move the saved position.
					navFrame = canvas.Clone();
				}
				else if (canvas.Name.Equals("Button"))
				{
					WriteItem(canvas, "Button", "FORMBTN", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("Text"))
				{
					WriteItem(canvas, "Label", "FORMTEXT", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("Edit"))
				{
					WriteItem(canvas, "DataEntry", "FORMATT", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("SubFile"))
				{
					WriteItem(canvas, "Grid", "FORMSFL", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("Bitmap"))
				{
					WriteItem(canvas, "Image", "FORMIMG", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("TabControl"))
				{
					WriteItem(canvas, "Tab", "FORMTABCTRL", formClass, ctxt, writer);
				}
				else if (canvas.Name.Equals("Rect"))
				{
					//Shape
					if (XPathNavHelper.ReadStr(canvas.Clone(), "Shape", null) == "Line")
					{
						WriteItem(canvas, "Line", "FORMLINE", formClass, ctxt, writer);
					}
					else
					{
						WriteItem(canvas, "Rect", "FORMRECT", formClass, ctxt, writer);
					}
				}
			} while (canvas.MoveToNext());

			writer.WriteEndElement();

			if (navFrame != null)
			{
				WriteItemProperties(
					navFrame,
					null,
					canvasPropsClass,
					formClass,
					propsToAdd,
					ctxt,
					writer);
			}
		}

		/// <summary>
		/// Writes one element named itemName and fills its Properties from the item's children,
		/// using itemPropsClass for property naming.
		/// </summary>
		private static void WriteItem(XPathNavigator item, string itemName, string itemPropsClass, string formClass, XpzConverter.ConverterContext ctxt, XmlWriter writer)
		{
			writer.WriteStartElement(itemName);
			if (itemName == "Group")
			{
				writer.WriteElementString("Elements", string.Empty);
			}
			WriteItemProperties(item, itemName, itemPropsClass, formClass, null, ctxt, writer);
			writer.WriteEndElement();
		}

		private static void WriteDefaultProperties(string propertiesClass, Hashtable hashProps)
		{
			// Images and buttons get AutoResize set to False unless the source sets it.
			if (propertiesClass == "FORMIMG" || propertiesClass == "FORMBTN") //Try to write AutoResizeProperty
			{
				if (!hashProps.ContainsKey("AutoResize"))
				{
					hashProps.Add("AutoResize", false.ToString());
				}
			}
		}
        
        /// <summary>
        /// Resolves a numeric id property, modifying the table in place. "-3" with Variables[-3] =
        /// "Cust" becomes "&amp;Cust". "12" comes back from MapId2Name as "12", so the item's Name
        /// is used instead. On success the Name entry is removed. The method returns false when the
        /// property is absent, not numeric, or no value is found.
        /// </summary>
        private static bool ConvertIdToName(string propName, Hashtable ht, XpzConverter.ConverterContext ctxt, out string mappedValue)
        {
            mappedValue = null;
            if (ht.Contains(propName))
            {
                string strid = ht[propName].ToString();
                int id;
                if (int.TryParse(strid, out id))
                {
                    string sId = MapId2Name(string.Format("[5:{0}]", strid), ctxt);
                    if (sId == strid)
                    {
                        //Not variable
                        if (ht.ContainsKey("Name"))
                            mappedValue = ht["Name"].ToString();
                    }
                    else
                    {
                        mappedValue = sId;
                    }

                    if (!string.IsNullOrEmpty(mappedValue))
                    {
                        if (ht.ContainsKey("Name"))
                            ht.Remove("Name");
                        ht[propName] = mappedValue;
                        return true;
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// Walks the item's children and sorts them into grid columns, tab pages, instance
		/// properties written first, and general properties. Class-specific fixes are then applied
		/// and everything is written with renamed names and converted values. The navigator is
		/// moved into the children and back to the item at the end, so the caller's position is
		/// preserved. The order of the children matters, because flags such as Dynamic only affect
		/// info nodes that come after them.
		/// </summary>
		private static void WriteItemProperties(XPathNavigator item, string containerName, string propertiesClass, string formClass, IDictionary propsToAdd, XpzConverter.ConverterContext ctxt, XmlWriter writer)
		{
			if (item.MoveToFirstChild())
			{
				List<string> propsToIgnore = new List<string>();

				int gsWidth = 0;
				int gsHeight = 0;

				Hashtable htInstProps = new Hashtable();
				Hashtable htProps = propsToAdd == null ? new Hashtable() : new Hashtable(propsToAdd);
				FontMapResult fontResult = null;

				// Starts false only for grid columns, so option, check and combo info is read only
				// for columns that are not dynamic.
				Boolean gridColumnCanBeDynamic = propertiesClass != "FORMSFC"; // Used to control whether we ignore ControlType / DynamicList / ... and other gridColumn properties

				do
				{
					if (item.Name.Equals("Item"))
					{
						Boolean isBlockNode = false;
						writer.WriteStartElement("Elements");
						// Consecutive Item siblings are written as GridColumns inside one
						// Elements. If more siblings follow, item now rests on the first non-Item
						// one, which continues into the property handling below. If none follow,
						// the outer loop ends.
						while (item.Name.Equals("Item"))
						{
							WriteItem(item, "GridColumn", "FORMSFC", formClass, ctxt, writer);

							isBlockNode = !item.MoveToNext();
							if (isBlockNode)
							{
								break;
							}
						}
						writer.WriteEndElement();

						if (isBlockNode)
						{
							break;
						}
					}
					else if (item.Name.Equals("Block"))
					{
						Boolean isItemNode = false;
						writer.WriteStartElement("Elements");
						// Consecutive Block siblings each become a TabPage whose children are
						// converted by WriteItems. The navigator returns to the Block afterwards
						// so MoveToNext continues among the siblings.
						while (item.Name.Equals("Block"))
						{
							writer.WriteStartElement("TabPage");
							if (item.MoveToFirstChild())
							{
								WriteItems(item, "FORMTABPAGE", String.Empty, null, ctxt, writer);
								item.MoveToParent();
							}
							writer.WriteEndElement();

							isItemNode = !item.MoveToNext();
							if (isItemNode)
							{
								break;
							}
						}

						writer.WriteEndElement();

						if (isItemNode) { break; }
					}

					// ForeColor and BackColor are skipped only when they come after a non-default
					// color block that supplied the matching value.
					if (!propsToIgnore.Contains(item.Name) &&
                        !KmProperties.MustExcludeProperty(propertiesClass, item.Name))
					{
						if (item.Name.Equals("Dynamic"))
						{
							gridColumnCanBeDynamic = item.Value != "N";
						}
						else if (item.Name.Equals("ColorInfo") || item.Name.Equals("WebProperties") || item.Name.Equals("Title_ColorInfo") || item.Name.Equals("Rows_ColorInfo"))
						{
							// A color block whose Default is "Y", or that has no Default child,
							// adds nothing. Otherwise each child is copied; for Title_ColorInfo,
							// Foreground and Background are stored as "Title.Foreground" and
							// "Title.Background".
							Boolean isDefault = true;
							Boolean isTitleColorInfo = item.Name.Equals("Title_ColorInfo");

							Dictionary<String, String> dicColorInfoItems = new Dictionary<String, String>();
							if (item.MoveToFirstChild())
							{
								do
								{
									if (item.Name == "Default")
									{
										isDefault = (item.Value == "Y");
									}
									else
									{
										dicColorInfoItems.Add(item.Name, item.Value);
									}
								} while (item.MoveToNext());
								item.MoveToParent();
							}

							//Add properties if not default color
							if (!isDefault)
							{
								foreach (string prop in dicColorInfoItems.Keys)
								{
									if (prop == "Foreground" || prop == "Background")
									{
										if (prop == "Foreground")
										{
											propsToIgnore.Add("ForeColor");
										}
										else if (prop == "Background")
										{
											propsToIgnore.Add("BackColor");
										}

										if (isTitleColorInfo)
										{
											htProps.Add(string.Format("Title.{0}", prop), dicColorInfoItems[prop]);
											continue;
										}
									}

									htProps.Add(prop, dicColorInfoItems[prop]);
								}
							}
						}
						else if (item.Name.Equals("Property"))
						{
							if (item.MoveToFirstChild())
							{
								String propName = null;
								String propValue = null;
								do
								{
									if (item.Name.Equals("Name"))
									{
										propName = item.Value;
									}
									else if (item.Name.Equals("Value"))
									{
										propValue = item.Value;
									}

								} while (item.MoveToNext());
								item.MoveToParent();

								// Property entries with an empty name are dropped; their value may
								// be null.
								if (!string.IsNullOrEmpty(propName))
								{
									htProps.Add(propName, propValue);
								}
							}
						}
						else if (item.Name.Equals("Font") || item.Name.Equals("Att_Font") || item.Name.Equals("Tit_Font"))
						{
							// The font's child elements are mapped into one font value, stored
							// under the node's own name. fontResult is kept only when the mapping
							// was not fully successful, so the last font node processed decides
							// whether an unsupported font is reported later.
							if (item.MoveToFirstChild())
							{
								Dictionary<string, string> props = new Dictionary<string, string>();

								do
								{
									props.Add(item.Name, item.Value);
								} while (item.MoveToNext());
								item.MoveToParent();

								try
								{
									fontResult = PropertiesConverter.MapFontPropertyValue(props);
									htProps.Add(item.Name, fontResult.MappedFont);
									if (fontResult.ConversionSucceeded())
									{
										fontResult = null;
									}
								}
								catch (Exception e)
								{
									CommonServices.Output.AddErrorLine(Messages.FormatConversionInvalidFontDefinition(props.ContainsKey("Name") ? props["Name"] : string.Empty, containerName, e.Message));
								}
							}
						}
						else if (item.Name.Equals("OptionInfo"))
						{
							if (!gridColumnCanBeDynamic)
							{
								if (item.MoveToFirstChild())
								{
									// Options and captions are paired by position, and a missing
									// caption gives an empty one. For example, options 1 and 2
									// with the single caption One give "1:One,2:" after escaping.
									List<String> optionValues = new List<string>();
									List<String> optionCaptions = new List<string>();
									String optionTitle = null;
									
									do
									{
										if (item.Name.Equals("Option"))
										{
											optionValues.Add(item.Value);
										}
										else if (item.Name.Equals("Value"))
										{
											optionCaptions.Add(item.Value);
										}
										else if (item.Name.Equals("Title"))
										{
											optionTitle = item.Value;
										}
										else
										{
											htProps.Add(item.Name, item.Value);
										}

									} while (item.MoveToNext());

									item.MoveToParent();

									StringBuilder sb = new StringBuilder();
									for (int i = 0; i < optionValues.Count; i++)
									{
										if (sb.Length > 0)
										{
											sb.Append(",");
										}
										sb.Append(string.Format("{0}:{1}", XpzConverter.EscapeOption(optionValues[i]), (i < optionCaptions.Count ? XpzConverter.EscapeOption(optionCaptions[i]) : string.Empty)));
									}
	
									htInstProps.Add("ControlValues", sb.ToString());
									if (!string.IsNullOrEmpty(optionTitle))
									{
										htInstProps.Add("ControlTitle", optionTitle);
									}
								}
							}
						}
						else if (item.Name.Equals("CheckInfo"))
						{
							if (!gridColumnCanBeDynamic)
							{
								if (item.MoveToFirstChild())
								{
									// Title, Checked and Unchecked become control instance
									// properties; other children remain general properties.
									do
									{
										if (item.Name.Equals("Title"))
										{
											htInstProps.Add("ControlTitle", item.Value);
										}
										else if (item.Name.Equals("Checked"))
										{
											htInstProps.Add("ControlCheckValue", item.Value);
										}
										else if (item.Name.Equals("Unchecked"))
										{
											htInstProps.Add("ControlUnCheckValue", item.Value);
										}
										else
										{
											htProps.Add(item.Name, item.Value);
										}
									} while (item.MoveToNext());
									item.MoveToParent();
								}
							}
						}
						else if (item.Name.Equals("DynComboInfo") || item.Name.Equals("DynamicListBox") || item.Name.Equals("EditInfo"))
						{
							if (!gridColumnCanBeDynamic)
							{
								if (item.MoveToFirstChild())
								{
									do
									{
										// The names are translated through KmProperties. The code
										// attribute goes through GetValue, Sort becomes False only
										// for "N", and conditions and the Instantiated value are
										// converted as expressions and orders.
										string propName = KmProperties.GetPropertyName(propertiesClass, item.Name);
										if (item.Name.Equals("CodeAttri"))
										{
											htInstProps.Add(propName, GetValue(propName, item.Value, ctxt));
										}
										else if (item.Name.Equals("DescAttri"))
										{
											htInstProps.Add(propName, item.Value);
										}
										else if (item.Name.Equals("Sort"))
										{
											htInstProps.Add(propName, (item.Value == "N") ? false.ToString() : true.ToString());
										}
										else if (item.Name.Equals("Conditions"))
										{
                                            htInstProps.Add(propName, SourceConverter.ConvertYiSourceToRocha(item.Value,ParserType.EXPRESSION, ctxt));
										}
                                        else if (item.Name.Equals("Instantiated"))
                                        {
                                            htInstProps.Add(propName, SourceConverter.ConvertYiSourceToRocha(item.Value, ParserType.ORDER, ctxt));
                                        }
										else
										{
											htProps.Add(item.Name, item.Value);
										}
									} while (item.MoveToNext());
									item.MoveToParent();

									// A default FilterOperator of 0 is added as an instance
									// property only when none was collected as a general property.
									if (!htProps.Contains("FilterOperator"))
									{
										htInstProps.Add("FilterOperator", 0.ToString());
									}
								}
							}
						}
						else if (item.Name.Equals("GSGridWidth") && (propertiesClass == "FORMWND"))
						{
							// The window's grid size is stored so that coordinates can be scaled
							// to the text grid further down.
							gsWidth = int.Parse(item.Value);

						}
						else if (item.Name.Equals("GSGridHeight") && (propertiesClass == "FORMWND"))
						{
							gsHeight = int.Parse(item.Value);
						}
						else if (!htProps.ContainsKey(item.Name))
						{
							htProps.Add(item.Name, item.Value);
						}
					}
				}
				while (item.MoveToNext());

				item.MoveToParent();

				// For rectangles and labels, having no Brush property forces a transparent
				// background. A Brush property with any value is removed, and the background
				// defaults to the window color for rectangles and the button face color for
				// labels.
				if (propertiesClass == "FORMRECT" || propertiesClass == "FORMTEXT")
				{
					if (!htProps.ContainsKey("Brush"))
					{
						if (htProps.ContainsKey("BackColor"))
						{
							htProps.Remove("BackColor");
						}
						htProps.Add("BackColor", Color.Transparent.Name);
					}
					else
					{
						htProps.Remove("Brush");
						if (!htProps.ContainsKey("BackColor"))
						{
							if (propertiesClass == "FORMRECT")
							{
								htProps.Add("BackColor", SystemColors.Window.Name);
							}
							else
							{
								htProps.Add("BackColor", SystemColors.ButtonFace.Name);
							}
						}
					}

					// Rectangles default to a 3D outside style.
					if (propertiesClass == "FORMRECT" && !htProps.ContainsKey("OutStyle"))
					{
						htProps.Add("OutStyle", "3D");
					}
				}

				if (propertiesClass == "FORMSFC")
				{
					//If FORMSFC has Title but TDefault property is not N, remove title prop
					if (htProps.ContainsKey("Title"))
					{
						// A column title is kept only when TDefault is "N". When TDefault is
						// present at all, an empty title is supplied and TDefault is dropped. For
						// example, TDefault "Y" with Title "Name" ends with an empty title.
						if (!htProps.ContainsKey("TDefault") ||
							!htProps["TDefault"].Equals("N"))
						{
							htProps.Remove("Title");
						}
					}

					//Fix Title
					if (htProps.ContainsKey("TDefault"))
					{
						if (!htProps.ContainsKey("Title"))
						{
							htProps["Title"] = string.Empty;
						}
						htProps.Remove("TDefault");
					}

					//If FORMSFC has EmptyAsNull but DefaultEmptyAsNull property is not N, remove EmptyAsNull prop
					if (htProps.ContainsKey("EmptyAsNull"))
					{
						// EmptyAsNull survives only when DefaultEmptyAsNull is "N", and the helper
						// flag is always removed.
						if (!htProps.ContainsKey("DefaultEmptyAsNull") ||
							!htProps["DefaultEmptyAsNull"].Equals("N"))
						{
							htProps.Remove("EmptyAsNull");
						}
					}

					if (htProps.ContainsKey("DefaultEmptyAsNull"))
					{
						htProps.Remove("DefaultEmptyAsNull");
					}
				}

				if (propertiesClass == "FORMBTN")
				{
					// Non-bitmap buttons are forced not to resize. Bitmap buttons keep a stored
					// value, and WriteDefaultProperties later adds False when there is none.
					if (!htProps.Contains("Type") ||
						!htProps["Type"].Equals("Bitmap"))
					{
						htProps["AutoResize"] = false.ToString();
					}
				}

                //Convert Id properties to Name
                string datasource;

                // Only the first of Id, AttriId and SDTVar that resolves is converted. Its
                // resolved name then identifies the control when an unsupported font is reported.
                if (ConvertIdToName("Id", htProps, ctxt, out datasource)
                    || ConvertIdToName("AttriId", htProps, ctxt, out datasource)
                    || ConvertIdToName("SDTVar", htProps, ctxt, out datasource))
                {
                    if (fontResult != null && !fontResult.ConversionSucceeded())
                    {
                        ctxt.AddUnsupportedFont(fontResult.OriginalFontName, fontResult.ConvertedFontName, datasource);
                    }
                    
                }

				// A data entry's resolved Id moves to the AttID instance property.
				if (propertiesClass == "FORMATT" && htProps.Contains("Id"))
				{
					htInstProps["AttID"] = htProps["Id"];
					htProps.Remove("Id");
				}

				writer.WriteStartElement("Properties");

				//Write Instance props
				foreach (DictionaryEntry de in htInstProps)
				{
					PropertiesConverter.WriteProperty(writer, de.Key.ToString(), de.Value.ToString());
				}

				WriteDefaultProperties(propertiesClass, htProps);

				//Write props
				foreach (DictionaryEntry de in htProps)
				{
					string newPropName = de.Key.ToString();
					if (newPropName == "right")
					{
						// Width is right minus left, without the +1 used for print layouts; for
						// example, left 10 and right 60 give 50. A zero-width Line becomes
						// vertical, with a width equal to its BorderWidth, or 1 when it has none.
						int width = GetLength(htProps["left"], de.Value);
						if (width == 0 && containerName == "Line")
						{
							PropertiesConverter.WriteProperty(writer, "Orientation", ((int)FORMLINE.Orientation_Enum.Vertical).ToString());
							width = htProps.ContainsKey("BorderWidth") ? int.Parse(htProps["BorderWidth"].ToString()) : 1;
						}
						PropertiesConverter.WriteProperty(writer, "Width", width.ToString());
						continue;
					}

					if (newPropName == "bottom")
					{
						// The same rule applies vertically: a zero-height Line becomes horizontal,
						// with its height taken from BorderWidth.
						int height = GetLength(htProps["top"], de.Value);
						if (height == 0 && containerName == "Line")
						{
							PropertiesConverter.WriteProperty(writer, "Orientation", ((int)FORMLINE.Orientation_Enum.Horizontal).ToString());
							height = htProps.ContainsKey("BorderWidth") ? int.Parse(htProps["BorderWidth"].ToString()) : 1;
						}
						PropertiesConverter.WriteProperty(writer, "Height", height.ToString());
						continue;
					}

					// For a line the border width becomes its line width.
					if (newPropName == "BorderWidth" && containerName == "Line")
					{
						PropertiesConverter.WriteProperty(writer, "LineWidth", de.Value.ToString());
						continue;
					}

					if (newPropName == "BitmapFile")
					{
						// A bitmap file becomes an image reference only for Bitmap-type buttons;
						// otherwise it is dropped.
						if (htProps.ContainsKey("Type") && htProps["Type"].ToString() == "Bitmap")
						{
							PropertiesConverter.WriteProperty(writer, "Image", ctxt.GetImageReference(de.Value.ToString()));
						}
						continue;
					}
					if (newPropName == "Filename" && containerName == "Image")
					{
						PropertiesConverter.WriteProperty(writer, "Image", ctxt.GetImageReference(de.Value.ToString()));
						continue;
					}
					if (newPropName == "ForeColor" || newPropName == "BackColor" || newPropName == "Background" ||
						newPropName == "Foreground" || newPropName == "Title.Foreground" || newPropName == "Title.Background" ||
						newPropName == "AttriForeColor" || newPropName == "TitleForeColor")
					{
						// Color names are translated using the form class as well, and the values
						// go through the color mapping.
						PropertiesConverter.WriteProperty(writer, KmProperties.GetPropertyName(propertiesClass, newPropName, formClass), PropertiesConverter.MapColorPropertyValue(de.Value.ToString()));
						continue;
					}
					if (newPropName == "Align")
					{
						try
						{
							// Parse failures are ignored and write nothing, and numbers other than
							// 0 to 2 become "left".
							int val = int.Parse(de.Value.ToString());
							string stmp;
							switch (val)
							{
								case 0: stmp = "left"; break;
								case 1: stmp = "center"; break;
								case 2: stmp = "right"; break;
								default: stmp = "left"; break;
							}
							PropertiesConverter.WriteProperty(writer, "HorizontalAlignment", stmp);
						}
						catch { }
						continue;
					}
					if (newPropName == "SuggestType")
					{
						try
						{
							// Enum.Parse accepts a member name or a numeric string. A value it
							// rejects is dropped.
							PropertiesConverter.WriteProperty(writer, "EditAutocomplete",
								Enum.Parse(typeof(FORMATT.Suggest_Enum), de.Value.ToString()).ToString());
						}
						catch { }
						continue;
					}

					if (newPropName == "Hidden" && propertiesClass == "FORMSFC")
					{
						// Only "Y" hides the column; any other value writes visible as true.
						if (de.Value.ToString() == "Y")
						{
							PropertiesConverter.WriteProperty(writer, "visible", bool.FalseString);
						}
						else
						{
							PropertiesConverter.WriteProperty(writer, "visible", bool.TrueString);
						}
						continue;
					}

					string oldPropName = de.Key.ToString();
					newPropName = KmProperties.GetPropertyName(propertiesClass, oldPropName);
					string value = de.Value.ToString();
					if (oldPropName == "Type" && containerName == "Button")
					{
						// "Bitmap" becomes Image and any other type becomes Text.
						FORMBTN.Type_Enum type = FORMBTN.Type_Enum.Text;
						if (value == "Bitmap")
						{
							type = FORMBTN.Type_Enum.Image;
						}
						value = type.ToString();
					}
					else if (oldPropName == "Type" && containerName == "DataEntry")
					{
						//In FormatProperties sections
						newPropName = "ControlType";
					}
					else
					{
						// On a text-grid window, left is forced to 0, and the data edges are
						// multiplied by the text grid width and divided by GSGridWidth; vertical
						// values are scaled the same way with the heights.
						if ((oldPropName == "left" || oldPropName == "DataLeft" || oldPropName == "DataRight") && propertiesClass == "FORMWND" && gsWidth > 0)
						{
							if (oldPropName == "left")
							{
								value = "0";
							}
							else
							{
								int left = int.Parse(value);
								int val = System.Convert.ToInt32(left * FormClass.TextGridSize.Width / gsWidth);
								value = val.ToString();
							}
						}
						else if ((oldPropName == "top" || oldPropName == "DataTop" || oldPropName == "DataBottom") && propertiesClass == "FORMWND" && gsHeight > 0)
						{
							if (oldPropName == "top")
							{
								value = "0";
							}
							else
							{
								int top = int.Parse(value);
								value = System.Convert.ToInt32(top * FormClass.TextGridSize.Height / gsHeight).ToString();
							}
						}
						else
						{
							// Every other value goes through GetValue, so enumerated numbers
							// become names and id tokens are mapped.
							value = GetValue(oldPropName, value, ctxt);
						}
					}
					// No property table is passed, so this value conversion cannot depend on the
					// item's other properties.
					PropertiesConverter.WriteProperty(writer, newPropName, KmProperties.GetPropertyValue(null, propertiesClass, newPropName, value));
				}

				// Grid columns with no type information default to an Edit control.
				if (containerName == "GridColumn" &&
					!htProps.ContainsKey("Type") && !htProps.ContainsKey("DefaultType"))
				{
					PropertiesConverter.WriteProperty(writer, "ControlType", "Edit");
				}

				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Parses both ends as integers, so non-numeric text throws; for example, 10 and 60 give
		/// 50.
		/// </summary>
		private static int GetLength(object start, object end)
		{
			return (int.Parse(end.ToString()) - int.Parse(start.ToString()));
		}
		#endregion
	}
}
