using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Xml.XPath;

using Mvp.Xml.Common.XPath;
using Jalnora.Packages.Comparer.BL.Events;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.Architecture.Common.Events.Comparer;

namespace Jalnora.Packages.Comparer.BL.Model
{
	/// <summary>
	/// Compares two model documents component by component and raises start, end, difference and
	/// orphan events; any handler can stop the whole walk by setting Cancel.
	/// </summary>
	public class ModelInstance
	{
		private IndexingXPathNavigator m_DocumentIndexedNew;
		private readonly XPathNavigator m_NewNavigator;
		private IndexingXPathNavigator m_DocumentIndexedOld;
		private readonly XPathNavigator m_OldNavigator;
		
		public ModelInstance(IXPathNavigable oldDoc, IXPathNavigable newDoc) : this(oldDoc.CreateNavigator(), newDoc.CreateNavigator())
		{
		}

		public ModelInstance(XPathNavigator oldNav, XPathNavigator newNav)
		{
			m_OldNavigator = oldNav;
			m_NewNavigator = newNav;
		}
		
		#region NotifyStartComponent event
		public event EventHandler<NotifyStartComponentEventArgs> NotifyStartComponent;
		public bool Canceled { get; private set; }
		
		// Just to abstract the handling of Canceled from the users of the instance.
		private void OnEventHappened<TEventArgs>(EventHandler<TEventArgs> handler, TEventArgs e) where TEventArgs : EventArgs
		{
			if (handler == null)
			{
				return;
			}

			// Canceled is overwritten after each event that carries CancelEventArgs, so a later
			// handler call with Cancel false clears an earlier cancel; callers check it right
			// after each raise.
			handler(this, e);
			var cancelArgs = e as CancelEventArgs;
			if (cancelArgs != null)
			{
				Canceled = cancelArgs.Cancel;
			}
		}

		#endregion

		#region NotifyEndComponent event

		public event EventHandler<System.ComponentModel.CancelEventArgs> NotifyEndComponent;

		#endregion

		#region OrphanFound event

		public event EventHandler<OrphanFoundEventArgs> OrphanFound;

		#endregion

		#region DifferenceFound event

		public event EventHandler<DifferenceFoundEventArgs> DifferenceFound;

		#endregion

		#region Service methods

		/// <summary>
		/// Initializes the indexes for new and old documents.
		/// </summary>
		/// <param name="baseComp">Base component to start indexing with</param>
		private void InitializeDocuments(ModelComponent baseComp)
		{
			m_DocumentIndexedNew = IndexDocument(m_NewNavigator, baseComp);
			m_DocumentIndexedOld = IndexDocument(m_OldNavigator, baseComp);
		}

		/// <summary>
		/// Returns a new indexed document from the given source.
		/// All keys of the model definition will be indexed.
		/// </summary>
		/// <param name="doc">The source data.</param>
		/// <returns>An indexed document.</returns>
		public static IndexingXPathNavigator IndexDocument(XPathDocument doc)
		{
			return IndexDocument(doc.CreateNavigator(), null);
		}

		/// <summary>
		/// Returns a new indexed document from the given source.
		/// When a base component is given, it replaces the model component of the same name.
		/// </summary>
		/// <param name="nav">The navigator used to index.</param>
		/// <param name="baseComp">The component to be indexed.</param>
		/// <returns>An indexed document.</returns>
		private static IndexingXPathNavigator IndexDocument(XPathNavigator nav, ModelComponent baseComp)
		{
			var indexedDoc = new IndexingXPathNavigator(nav);
			bool anyIndex = false;
			foreach (var comp in ModelDefinition.Instance)
			{
				// When a base component is given, it takes the place of the definition entry with
				// the same name, so its key and location drive the index.
				var modelComp = (baseComp == null || comp.Name != baseComp.Name) ? comp : baseComp;
				if (!string.IsNullOrEmpty((string)modelComp.Key))
				{
					indexedDoc.AddKey(modelComp.Name, modelComp.Location, (string)modelComp.Key);
					anyIndex = true;
				}
			}

			// BuildIndexes is skipped when no component has a key, leaving a plain navigator over
			// the source.
			if (anyIndex)
			{
				indexedDoc.BuildIndexes();
			}

			return indexedDoc;
		}

