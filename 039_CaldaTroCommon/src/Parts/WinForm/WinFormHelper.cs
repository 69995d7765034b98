/*
 * Builds a stack-based navigator over a WinForm part's document and reads control names out of a
 * tag's serialized property XML. CreateNavigator serializes the part's document to text and
 * reparses it, so the navigator walks a separate XmlDocument. WinTagNavigator wraps each node it
 * visits through WinTagFactory.Create and keeps the path from the root to the current tag on a
 * stack. GetControlName scans the tag's inner XML with regular expressions and falls back to the
 * loaded property object only for edit controls.
 */
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Packaging;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts.Form;
using System.IO;
using System.Xml;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.WinForm;
using CaldaTro.Common.Services;
using System.Text;
using System;
using System.Text.RegularExpressions;

namespace CaldaTro.Common.Parts.WinForm
{
    public class WinFormHelper
    {
        internal static IEnumerable<IGxControl> GetPartControls(WinFormPart winForm)
        {
            FormControlsVisitor visitor = new FormControlsVisitor(winForm);

            return visitor.GetControls();
        }
		
        public static string GetControlName(IWinTag tag, KBObjectPart winForm)
		{
			// \G pins the match to the start of the inner XML and $ pins it to the end, so at most
			// one match is found. For
			// "<Properties><Property><Name>Name</Name><Value>btnOk</Value></Property></Properties>"
			// the result is "btnOk". Values with characters outside \w do not match.
			Regex regularExpression = new Regex(@"\G<Properties>.*<Property><Name>Name</Name><Value>(?<tagName>\w+)</Value></Property>.*</Properties>$");
			MatchCollection matches = regularExpression.Matches(tag.Node.InnerXml);
			foreach (System.Text.RegularExpressions.Match EachMatch in matches)
			{
				string tagName = EachMatch.Groups["tagName"].Value;
				return tagName;
			}
			// Frames without a matching Name property fall back to their FormType value.
			if (tag.Node.Name == "CTRL_FRAME")
			{
				regularExpression = new Regex(@"\G<Properties>.*<Property><Name>FormType</Name><Value>(?<tagName>\w+)</Value></Property>");

				matches = regularExpression.Matches(tag.Node.InnerXml);
				foreach (System.Text.RegularExpressions.Match EachMatch in matches)
				{
					string tagName = EachMatch.Groups["tagName"].Value;
					return tagName;
				}
			}
			if (tag.Node.Name == "CTRL_EDIT")
			{
				// For edit controls bound through a "type:id" AttID value, the name is read from
				// the property object instead, which loads all of the tag's properties on first
				// access.
				regularExpression = new Regex(@"\G<Properties>.*<Property><Name>AttID</Name><Value>(?<varType>\w+):(?<varId>\w+)</Value></Property>.*</Properties>$");
				matches = regularExpression.Matches(tag.Node.InnerXml);
				foreach (Match EachMatch in matches)
				{
					var prop = tag.Properties;
					if (prop != null)
					{
						string tagName = prop.GetPropertyValue<string>("Name");
						return tagName;
					}
				}
			}
			// Reached when no pattern matched, or for an edit control whose Properties is null.
			return null;
		}

        public static IWinNavigator CreateNavigator(WinFormPart winForm)
        {
            XmlDocument doc = new XmlDocument();

            StringBuilder sb = new StringBuilder();
            using (TextWriter sw = new StringWriter(sb))
            {
                using (XmlTextWriter xml = new XmlTextWriter(sw))
                {
                    xml.Formatting = Formatting.Indented;
                    winForm.MyDocument.WriteToXml<StringStorage>(xml, null);

                    sw.Flush();
                    doc.LoadXml(sb.ToString());
                }
            }

			// The navigator gets the reparsed document, not winForm.MyDocument, so edits made
			// through its tags change that document only.
			return new WinTagNavigator(winForm.KBObject, doc);
		}
    }

    internal class WinTagNavigator : IWinNavigator
    {
        private readonly KBObject m_KbObj;
        private readonly Stack<IWinTag> m_XmlStack;

        /// <summary>
        /// The stack starts with only the root element. A null document leaves it empty, and
        /// Current then returns null.
        /// </summary>
        public WinTagNavigator(KBObject kbObj, XmlDocument doc)
        {
            m_KbObj = kbObj;
            m_XmlStack = new Stack<IWinTag>();

            if (doc != null)
            {
                IWinTag docElement = WinTagFactory.Create(doc.DocumentElement, m_KbObj, null);
                if (docElement != null)
                    m_XmlStack.Push(docElement);
            }
        }

        #region IWinNavigator Members

        /// <summary>
        /// Descends to the first child node, which may be a text node. Returns false without moving
        /// when the current tag has no children.
        /// </summary>
        public bool MoveToFirst()
        {
            IWinTag tag = m_XmlStack.Peek();
            XmlNode node = tag.Node.FirstChild;

            if (node == null)
                return false;

            m_XmlStack.Push(WinTagFactory.Create(node, m_KbObj, tag));
            return true;
        }

        public bool MoveToNext()
        {
            // The root, a stack of one, has no siblings to move to.
            if (m_XmlStack.Count <= 1)
                return false;

            IWinTag tag = m_XmlStack.Pop();
            XmlNode node = tag.Node.NextSibling;

            if (node == null)
            {
                // Puts the popped tag back so that Current is unchanged when there is no next
                // sibling.
                m_XmlStack.Push(tag);
                return false;
            }

            IWinTag parent = m_XmlStack.Peek();
            // The sibling gets a fresh wrapper under the same parent. The replaced tag is dropped,
            // along with any properties loaded on it.
            m_XmlStack.Push(WinTagFactory.Create(node, m_KbObj, parent));
            return true;
        }

        public bool MoveToParent()
        {
            if (m_XmlStack.Count <= 1)
                return false;

            m_XmlStack.Pop();
            return true;
        }

        public IWinTag Current
        {
            get
            {
                if (m_XmlStack.Count > 0)
                    return m_XmlStack.Peek();

                return null;
            }
        }

        #endregion
    }
}
