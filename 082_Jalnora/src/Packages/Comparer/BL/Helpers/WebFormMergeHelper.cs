/*
 * Merges a web form part three ways. Each version's XML is turned into stable text lines, the
 * lines are merged, and the result is stored back into the target part. Any failure along the way
 * is reported to the observer as a part conflict.
 */
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Packages.Comparer.BL.Services;
using Mvp.Xml.XInclude;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	class WebFormMergeHelper : MergePartHelper<WebFormPart>
	{
		#region MergePartHelper<WebFormPart> Members

		public override void MergeParts(WebFormPart basePart, WebFormPart leftPart, WebFormPart rightPart, KBObject targetObj, IMergeObserver observer)
		{
			WebFormPart mergedPart = (WebFormPart)targetObj.Parts[basePart.Type];

			// A conflicting merge returns null, and GetSource then throws, so conflicts reach the
			// catch block like any other exception. After the conflict event, the args' Result is
			// copied into the target unless the observer is marked Conflicted.
			try
			{
				IList<string> baseLines = GetFormatedSource(basePart);
				IList<string> leftLines = GetFormatedSource(leftPart);
				IList<string> rightLines = GetFormatedSource(rightPart);

				IList<string> mergedLines = SourceMergeHelper.MergeStringLists(baseLines, leftLines, rightLines);
				mergedPart.EditableContent = SourceMergeHelper.GetSource(mergedLines);
				mergedPart.EditableToStored(new OutputMessages());
			}
			catch
			{
				PartConflictFoundEventArgs conflictArgs = new PartConflictFoundEventArgs(basePart, leftPart, rightPart);
				observer.OnPartConflictFound(this, conflictArgs);
				if (!observer.Conflicted)
					MergeService.CopyKBObjectPart(conflictArgs.Result, mergedPart, observer);
			}
		}

		private static IList<string> GetFormatedSource(WebFormPart part)
		{
			XmlDocument xDocument = part.Document;
			if (xDocument == null)
				return new List<string>();
			
			// The document is cloned so the editable conversion leaves the part's own document
			// unchanged. A missing document yields an empty line list.
			xDocument = (XmlDocument)xDocument.Clone();
			WebFormEditable.StoredToEditable(part.KBObject, xDocument);

			StringBuilder sb = new StringBuilder();
			WriteElement(xDocument.DocumentElement, sb, 0);

			return SourceMergeHelper.GetLinesList(sb.ToString());
		}

		internal static void WriteElement(XmlNode node, StringBuilder builder, int identLevel)
		{
			builder.Append('\t', identLevel);
			builder.Append('<').Append(node.Name);

			if (node.Attributes.Count > 0)
			{
				bool firstAtt = false;
				// Sorting attributes by name keeps their order from showing up as line
				// differences. The first attribute stays on the tag line after a space, and each
				// later one gets its own line, one tab deeper.
				foreach (XmlAttribute att in node.Attributes.Cast<XmlAttribute>().OrderBy(att2 => att2.Name))
				{
					if (firstAtt)
						builder.AppendLine().Append('\t', identLevel + 1);
					else
					{
						builder.Append(' ');
						firstAtt = true;
					}

					builder.Append(att.Name).Append("=\"").Append(att.InnerXml).Append('"');
				}
			}

			if (node.ChildNodes.Count > 0)
			{
				builder.Append('>');
				builder.AppendLine();

				foreach (XmlNode child in node.Cast<XmlNode>().Where(child => child.NodeType == XmlNodeType.Element || child.NodeType == XmlNodeType.Text))
					if (child.NodeType == XmlNodeType.Element)
						WriteElement(child, builder, identLevel + 1);
					else
                        builder.Append(SecurityElement.Escape(child.InnerText));

				builder.Append('\t', identLevel);
				builder.Append("</").Append(node.Name).Append('>');
			}
			else
			{
				builder.Append("/>");
			}

			// Example: <a x="1"><b/></a> becomes the lines <a x="1">, tab <b/>, and </a>. Only the
			// root element gets no trailing line break.
			if (identLevel > 0)
				builder.AppendLine();
		}

		#endregion
	}
}