		/// <summary>
		/// Compares a new document with a old one.
		/// </summary>
		/// <param name="startWith">The node used as base node to create script for a single bloc.</param>
		/// <param name="buildingScript">If true the comparer works in script mode for merges. Otherwise false</param>
		internal void Compare(ModelComponent startWith, bool buildingScript)
		{
			InitializeDocuments(startWith);

			if (startWith == null)
			{
				foreach (ModelComponent c in ModelDefinition.Instance)
				{
					// Components located at "*" are never walked from the top level; they are
					// reached only as children through CompareComponent.
					if (c.Location != "*")
					{
						XPathNodeIterator oldIter = m_DocumentIndexedOld.Select(c.Location);
						XPathNodeIterator newIter = m_DocumentIndexedNew.Select(c.Location);

						CompareByKey(c, oldIter, newIter, false, buildingScript);

						if (Canceled) 
						{
							return;
						}
					}
				}
			}
			else
			{
				XPathNodeIterator oldIter = m_DocumentIndexedOld.Select(startWith.Location);
				XPathNodeIterator newIter = m_DocumentIndexedNew.Select(startWith.Location);

				Guid parsedGuid;
				// A start component whose name parses as a GUID is treated as a part, which lets
				// the Property "IsDefault" orphan be ignored below.
				bool callingFromPart = Jalnora.Common.Helpers.Strings.GuidString.TryParseGuid(startWith.Name, out parsedGuid);

				CompareByKey(startWith, oldIter, newIter, callingFromPart, buildingScript);
			}
		}

		/// <summary>
		/// Makes comparision of a single component. This works on non key atts
		/// </summary>
		private void CompareComponent(string keyValue, ModelComponent compDef, XPathNavigator oldDocument, XPathNavigator newDocument, bool callingFromPart, bool buildingScript)
		{
			if (compDef.Value.HasValue)
			{
				XPathNodeIterator oldIter = XPathCache.Select((string)compDef.Value, oldDocument);
				XPathNodeIterator newIter = XPathCache.Select((string)compDef.Value, newDocument);
				// Each iterator is advanced once so its Current is the first match; GetText falls
				// back to an empty string when nothing matched.
				oldIter.MoveNext();
				newIter.MoveNext();
				CompareLeaf(keyValue, compDef, compDef.Value.TrimSpaces, compDef.Value.IgnoreCase, oldIter, newIter);
			}
			else
			{
				//Indicates when the comparing is being made from a property processing.
				//When the comparer process any "Part" it could mark this property as "default" when the part
				//was processed directly (for example Form) 
				
				Guid value;
				// The part flag carries down only into "Properties", or is set again by any
				// component named with a GUID; elsewhere it resets to false.
				callingFromPart = (callingFromPart && compDef.Name == "Properties") || Jalnora.Common.Helpers.Strings.GuidString.TryParseGuid(compDef.Name, out value);
				foreach (SingleNode node in compDef.Nodes)
				{
					string selector = BuildQuery(node);
					// Clones keep the selects from moving the shared navigators, which later nodes
					// in the loop still need at the component root.
					XPathNodeIterator oldIter = XPathCache.Select(selector, oldDocument.Clone());
					XPathNodeIterator newIter = XPathCache.Select(selector, newDocument.Clone());

					ModelComponent child = ModelDefinition.Instance[node.Name];
					// Nodes with no definition of their own are compared as leaves; the rest
					// recurse through key matching.
					if (child == null)
					{
						oldIter.MoveNext();
						newIter.MoveNext();
						CompareLeaf(keyValue, compDef, node.TrimSpaces, node.IgnoreCase, oldIter, newIter);
						if (Canceled)
						{
							return;
						}
					}
					else
					{
						CompareByKey(child, oldIter, newIter, callingFromPart, buildingScript);
						if (Canceled) 
						{
							return;
						}
					}
				}
			}
		}

		public static string BuildQuery(SingleNode node)
		{
			return node.Query;
		}

