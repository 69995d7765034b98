/*
 * Merges a base XML document with two edited copies of it, and separately applies an edit script
 * from a comparison to build a new document. Both paths index their inputs, select the nodes of a
 * model component by its location query and key each instance by its value, so that versions of
 * the same instance can be matched. Output is streamed through an XmlWriter into a StringBuilder
 * and then parsed back as an XPathDocument. The recursion goes from by-key matching to attributes,
 * to component values and child nodes, and back into by-key matching for nested components. The
 * merge path passes a cancel flag by reference: any conflict sets it, callers stop once they see
 * it, and MergeXml then returns null instead of a partial document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Events.Comparer;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.Packages.Comparer.BL.Events;
using Jalnora.Packages.Comparer.BL.Model;
using Jalnora.Packages.Comparer.BL.Services;
using Mvp.Xml.Common.XPath;

namespace Jalnora.Packages.Comparer.BL.Helpers
{
	/// <summary>
	/// Holds no state of its own; every call works only on the navigators and the writer passed in.
	/// Shared lookups go through the ModelDefinition.Instance and BLServices singletons.
	/// </summary>
	static class XmlMergeHelper
	{
		/// <summary>
		/// Attempts an automatic merge between two XMLs. 
		/// If required, resolves leaf nodes conflicts using CCZ algorithm.
		/// </summary>
		/// <param name="baseDoc">The original document.</param>
		/// <param name="leftDoc">First of the documents with changes.</param>
		/// <param name="rightDoc">Second of the documents with changes.</param>
		/// <returns>The merged document, or null if a merge was not possible.</returns>
		public static XPathDocument MergeXml(XPathDocument baseDoc, XPathDocument leftDoc, XPathDocument rightDoc)
		{
			// The indexed navigators are used only for selecting component instances. The diffs
			// below are computed on the plain documents.
			IndexingXPathNavigator baseDocIndexed = ModelInstance.IndexDocument(baseDoc);
			IndexingXPathNavigator leftDocIndexed = ModelInstance.IndexDocument(leftDoc);
			IndexingXPathNavigator rightDocIndexed = ModelInstance.IndexDocument(rightDoc);

			// Each diff is taken against the base, so a node marked as changed in one list means
			// that side edited it relative to the original.
			DiffNodes leftDiffNodes = GenerateMergeNodes(baseDoc, leftDoc);
			DiffNodes rightDiffNodes = GenerateMergeNodes(baseDoc, rightDoc);

			// When either side has no diff entries, this method returns null rather than treating
			// that side as unchanged.
			if (leftDiffNodes.Count == 0 || rightDiffNodes.Count == 0)
				return null;

			// The component to merge is taken from the first left diff entry alone; other
			// top-level entries do not pick the definition.
			ModelComponent definition = ModelDefinition.Instance[leftDiffNodes[0].ComponentName];
			XPathNodeIterator iterBase = baseDocIndexed.Select(definition.Location);
			XPathNodeIterator iterLeft = leftDocIndexed.Select(definition.Location);
			XPathNodeIterator iterRight = rightDocIndexed.Select(definition.Location);
			bool cancel = false;

			StringBuilder sb = new StringBuilder();
			// Disposing the writer flushes and closes any elements still open, so the text in sb
			// is complete only after this block ends.
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb)))
			{
				MergeXmlByKey(definition, leftDiffNodes, rightDiffNodes, iterBase, iterLeft, iterRight, w, ref cancel);
			}

			// A conflict anywhere in the recursion leaves cancel set; the partial text already in
			// sb is then dropped.
			if (!cancel)
				return new XPathDocument(new StringReader(sb.ToString()));
			return null;
		}

		/// <summary>
		/// Does a three-way merge of all instances of one component, matched across versions by
		/// key. Base keys are handled first. Keys left over in auxLeft and auxRight afterwards are
		/// additions made on one side, and they are written in a second and third pass.
		/// </summary>
		private static void MergeXmlByKey(ModelComponent compDef, DiffNodes leftNodes, DiffNodes rightNodes, XPathNodeIterator iterBase, XPathNodeIterator iterLeft, XPathNodeIterator iterRight, XmlWriter writer, ref bool cancel)
		{
			IDictionary<string, ComponentInstance> auxBase = ModelInstance.LoadValuesHash(compDef, iterBase);
			IDictionary<string, ComponentInstance> auxLeft = ModelInstance.LoadValuesHash(compDef, iterLeft);
			IDictionary<string, ComponentInstance> auxRight = ModelInstance.LoadValuesHash(compDef, iterRight);
			// For a location of "*", this gives ["name()"], so each element opened below is named
			// after its key.
			IList<string> queryElements = new List<string>(GetQueryElements(compDef.Location));

			foreach (string keyValue in auxBase.Keys)
			{
				DiffNode leftNode = leftNodes.Get(compDef, keyValue);
				DiffNode rightNode = rightNodes.Get(compDef, keyValue);

				// The instance survives on both sides, so its element is reopened, with
				// writeLastToken set to true, and its attributes and content are merged inside it.
				if (auxLeft.ContainsKey(keyValue) && auxRight.ContainsKey(keyValue))
				{
					XPathNavigator navBase = auxBase[keyValue].Navigator;
					XPathNavigator navLeft = auxLeft[keyValue].Navigator;
					XPathNavigator navRight = auxRight[keyValue].Navigator;
					// The attributes must be merged before the content, because XmlWriter accepts
					// attributes only right after WriteStartElement.
					using (StartElements(queryElements, writer, true, keyValue))
					{
						MergeXmlAttributes(compDef, navBase.Clone(), navLeft.Clone(), navRight.Clone(), writer, ref cancel);
						if (cancel) return;
						MergeXmlComponent(keyValue, compDef, leftNode, rightNode, navBase, navLeft, navRight, writer, ref cancel);
						if (cancel) return;
					}
				}
				else if (auxLeft.ContainsKey(keyValue) || auxRight.ContainsKey(keyValue))
				{
					bool anyModified = AnyModified(leftNode) || AnyModified(rightNode);
					if (anyModified)
					{
						cancel = true;
						return;
					}
				}

				// Removing base keys here leaves only the instances added on each side for the
				// next two loops. A key that neither side kept is simply never written.
				auxLeft.Remove(keyValue);
				auxRight.Remove(keyValue);
			}

			foreach (string keyValue in auxLeft.Keys)
			{
				DiffNode leftNode = leftNodes.Get(compDef, keyValue);
				DiffNode rightNode = rightNodes.Get(compDef, keyValue);

				// The key was added on the left only, since the right diff has no entry for it, so
				// the whole left subtree is copied. Only the enclosing path is opened here,
				// because WriteNode writes the element itself.
				if (rightNode == null)
				{
					using (StartElements(queryElements, writer, false, keyValue))
					{
						writer.WriteNode(auxLeft[keyValue].Navigator, true);
					}
				}
				else if (AreEqual(NavigateSubtree(auxLeft[keyValue]), NavigateSubtree(auxRight[keyValue]), compDef, keyValue))
				{
					using (StartElements(queryElements, writer, false, keyValue))
					{
						writer.WriteNode(auxLeft[keyValue].Navigator, true);
					}
					auxRight.Remove(keyValue);
				}
				else
				{
					cancel = true;
					return;
				}
			}

			// What remains are keys added only on the right, or added on both sides but never
			// matched above; each is copied whole.
			foreach (string keyValue in auxRight.Keys)
			{
				DiffNode rightNode = rightNodes.Get(compDef, keyValue);

				using (StartElements(queryElements, writer, false, keyValue))
				{
					writer.WriteNode(auxRight[keyValue].Navigator, true);
				}
			}
		}

		/// <summary>
		/// Copies the instance's outer XML into a fresh XmlDocument, so the returned navigator's
		/// root holds this one component and not its surrounding document. AreEqual then searches
		/// from that root with "//" queries.
		/// </summary>
		private static XPathNavigator NavigateSubtree(ComponentInstance compInstance)
		{
			XmlDocument temp = new XmlDocument();
			temp.LoadXml(compInstance.Navigator.Clone().OuterXml);
			return temp.CreateNavigator();
		}

		/// <summary>
		/// Does a three-way merge of the attributes of one instance, writing the result to the
		/// element that is currently open. Example: base a=1, left a=1, right a=2 writes a=2; base
		/// a=1, left a=3, right a=2 sets cancel.
		/// </summary>
		private static void MergeXmlAttributes(ModelComponent compDef, XPathNavigator baseNav, XPathNavigator leftNav, XPathNavigator rightNav, XmlWriter writer, ref bool cancel)
		{
			IDictionary<string, string> auxBase = ModelInstance.LoadAttsHash(compDef, baseNav);
			IDictionary<string, string> auxLeft = ModelInstance.LoadAttsHash(compDef, leftNav);
			IDictionary<string, string> auxRight = ModelInstance.LoadAttsHash(compDef, rightNav);

			foreach (KeyValuePair<string, string> item in auxBase)
			{
				string leftValue, rightValue;
				// The matched keys are removed, so that after this loop auxLeft and auxRight hold
				// only the attributes each side added.
				if (auxLeft.TryGetValue(item.Key, out leftValue))
					auxLeft.Remove(item.Key);
				if (auxRight.TryGetValue(item.Key, out rightValue))
					auxRight.Remove(item.Key);
				if (leftValue != null && rightValue != null)
				{
					if (item.Value == leftValue)
						writer.WriteAttributeString(item.Key, rightValue);
					else if (item.Value == rightValue)
						writer.WriteAttributeString(item.Key, leftValue);
					else if (leftValue == rightValue)
						writer.WriteAttributeString(item.Key, leftValue);
					else
					{
						cancel = true;
						return;
					}
				}
				else if (leftValue != null || rightValue != null)
				{
					if (item.Value != (leftValue ?? rightValue))
					{
						cancel = true;
						return;
					}
				}
			}

			// Attributes added on the left. If the right added the same name, the values must
			// match; the shared key is then removed, so it is written only once.
			foreach (var pair in auxLeft)
			{
				string rightValue;
				if (auxRight.TryGetValue(pair.Key, out rightValue))
				{
					if (rightValue != pair.Value)
					{
						cancel = true;
						return;
					}
					auxRight.Remove(pair.Key);
				}
				writer.WriteAttributeString(pair.Key, pair.Value);
			}

			foreach (var pair in auxRight)
			{
				writer.WriteAttributeString(pair.Key, pair.Value);
			}
		}

		/// <summary>
		/// Merges the content of one matched instance, either as a single value or child by child,
		/// writing into the element that the caller opened.
		/// </summary>
		private static void MergeXmlComponent(string keyValue, ModelComponent compDef, DiffNode leftDiff, DiffNode rightDiff, XPathNavigator baseNav, XPathNavigator leftNav, XPathNavigator rightNav, XmlWriter writer, ref bool cancel)
		{
			if (compDef.Value.HasValue)
			{
				// An empty key, a "name()" key or an "@" attribute key is already present in the
				// element name or the attributes. Any other key is written as its own child path
				// holding the key text.
				if (!string.IsNullOrEmpty(compDef.Key) && compDef.Key != "name()" && compDef.Key[0] != '@')
				{
					using (StartElements(GetQueryElements(compDef.Key), writer, true, keyValue))
					{
						writer.WriteString(keyValue);
					}
				}

				// To avoid stack overflow
				if (compDef.Key.Query != compDef.Value.Query)
				{
					// The value query is run against each version, and only its first match is
					// merged.
					XPathNodeIterator iterBase = XPathCache.Select((string)compDef.Value, baseNav);
					XPathNodeIterator iterLeft = XPathCache.Select((string)compDef.Value, leftNav);
					XPathNodeIterator iterRight = XPathCache.Select((string)compDef.Value, rightNav);
					iterBase.MoveNext();
					iterLeft.MoveNext();
					iterRight.MoveNext();

					MergeXmlLeaf(compDef.Value.TrimSpaces, compDef.Value.IgnoreCase, iterBase, iterLeft, iterRight, writer, compDef.Value.IsLeafValue, compDef.Value.IsMergeable, ref cancel);
					return;
				}
			}
			else
			{
				// A component with no value is merged over its child node definitions in the
				// model's order, so the output keeps that child order.
				foreach (var node in compDef.Nodes)
				{
					string expression = ModelInstance.BuildQuery(node);
					XPathNodeIterator iterBase = XPathCache.Select(expression, baseNav.Clone());
					XPathNodeIterator iterLeft = XPathCache.Select(expression, leftNav.Clone());
					XPathNodeIterator iterRight = XPathCache.Select(expression, rightNav.Clone());
					ModelComponent nodeComp = ModelDefinition.Instance[node.Name];

					// A child with no component definition of its own is merged as one leaf. An
					// expression of "." means the node's own text, so only the value is written.
					// Such leaves are never merged line by line.
					if (nodeComp == null)
					{
						iterBase.MoveNext();
						iterLeft.MoveNext();
						iterRight.MoveNext();
						MergeXmlLeaf(node.TrimSpaces, node.IgnoreCase, iterBase, iterLeft, iterRight, writer, expression == ".", false, ref cancel);
						if (cancel)
							return;
					}
					else
					{
						// A child that is a component is merged again by key, using the child diff
						// lists of this instance's entries.
						MergeXmlByKey(nodeComp, leftDiff.Nodes, rightDiff.Nodes, iterBase, iterLeft, iterRight, writer, ref cancel);
						if (cancel)
							return;
					}
				}
			}

		}

		/// <summary>
		/// Does a three-way merge of a single value. Comparisons use the invariant culture, with
		/// optional case folding and optional trimming, but the value written is the node's own
		/// untrimmed text. Example: base "x", left "x", right "y" writes the right node; base "x",
		/// left "y", right "z" needs a line merge or cancels.
		/// </summary>
		private static void MergeXmlLeaf(bool trimSpaces, bool ignoreCase, XPathNodeIterator iterBase, XPathNodeIterator iterLeft, XPathNodeIterator iterRight, XmlWriter writer, bool isLeafValue, bool isMergeable, ref bool cancel)
		{
			string name = iterBase.Current.Name;
			string valueBase = ModelInstance.GetText(iterBase);
			string valueLeft = ModelInstance.GetText(iterLeft);
			string valueRight = ModelInstance.GetText(iterRight);
			if (trimSpaces)
			{
				valueBase = valueBase.Trim();
				valueLeft = valueLeft.Trim();
				valueRight = valueRight.Trim();
			}
			var diffMode = ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture;

			// The left side is unchanged, so the right side's value is taken whether it changed or
			// not.
			if (string.Equals(valueBase, valueLeft, diffMode))
			{
				WriteLeafValue(writer, isLeafValue, iterRight);
			}
			else if (string.Equals(valueBase, valueRight, diffMode))
			{
				WriteLeafValue(writer, isLeafValue, iterLeft);
			}
			else if (string.Equals(valueLeft, valueRight, diffMode))
			{
				WriteLeafValue(writer, isLeafValue, iterLeft);
			}
			else if (isMergeable)
			{
				try
				{
					IList<string> baseLines = SourceMergeHelper.GetLinesList(valueBase);
					IList<string> leftLines = SourceMergeHelper.GetLinesList(valueLeft);
					IList<string> rightLines = SourceMergeHelper.GetLinesList(valueRight);
					IList<string> mergedLines = BLServices.Merge.Merge(baseLines, leftLines, rightLines);
					if (isLeafValue)
						writer.WriteValue(SourceMergeHelper.GetSource(mergedLines));
					else
						writer.WriteElementString(name, SourceMergeHelper.GetSource(mergedLines));
				}
				catch
				{
					cancel = true;
				}
			}
			else
			{
				cancel = true;
			}
		}

		/// <summary>
		/// With isLeafValue, only the text of the current node is written. Otherwise the whole
		/// node, with its attributes and children, is copied.
		/// </summary>
		private static void WriteLeafValue(XmlWriter writer, bool isLeafValue, XPathNodeIterator iter)
		{
			if (isLeafValue)
				writer.WriteValue(iter.Current.Value);
			else
				writer.WriteNode(iter.Current, true);
		}

		private static DiffNodes GenerateMergeNodes(IXPathNavigable leftDoc, IXPathNavigable rightDoc)
		{
			// The cast requires BLServices.Comparer to be a ComparerService; any other
			// implementation makes the cast throw InvalidCastException.
			return ((ComparerService)BLServices.Comparer).Compare(leftDoc, rightDoc);
		}

		/// <summary>
		/// Returns true when the entry, or any entry below it at any depth, is an ATT_MOD. A null
		/// entry counts as unmodified.
		/// </summary>
		private static bool AnyModified(DiffNode diffNode)
		{
			if (diffNode == null)
				return false;
			if (diffNode.NodeType == NodeType.ATT_MOD)
				return true;
			else
				return (diffNode.Nodes.Where(node => AnyModified(node)).Any());
		}

		/// <summary>
		/// Closes, on disposal, the elements that StartElements opened, so a using block keeps
		/// start and end tags balanced.
		/// </summary>
		sealed class XmlElementCloser : IDisposable
		{
			readonly XmlWriter m_Writer;
			int m_TotalStarted;

			public XmlElementCloser(XmlWriter writer, int totalStarted)
			{
				m_Writer = writer;
				m_TotalStarted = totalStarted;
			}

			public void Dispose()
			{
				// The post-decrement leaves the counter at -1, so a second Dispose writes no
				// further end elements.
				while (m_TotalStarted-- > 0)
					m_Writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Opens an element for each path step except the last one, and opens the last one only
		/// when writeLastToken is set; a "name()" step is written as keyToken. Example: for
		/// ["a","b","c"], true opens a, b and c; false opens a and b. It returns null when nothing
		/// was opened, and a using block accepts that.
		/// </summary>
		static IDisposable StartElements(IEnumerable<string> elements, XmlWriter writer, bool writeLastToken, string keyToken)
		{
			string lastElement = null;
			int closerCount = 0;
			foreach (string el in elements)
			{
				if (lastElement != null)
				{
					writer.WriteStartElement(lastElement == "name()" ? keyToken : lastElement);
					closerCount++;
				}
				lastElement = el;
			}
			if (writeLastToken)
			{
				writer.WriteStartElement(lastElement == "name()" ? keyToken : lastElement);
				closerCount++;
			}
			return closerCount > 0 ? new XmlElementCloser(writer, closerCount) : null;
		}

		static IEnumerable<string> GetQueryElements(string xpath)
		{
			if (xpath == "*")
			{
				yield return "name()";
				yield break;
			}

			char[] endPosChars = new char[] { '[', '/' };
			int startPos = GetNextStartPos(xpath, 0);
			while (startPos < xpath.Length)
			{
				int endPos = xpath.IndexOfAny(endPosChars, startPos);
				string elementName;
				if (endPos != -1)
				{
					elementName = xpath.Substring(startPos, endPos - startPos);
					// After a predicate, the scan resumes at its closing bracket, which
					// GetNextStartPos then skips.
					startPos = (xpath[endPos] == '[') ? xpath.IndexOf(']', endPos) : endPos;
				}
				else
				{
					elementName = xpath.Substring(startPos);
					startPos = xpath.Length;
				}
				startPos = GetNextStartPos(xpath, startPos);
				yield return elementName;
			}
		}

		/// <summary>
		/// Moves pos past any run of '/', '*' or ']' characters. It returns xpath.Length when only
		/// such characters remain, which ends the loop in GetQueryElements.
		/// </summary>
		static int GetNextStartPos(string xpath, int pos)
		{
			char[] boundaries = new char[] { '/', '*', ']' };
			while (pos < xpath.Length && Array.Exists(boundaries, c => c == xpath[pos]))
				++pos;
			return pos;
		}

		/// <summary>
		/// Returns the last step of the path, or null when the path has no steps.
		/// </summary>
		static string GetLastElement(string xpath)
		{
			string last = null;
			foreach (string current in GetQueryElements(xpath))
				last = current;
			return last;
		}

		/// <summary>
		/// Gets a value indicating whether the specified nodes have the same values.
		/// </summary>
		/// <param name="left">The left navigator.</param>
		/// <param name="right">The right navigator.</param>
		/// <param name="compDef">The component to us in the comparison.</param>
		/// <param name="compKey">Unique key to identify the nodes</param>
		/// <returns><b>true</b> if the nodes are equal; <b>false</b> otherwise.</returns>
		static bool AreEqual(XPathNavigator left, XPathNavigator right, ModelComponent compDef, string compKey)
		{
			// NOTE: When the location query is not a Qname but really a query, it always crashes. So we have to avoid the comparison using this method.
			ModelComponent compare = compDef;
			// A relative location is rewritten to the first match of its last step anywhere under
			// the navigator's root. For a key that is not by position, the key is reset to a new
			// ComponentKey.
			if (compDef.Location[0] != '*' && compDef.Location[0] != '/')
			{
				compare = compDef.Clone();
				compare.Location = "//" + GetLastElement(compDef.Location) + "[1]";
				if (!compDef.Key.ByPos)
					compare.Key = new ModelComponent.ComponentKey();
			}
			else if (compDef.Location == "*")
			{
				compare = compDef.Clone();
				compare.Location = "//" + compKey;
			}

			bool componentFound = false;
			// The handler only records that the comparison reached the component at all;
			// differences and orphans are collected by the helper.
			EventHandler<NotifyStartComponentEventArgs> startEventHandler = new EventHandler<NotifyStartComponentEventArgs>(
				delegate(object sender, NotifyStartComponentEventArgs e)
				{
					componentFound = true;
				});

			// The shared subscriptions are detached in the finally block even if Compare throws.
			// New delegate instances built from the same target and method compare equal, so -=
			// removes them.
			ModelInstance r = new ModelInstance(left, right);
			ComparerHelper helper = new ComparerHelper();
			try
			{
				r.NotifyStartComponent += startEventHandler;
				r.DifferenceFound += new EventHandler<DifferenceFoundEventArgs>(helper.OnEventHappened<DifferenceFoundEventArgs>);
				r.OrphanFound += new EventHandler<OrphanFoundEventArgs>(helper.OnEventHappened<OrphanFoundEventArgs>);
				r.Compare(compare, false);
			}
			finally
			{
				r.NotifyStartComponent -= startEventHandler;
				r.DifferenceFound -= new EventHandler<DifferenceFoundEventArgs>(helper.OnEventHappened<DifferenceFoundEventArgs>);
				r.OrphanFound -= new EventHandler<OrphanFoundEventArgs>(helper.OnEventHappened<OrphanFoundEventArgs>);
			}
			// Two navigators with no attributes and no children count as equal even if the
			// comparison never found the component.
			return (componentFound && !helper.HasDifferences) || (IsEmpty(left) && IsEmpty(right));
		}

		static bool IsEmpty(XPathNavigator nav)
		{
			return !(nav.HasAttributes || nav.HasChildren);
		}

		#region ApplyChanges

		/// <summary>
		/// Applies the differences found in two XML documents to a third document.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <param name="updated">The updated.</param>
		/// <param name="editScript">The edit script.</param>
		/// <returns></returns>
		public static XPathDocument ApplyChanges(XPathDocument source, XPathDocument updated, DiffNodes editScript)
		{
			// Both documents are indexed before any selection, and the same indexed navigators
			// serve every component below.
			IndexingXPathNavigator docIndexedSource = ModelInstance.IndexDocument(source);
			IndexingXPathNavigator docIndexedUpdated = ModelInstance.IndexDocument(updated);

			StringBuilder sb = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(new StringWriter(sb)))
			{
				// An edit script with exactly one top-level entry is applied only to that entry's
				// component. Otherwise every component in the model definition is applied, in the
				// definition's order, to the same writer.
				if (editScript.Count == 1)
				{
					ModelComponent def = ModelDefinition.Instance[editScript[0].ComponentName];
					ApplyChanges(def, editScript, docIndexedSource, docIndexedUpdated, w);
				}
				else
				{
					foreach (ModelComponent def in ModelDefinition.Instance)
						ApplyChanges(def, editScript, docIndexedSource, docIndexedUpdated, w);
				}
			}

			return new XPathDocument(new StringReader(sb.ToString()));
		}

		/// <summary>
		/// Applies the changes to a single component of a model.
		/// </summary>
		/// <param name="compDef">The comp def.</param>
		/// <param name="editScript">The edit script.</param>
		/// <param name="docIndexedSource">The doc indexed source.</param>
		/// <param name="docIndexedUpdated">The doc indexed updated.</param>
		/// <param name="writer">The writer.</param>
		static void ApplyChanges(ModelComponent compDef, DiffNodes editScript, XPathNavigator docIndexedSource, XPathNavigator docIndexedUpdated, XmlWriter writer)
		{
			// If the model does not contain any rule for this component, 
			// we assume that there won't be any changes in the updated doc const cause.
			if (compDef.Location == "*")
				return;

			// The selection is made from the indexed root of each document.
			XPathNodeIterator iterSource = docIndexedSource.Select(compDef.Location);
			XPathNodeIterator iterUpdated = docIndexedUpdated.Select(compDef.Location);
			ApplyChanges(compDef, editScript, iterSource, iterUpdated, writer);
		}

		/// <summary>
		/// Applies the changes to a single component of a model.
		/// </summary>
		/// <param name="compDef">The comp def.</param>
		/// <param name="editScript">The edit script.</param>
		/// <param name="iterSource">The iterat er source.</param>
		/// <param name="iterUpdated">The iterat er updated.</param>
		/// <param name="writer">The writer.</param>
		 static void ApplyChanges(ModelComponent compDef, DiffNodes editScript, XPathNodeIterator iterSource, XPathNodeIterator iterUpdated, XmlWriter writer)
		{
			 // Load all the data of the component decomposed by its parts and store it in a hash for easy lookup by the key.
            IDictionary<string, ComponentInstance> auxSource = ModelInstance.LoadValuesHash(compDef, iterSource);
            // The source and updated instances are keyed by the same component definition, so a
            // key matches the same instance in both documents.
            IDictionary<string, ComponentInstance> auxUpdated = ModelInstance.LoadValuesHash(compDef, iterUpdated);
			
            // If both items are empty, there was no match for the XPath, 
			// so the behavior of the model shouldn't change here.
            if (auxSource.Count == 0 && auxUpdated.Count == 0)
                return;

			// The steps of the location path are used to reopen each written instance's ancestors
			// by name.
			IList<string> queryElements = new List<string>(GetQueryElements(compDef.Location));

            foreach (string keyValue in auxSource.Keys)
            {
                DiffNode diffNode = editScript.Get(compDef, keyValue);
                // An instance whose entry is EQUAL writes nothing in this pass.
                if (diffNode.NodeType != NodeType.EQUAL)
                {
                    XPathNavigator navSource = auxSource[keyValue].Navigator;
                    ComponentInstance instanceUpdated;
                    // Kept in the updated document: the element is reopened and filled from the
                    // attributes and content that the entry's type selects.
                    if (auxUpdated.TryGetValue(keyValue, out instanceUpdated))
                    {
                        XPathNavigator navUpdated = instanceUpdated.Navigator;
						using (StartElements(queryElements, writer, true, keyValue))
						{
							ApplyChangesAttributes(compDef, diffNode, navSource.Clone(), navUpdated.Clone(), writer);
							ApplyChangesComponent(keyValue, compDef, diffNode, navSource, navUpdated, writer);
						}
                    }
					else
					{
                    	// The key is missing from the updated document, so the source subtree is
                    	// copied whole under its ancestor path.
                    	using (StartElements(queryElements, writer, false, keyValue))
	                        writer.WriteNode(navSource, true);
					}
                }
                // Removing processed keys leaves only the instances that are new in the updated
                // document.
                auxUpdated.Remove(keyValue);
            }

            // Keys found only in the updated document are copied whole from it.
            foreach (string keyValue in auxUpdated.Keys)
            {
                editScript.Get(compDef, keyValue);
            	using (StartElements(queryElements, writer, false, keyValue))
                    writer.WriteNode(auxUpdated[keyValue].Navigator, true);
            }
		}


        /// <summary>
        /// Applies the changes to the attributes of a node
        /// </summary>
        /// <param name="compDef">The comp def.</param>
        /// <param name="diffNode">The diff node.</param>
        /// <param name="sourceNav">The navigator of the source node.</param>
        /// <param name="updatedNav">The navigator of the updated node.</param>
        /// <param name="writer">The writer.</param>
        static void ApplyChangesAttributes(ModelComponent compDef, DiffNode diffNode, XPathNavigator sourceNav, XPathNavigator updatedNav, XmlWriter writer)
        {
            // ELM_DEL keeps the source attributes. ATT_MOD falls through to ELM_INS, and both take
            // the updated attributes. Any other type writes no attributes.
            switch (diffNode.NodeType)
            {
                case NodeType.ELM_DEL:
                    IDictionary<string, string> auxSource = ModelInstance.LoadAttsHash(compDef, sourceNav);
                    foreach (KeyValuePair<string, string> içaux in auxSource)
                    {
                        writer.WriteAttributeString(içaux.Key, içaux.Value);
                    }
                    break;
                case NodeType.ATT_MOD:
                    
                case NodeType.ELM_INS:
                    IDictionary<string, string> auxUpdated = ModelInstance.LoadAttsHash(compDef, updatedNav);
                    foreach (KeyValuePair<string, string> içaux in auxUpdated)
                    {
                        writer.WriteAttributeString(içaux.Key, içaux.Value);
                    }
                    break;
            }
        }

        static void ApplyChangesComponent(string keyValue, ModelComponent compDef, DiffNode diffNode, XPathNavigator sourceNav, XPathNavigator updatedNav, XmlWriter writer)
        {
            // The same key and value handling as MergeXmlComponent, except that no comparison is
            // made: the entry's type alone picks which side's value is written.
            if (compDef.Value.HasValue)
            {
                // If the key is empty, comp query and value are the same
                if (!string.IsNullOrEmpty(compDef.Key) && compDef.Key != "name()" && compDef.Key[0] != '@')
                {
                    using (StartElements(GetQueryElements(compDef.Key), writer, true, keyValue))
                        writer.WriteString(keyValue);
                }

                // To avoid stack overflow
                if (compDef.Key.Query != compDef.Value.Query)
                {
                    XPathNodeIterator iterSource = XPathCache.Select((string)compDef.Value, sourceNav);
                    XPathNodeIterator iterUpdated = XPathCache.Select((string)compDef.Value, updatedNav);
                    iterSource.MoveNext();
                    iterUpdated.MoveNext();

                    ApplyChangesLeaf(diffNode, compDef.Value.IsLeafValue, iterSource, iterUpdated, writer);
                }
            }

            // Unlike the merge path, the child nodes are processed even when the component also
            // has a value.
            foreach (var node in compDef.Nodes)
            {
                string expression = ModelInstance.BuildQuery(node);
                XPathNodeIterator iterSource = XPathCache.Select(expression, sourceNav.Clone());
                XPathNodeIterator iterUpdated = XPathCache.Select(expression, updatedNav.Clone());
				ModelComponent nodeComp = ModelDefinition.Instance[node.Name];
                
                if (nodeComp == null)
                {
                    iterSource.MoveNext();
                    iterUpdated.MoveNext();
                    ApplyChangesLeaf(diffNode, false, iterSource, iterUpdated, writer);
                }
                else
                {
                    // Nested components are applied with the child entries of this instance's
                    // entry.
                    ApplyChanges(nodeComp, diffNode.Nodes, iterSource, iterUpdated, writer);
                }
            }

        }

		/// <summary>
		/// Picks the source value for ELM_DEL and the updated value for ELM_INS and ATT_MOD; any
		/// other type writes nothing.
		/// </summary>
		static void ApplyChangesLeaf(DiffNode diffNode, bool isLeafValue, XPathNodeIterator iterSource, XPathNodeIterator iterUpdated, XmlWriter writer)
		{
			switch (diffNode.NodeType)
			{
				case NodeType.ELM_DEL:
					WriteLeafValue(writer, isLeafValue, iterSource);
					break;
				case NodeType.ELM_INS:
				case NodeType.ATT_MOD:
					WriteLeafValue(writer, isLeafValue, iterUpdated);
					break;
			}
		}

	#endregion
	}
}