		/// <summary>
		/// Generates the results of comparing by key two components
		/// </summary>
		private void CompareByKey(ModelComponent compDef, XPathNodeIterator iterOld, XPathNodeIterator iterNew, bool callingFromPart, bool buildingScript)
		{
			IDictionary<string, ComponentInstance> newDocumentInstances = LoadValuesHash(compDef, iterNew);
			IDictionary<string, ComponentInstance> oldDocumentInstances = LoadValuesHash(compDef, iterOld);

			foreach (KeyValuePair<string, ComponentInstance> newInstance in newDocumentInstances)
			{
				string key = newInstance.Key;

				XPathNavigator newNavigator = newInstance.Value.Navigator;

				ComponentInstance oldInstance;
				if (oldDocumentInstances.TryGetValue(key, out oldInstance))
				{
					var oldNavigator = oldInstance.Navigator;
					// Matched old entries are removed, so whatever is left after this loop exists
					// only in the old document.
					oldDocumentInstances.Remove(key);

					// Start is raised before attributes and children so a listener can nest their
					// events under this component; End closes it.
					OnEventHappened(NotifyStartComponent, new NotifyStartComponentEventArgs(compDef.Name, key, ! compDef.Key.IgnoreCase));
					CompareAttributes(compDef, oldNavigator.Clone(), newNavigator.Clone());
					if (Canceled)
					{
						return;
					}

					CompareComponent(key, compDef, oldNavigator, newNavigator, callingFromPart, buildingScript);
					if (Canceled)
					{
						return;
					}

					OnEventHappened(NotifyEndComponent, new System.ComponentModel.CancelEventArgs());
					if (Canceled)
					{
						return;
					}
				}
				else
				{
					// Log component located only in the new doc
					if (! CanIgnoreOrphan(compDef, callingFromPart, key, newNavigator, buildingScript))
					{
						OnEventHappened(OrphanFound, new OrphanFoundEventArgs(compDef.Name, key, ! compDef.Key.IgnoreCase, OrphanSide.New));
						if (Canceled)
						{
							return;
						}
					}
				}
			}

			foreach (KeyValuePair<string, ComponentInstance> newInstance in oldDocumentInstances)
			{
				string key = newInstance.Key;
				XPathNavigator oldNavigator = newInstance.Value.Navigator;

				if (! CanIgnoreOrphan(compDef, callingFromPart, key, oldNavigator, buildingScript))
				{
					// Log component located only in the old doc
					OnEventHappened(OrphanFound, new OrphanFoundEventArgs(compDef.Name, key, ! compDef.Key.IgnoreCase, OrphanSide.Old));
					if (Canceled)
					{
						return;
					}
				}
			}
		}

		private static bool CanIgnoreOrphan(ModelComponent compDef, bool callingFromPart, string key, XPathNavigator value, bool buildingScript)
		{
			// Orphans are never ignored in script mode, so the merge script sees every one-sided
			// item.
			return !buildingScript && ((callingFromPart && compDef.Name == "Property" && key == "IsDefault") || 
									   (compDef.IgnoreIfEmpty && !MoveToValueContent(compDef, value)));
		}

		private static bool MoveToValueContent(ModelComponent compDef, XPathNavigator value)
		{
			XPathNavigator valueNav = value.Clone();
			if (compDef.Value.HasValue)
			{
				XPathNodeIterator iter = XPathCache.Select((string)compDef.Value, valueNav);
				iter.MoveNext();
				valueNav = iter.Current;
			}
			
			// A component counts as empty when its value node, or the node itself, has no child.
			return valueNav.MoveToFirstChild();
		}

		/// <summary>
		/// Returns a hash table containing name-navigator of model component
		/// </summary>
		public static IDictionary<string, ComponentInstance> LoadValuesHash (ModelComponent compDef, XPathNodeIterator xpathIter)
		{
			// Key comparison follows the component's IgnoreCase flag, so "Abc" and "ABC" match
			// when it is set.
			IDictionary<string, ComponentInstance> hash = new Dictionary<string, ComponentInstance>(compDef.Key.IgnoreCase ? StringComparer.InvariantCultureIgnoreCase : StringComparer.InvariantCulture);

			int pos = 1;
			while (xpathIter.MoveNext())
			{
				string id;

				//It can happen that a key "not by position" value will be the same as a "by position"
				//one, so it's not aceptable to use "-" since with an occurence like
				//<NODE NAME="Attributes" ..>
				//	<NODE>ABC</NODE>
				//  <NODE>-</NODE>
				//  <NODE>-3</NODE>
				//</NODE>
				//and a key value like <KEY>name(), NODE</KEY> (to match "Attribute" component)
				//the first node "ABC" will generate the key "-" and the second node "-" will cause the comparer to throw an exception.

				if (!compDef.Key.ByPos)
				{
					// "name()" uses the element name; any other key is an XPath whose matches are
					// joined, e.g. "A, B".
					if ((string)compDef.Key != "name()")
					{
						XPathNodeIterator keyIterator = XPathCache.Select((string)compDef.Key, xpathIter.Current);
						StringBuilder sb = new StringBuilder();
						string sepa = "";
						while (keyIterator.MoveNext())
						{
							// In this spot we flat the key to support multiple key nodes.
							sb.Append(sepa).Append(keyIterator.Current.Value);
							sepa = ", ";
						}

						id = sb.ToString();
					}
					else
					{
						id = xpathIter.Current.Name;
					}
					// Ignore certain items
					if (ShouldIgnoreValue(compDef, id))
					{
						continue;
					}

					//Now if the key happen to be already in the hash, we'll add a consecutive code
					//to every repeated id generated in this spot.
					int subId = 1;
					string baseKey = id;
					while (hash.ContainsKey(id))
					{
						subId++;
						id = baseKey + ", (" + subId + ")";
					}
				}
				else
				{
					// By-position keys are the 1-based order of the match, so "1" matches "1" on
					// the other side regardless of content.
					id = pos.ToString();
				}
				
				hash.Add(id, new ComponentInstance(id, pos, xpathIter.Current.Clone()));
				// pos counts only kept nodes; ignored values skip the increment through continue.
				pos++;
			}

			return hash;
		}

		private static bool ShouldIgnoreValue(ModelComponent compDef, string id)
		{
			return compDef.ShouldIgnoreValue(id);
		}

		/// <summary>
		/// Makes comparision between two leaf nodes
		/// </summary>
		private void CompareLeaf(string componentKeyValue, ModelComponent compDef, bool trimSpaces, bool ignoreCase, XPathNodeIterator iterOld, XPathNodeIterator iterNew)
		{
			string oldValue = GetText(iterOld);
			string newValue = GetText(iterNew);

			string oldCompare = oldValue;
			string newCompare = newValue;
			if (trimSpaces) 
			{
				// Trimming is only for the comparison; the event reports the untrimmed values.
				oldCompare = oldValue.Trim();
				newCompare = newValue.Trim();
			}
			
			if (string.Compare(oldCompare, newCompare, ignoreCase) == 0)
			{
				return;
			}

			OnEventHappened<DifferenceFoundEventArgs>(DifferenceFound, new DifferenceFoundEventArgs(compDef.Name, componentKeyValue, oldValue, newValue, ! compDef.Key.IgnoreCase));
		}

		/// <summary>
		/// Compares the attributes of two nodes.
		/// </summary>
		private void CompareAttributes(ModelComponent compDef, XPathNavigator oldNav, XPathNavigator newNav)
		{
			IDictionary<string, string> oldAtts = LoadAttsHash(compDef, oldNav);
			IDictionary<string, string> newAtts = LoadAttsHash(compDef, newNav);

			string oldAttValue;
			foreach (KeyValuePair<string, string> newAtt in newAtts)
			{
				if (oldAtts.TryGetValue(newAtt.Key, out oldAttValue))
				{
					oldAtts.Remove(newAtt.Key);
					if (newAtt.Value != oldAttValue)
					{
						// Attribute events carry an empty component name, which the diff builder
						// reads as a change to the current node.
						OnEventHappened(DifferenceFound, new DifferenceFoundEventArgs(string.Empty, newAtt.Key, oldAttValue, newAtt.Value, ! compDef.Key.IgnoreCase));
						if (Canceled)
						{
							return;
						}
					}
				}
				else
				{
					OnEventHappened(OrphanFound, new OrphanFoundEventArgs(string.Empty, newAtt.Key, ! compDef.Key.IgnoreCase, OrphanSide.New));
					if (Canceled)
					{
						return;
					}
				}
			}

			foreach (KeyValuePair<string, string> oldAtt in oldAtts)
			{
				OnEventHappened(OrphanFound, new OrphanFoundEventArgs(string.Empty, oldAtt.Key, ! compDef.Key.IgnoreCase, OrphanSide.Old));
				if (Canceled)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Returns a hash table containing name-value of the atts of a node
		/// </summary>
		public static IDictionary<string, string> LoadAttsHash(ModelComponent compDef, XPathNavigator xpathNav)
		{
			// Ordinal, case-sensitive names; the indexer keeps the last value if a name repeats.
			IDictionary<string, string> hash = new Dictionary<string, string>();

			if (xpathNav.MoveToFirstAttribute())
			{
				do
				{
					if (compDef.CanProcessAtt(xpathNav.Name))
					{
						// Only attributes the definition allows are compared.
						hash[xpathNav.Name] = xpathNav.Value;
					}
				}
				while (xpathNav.MoveToNextAttribute());
			}

			return hash;
		}

		/// <summary>
		/// Gets value of a node
		/// </summary>
		public static string GetText(XPathNodeIterator iter)
		{
			// Count on an iterator that matched nothing yields empty text instead of reading a
			// missing Current.
			if (iter.Count == 0)
			{
				return string.Empty;
			}

			return iter.Current.Value;
		}

		#endregion
	}
}
