/*
 * Compares an old and a new XML document component by component and reports the outcome only
 * through events, which also carry progress and let any handler cancel the run. Callers build the
 * instance, set TransformationsFolder if stylesheets are used, and call InitializeDocuments before
 * Compare, because Compare selects through the indexed navigators that InitializeDocuments
 * creates. Compare hands each enabled component's node sets to CompareByKey, which pairs old and
 * new nodes by key, compares their attributes and passes them to CompareComponent.
 * CompareComponent sends child nodes that name another component back to CompareByKey and compares
 * the rest as leaf values. A single ref bool threads the cancel flag through every level, and the
 * m_Total and m_Current progress counters are shared across the whole run.
 */
namespace Jalnora.Comparer.Core
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Xml.XPath;
	using System.Xml.Xsl;
	using System.Diagnostics;
	using System.IO;

	using Mvp.Xml.Common.XPath;

	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Xsl;

	/// <summary>
	/// Compares an old and a new model document according to a model definition.
	/// </summary>
	public class ModelInstance
	{
		/// <summary>
		/// Only stores the references; no navigator or index exists until InitializeDocuments runs.
		/// </summary>
		public ModelInstance(XPathDocument oldDoc, XPathDocument newDoc, ModelDocumentDefinition def)
		{
			this.definition = def;
			this.documentOld = oldDoc;
			this.documentNew = newDoc;
		}

		#region Public members

		/// <summary>
		/// Transformations folder.
		/// </summary>
		public string TransformationsFolder
		{
			// ApplyXsl joins stylesheet file names onto this folder with Path.Combine.
			set { transformationsFolder = value; }
			get { return transformationsFolder; }
		}

		/// <summary>
		/// Gets a byte array from a string.
		/// </summary>
		/// <param name="source">string source</param>
		/// <returns>byte array</returns>
		public static byte[] ToByteArray(string source)
		{
			// Null input gives null rather than an exception; GetBytes writes no UTF-8 byte order
			// mark.
			if (source == null)
				return null;

			return Encoding.UTF8.GetBytes(source);	
		}

		/// <summary>
		/// Gets a memory stream for a string source.
		/// </summary>
		/// <param name="source">simple string source</param>
		/// <returns>the memory stream</returns>
		public static MemoryStream ToMemoryStream(string source)
		{
			byte[] sourceBytes = ModelInstance.ToByteArray(source);

			if (sourceBytes == null)
				return null;

			// The stream is read-only (writable false), and its buffer is exposed (publiclyVisible
			// true), so GetBuffer works on it.
			return new MemoryStream(sourceBytes, 0, sourceBytes.Length, false, true);
		}
		#endregion

		/// <summary>
		/// Raised when a component is beginning comparison.
		/// </summary>
		public event EventHandler<NotifyStartComponentEventArgs> NotifyStartComponent;
		/// <summary>
		/// Raised for a component which has been compared.
		/// </summary>
		public event EventHandler<NotifyEndComponentEventArgs> NotifyEndComponent;
		/// <summary>
		/// Raised for messages which are informational, which are not are used for differences.
		/// </summary>
		public event EventHandler<NotifyMessageEventArgs> NotifyMessage;
		/// <summary>
		/// Raised fo differences.  These messages include the values of 
		/// the differing elements/attributes in the old and new documents.
		/// </summary>
		public event EventHandler<NotifyDifferenceEventArgs> NotifyDifference;
		/// <summary>
		/// Raised to convey progress when iterating through node lists.
		/// </summary>
		public event EventHandler<NotifyProgressEventArgs> NotifyProgress;
		/// <summary>
		/// Raised when a model comparison is finished.
		/// </summary>
		public event EventHandler<NotifyEndComparisonEventArgs> NotifyEndComparison;

		#region Event firing methods

		/// <summary>
		/// Each raiser fires only when there are subscribers, then copies the args' Cancel back
		/// into the caller's flag; with no subscribers the flag is left unchanged. Callers check
		/// the flag right after each call and return up the call chain.
		/// </summary>
		private void OnNotifyProgress(NotifyProgressEventArgs args, ref bool cancel)
		{
			if (NotifyProgress != null)
			{
				NotifyProgress(this, args);
				cancel = args.Cancel;
			}
		}
		
		private void OnNotifyMessage(NotifyMessageEventArgs args, ref bool cancel)
		{
			if (NotifyMessage != null)
			{
				NotifyMessage(this, args);
				cancel = args.Cancel;
			}
		}
		
		private void OnNotifyStartComponent(NotifyStartComponentEventArgs args, ref bool cancel)
		{
			if (NotifyStartComponent != null)
			{
				NotifyStartComponent(this, args);
				cancel = args.Cancel;
			}
		}
		
		private void OnNotifyEndComponent(NotifyEndComponentEventArgs args, ref bool cancel)
		{
			if (NotifyEndComponent != null)
			{
				NotifyEndComponent(this, args);
				cancel = args.Cancel;
			}
		}
		
		/// <summary>
		/// Takes no cancel flag because the comparison is already over when this fires.
		/// </summary>
		private void OnNotifyEndComparison(NotifyEndComparisonEventArgs args)
		{
			if (NotifyEndComparison != null)
			{
				NotifyEndComparison(this, args);
			}
		}

		private void OnNotifyDifference(NotifyDifferenceEventArgs args, ref bool cancel)
		{
			if (NotifyDifference != null)
			{
				NotifyDifference(this, args);
				cancel = args.Cancel;
			}
		}
		
		#endregion

	    
		
		/// <summary>
		/// Registers one key per component that has a non-empty Key, named after the component, on
		/// both navigators. A null Key throws, while an empty Key means CompareByKey matches nodes
		/// by position, so no key is registered. Indexes are built only if at least one key was
		/// added.
		/// </summary>
		public void InitializeDocuments()
		{
			this.documentIndexedOld = new IndexingXPathNavigator(this.documentOld.CreateNavigator());
			this.documentIndexedNew = new IndexingXPathNavigator(this.documentNew.CreateNavigator());
			
			bool f_addkey = false;

			foreach (ModelComponent elem in this.definition.Components)
			{
				if (elem.Key == null)
					throw new ApplicationException ("Key element expected for " + elem.Name);

				if (elem.Key.Length > 0)
				{
					this.documentIndexedOld.AddKey(elem.Name, elem.Location, elem.Key);
					this.documentIndexedNew.AddKey(elem.Name, elem.Location, elem.Key);
					
					f_addkey = true;
				}
			}

			if (f_addkey)
			{
            	this.documentIndexedOld.BuildIndexes();
            	this.documentIndexedNew.BuildIndexes();
			}
		}
		
		/// <summary>
		/// Compares all enabled components of the old and new documents.
		/// </summary>
		public void Compare()
		{
			// Local variables 
			Stopwatch sw = new Stopwatch();
			// Timing covers the whole walk, including a cancelled or failed one, because the
			// finally block reports it.
			sw.Start(); 

			bool cancel = false;
	        
			try
			{
				// Reset so a repeated Compare starts its node progress from zero; CompareByKey
				// grows the total as it reaches nested components.
				this.m_Total = 0;
				this.m_Current = 0;

				int components_current = 0;

				foreach( ModelComponent componentDefinition in this.definition.Components)
				{
					if (componentDefinition.Enabled)
					{
						XPathNodeIterator iterOld = this.documentIndexedOld.Select(componentDefinition.Location);
						XPathNodeIterator iterNew = this.documentIndexedNew.Select(componentDefinition.Location);

						this.CompareByKey(componentDefinition, iterOld, iterNew, ref cancel);

						if (cancel)
							return;
					}

					// This progress counts components, disabled ones included, so with three
					// components the handlers see 1/3, 2/3 and 3/3. The same event also carries
					// node-level progress from CompareByKey.
					this.OnNotifyProgress(new NotifyProgressEventArgs(++components_current,
																	  this.definition.Components.Count), ref cancel);
					if (cancel)
						return;
				}
			}
			finally
			{
				// NotifyEndComparison fires even after a cancel or an exception, with the elapsed
				// whole milliseconds as text.
				sw.Stop();

				this.OnNotifyEndComparison(new NotifyEndComparisonEventArgs(Decimal.Round(sw.ElapsedMilliseconds,2).ToString()));
			}
		}

		void CompareComponent(string keyValue, ModelComponent compDefinition,
							XPathNavigator oldDocument, XPathNavigator newDocument,
			                ref bool cancel)
		{
			// Check the value of the element, i.e. the element is of type <element>value</element>
			// and not a structure like <element><element2/></element>
			if (compDefinition.HasValue())
			{
				// The component's own text value is compared first, with no node definition, so
				// CompareLeaf names it "." and takes its content from the component.
				XPathNodeIterator iterOldValue = XPathCache.Select(compDefinition.ValueQuery, oldDocument);
				XPathNodeIterator iterNewValue = XPathCache.Select(compDefinition.ValueQuery, newDocument);
				// MoveNext positions Current for GetText. An empty result is still passed on, and
				// GetText turns it into an empty string, so a value present on one side only shows
				// up as a difference.
				iterOldValue.MoveNext();
				iterNewValue.MoveNext();

				this.CompareLeaf(keyValue, compDefinition, null, iterOldValue, iterNewValue, ref cancel);
				if (cancel)
					return;
			}

			foreach(SingleNode node in compDefinition.Nodes)
			{
				if(node.Enabled)
				{
					// Each side gets its own query, because variables are resolved against that
					// side's node and can differ. The clones keep the stored navigators from being
					// moved.
					string oldQuery = BuildQuery(compDefinition, node, oldDocument.Clone());
					XPathNodeIterator iterOldNode = XPathCache.Select(oldQuery, oldDocument.Clone());

					string newQuery = BuildQuery(compDefinition, node, newDocument.Clone());
					XPathNodeIterator iterNewNode = XPathCache.Select(newQuery, newDocument.Clone());

					// A child node whose name matches a component is compared as a nested keyed
					// collection, and one matching no component is compared as a single leaf. A
					// nested component that is disabled is skipped without any event.
					ModelComponent newComponentDefinition = this.definition.FindComponent(node.Name);

					if (newComponentDefinition == null)
					{
						iterOldNode.MoveNext();
						iterNewNode.MoveNext();

						CompareLeaf(keyValue, compDefinition, node, iterOldNode, iterNewNode, ref cancel);

						if (cancel)
							return;

						continue;
					}

					if (newComponentDefinition.Enabled)
					{
						CompareByKey(newComponentDefinition, iterOldNode, iterNewNode, ref cancel);

						if (cancel)
							return;
					}
				}
			}
		}

		static string BuildQuery(ModelComponent definition, SingleNode node, XPathNavigator nav)
		{
			string query = node.Query;

			if (definition.Variables.Count > 0)
			{
				foreach (Variable variable in definition.Variables)
				{
					string value = null;

					if (variable.Value != null)
					{
						value = variable.Value;
					}
					else
					{
						XPathNodeIterator iterVar = XPathCache.Select(variable.Query, nav);
						
						if (iterVar.Count > 0)
						{
							iterVar.MoveNext();
							value = iterVar.Current.Value;
						}
					}

					if (value != null)
					{
						// Each variable that resolves to a value is substituted in turn.
						query = query.Replace("$" + variable.Name, value);
					}
				}
			}

			return query;
		}

		/// <summary>
		/// Pairs nodes by an id. With an empty Key the id is the 1-based position ("1", "2", ...).
		/// Otherwise it joins the values of every node the Key query finds, as in "A, 42". When two
		/// nodes share an id, the map keeps the last one while the list keeps every occurrence.
		/// </summary>
		void CompareByKey(ModelComponent compDef,
							XPathNodeIterator iterOld,
							XPathNodeIterator iterNew,
							ref bool cancel)
        {
			IDictionary<string, XPathNavigator> mapOld = new Dictionary<string,XPathNavigator>();
			IDictionary<string, XPathNavigator> mapNew = new Dictionary<string,XPathNavigator>();

			IList<string> idsOld = new List<string>();
			IList<string> idsNew = new List<string>();

			bool emptyKey = compDef.Key.Length == 0;

			int c = 1;
			while (iterNew.MoveNext())
			{
				String id = c.ToString();
				if (!emptyKey)
				{
					XPathNodeIterator iterKey = XPathCache.Select(compDef.Key, iterNew.Current);
					
					StringBuilder idBuilder = new StringBuilder();
					string format = "{0}";
					while(iterKey.MoveNext())
					{
						idBuilder.AppendFormat (format, iterKey.Current.Value);
						format = ", {0}";
					}
					id = idBuilder.ToString();
				}
				
				mapNew[id] = iterNew.Current.Clone();
				idsNew.Add(id);
				
				++c;
			}
			c =1;
			while (iterOld.MoveNext())
			{
				String id = c.ToString();

				if (!emptyKey)
				{
					XPathNodeIterator iterKey = XPathCache.Select(compDef.Key, iterOld.Current);

					StringBuilder idBuilder = new StringBuilder();
					string format = "{0}";
					while(iterKey.MoveNext())
					{						
						idBuilder.AppendFormat (format, iterKey.Current.Value);
						format = ", {0}";
					}
					id = idBuilder.ToString();
				}

				mapOld[id] = iterOld.Current.Clone();
				idsOld.Add(id);
				
				++c;
			}
			// Only the old-side count is added to the total, while the current count rises once
			// per new-side id.
			this.m_Total += idsOld.Count;
            

			foreach(string id in idsNew)
			{
				this.OnNotifyProgress(new NotifyProgressEventArgs(++this.m_Current, this.m_Total), ref cancel);
				if (cancel)
					return;
				
				// CanProcess filters ids before any event is raised, so a filtered id is neither
				// compared nor reported as new or deleted.
				if (compDef.CanProcess(id)) // ComponentExtension
				{
					if (mapOld.ContainsKey(id))
					{
                        this.OnNotifyStartComponent(new NotifyStartComponentEventArgs(compDef.Name, compDef.GetName(id), String.Empty), ref cancel);
                        if (cancel)
                            return;

						XPathNavigator oldDocument = mapOld[id];
						XPathNavigator newDocument = mapNew[id];

						// Clones are passed because CompareAttributes moves the navigators onto
						// attributes, and CompareComponent still needs them on the elements.
						this.CompareAttributes(compDef, oldDocument.Clone(), newDocument.Clone(), ref cancel);
						if (cancel)
							return;

						this.CompareComponent(id, compDef, oldDocument, newDocument, ref cancel);
						if (cancel)
							return;

                        this.OnNotifyEndComponent(new NotifyEndComponentEventArgs(compDef.Name), ref cancel);
                        if (cancel)
                            return;
					}
					else // New
					{
						// Ids found only in the new document are reported as "new", unless
						// IsDefault accepts the value.
						string value = compDef.GetValue(mapNew[id]);
                        if (!compDef.IsDefault(id, value))
                        {
						    this.OnNotifyMessage(new NotifyMessageEventArgs(compDef.Name, compDef.GetName(id), "new", value), ref cancel);
						    if (cancel)
							    return;
                        }
					}
				}
			}
	        
			// The second pass reports ids found only in the old document as "delete"; ids present
			// in both were handled above.
			foreach(string id in idsOld)
			{
				if (compDef.CanProcess(id))
				{
					if (!mapNew.ContainsKey(id))
					{
						string value = compDef.GetValue(mapOld[id]);
                        if (!compDef.IsDefault(id, value))
                        {
						    this.OnNotifyMessage(new NotifyMessageEventArgs(compDef.Name, compDef.GetName(id), "delete", compDef.GetName(value)), ref cancel);
						    if (cancel)
							    return;
                        }
					}
				}
			}
		}

		/// <summary>
		/// Both texts go through GetText, so a value stylesheet and HTML unescaping apply before
		/// comparison. The name and content are taken from the old side only.
		/// </summary>
		void CompareLeaf(string componentKeyValue,
						ModelComponent compDefinition,
						SingleNode nodeDef,
						XPathNodeIterator iterOld, XPathNodeIterator iterNew,
						ref bool cancel)
		{
			string textOld = GetText(iterOld, nodeDef);
			string textNew = GetText(iterNew, nodeDef);
			string name = GetName(iterOld, nodeDef);
			
			string content;

			if (nodeDef != null)
			{
				content = GetContent(iterOld, nodeDef);
			}
			else
			{
				content = compDefinition.GetContent( componentKeyValue);
			}
			
			string oldValue = textOld;
			string newValue = textNew;

			// Trimming and case folding affect only the comparison; the event still carries the
			// untrimmed texts. With TrimSpaces and IgnoreCase set, " A" and "a" count as equal.
			// String.Compare with ignoreCase uses the current culture.
			bool ignoreCase = nodeDef != null ? nodeDef.IgnoreCase : false;

			if (nodeDef != null)
			{
				if (nodeDef.TrimSpaces)
				{
					oldValue = textOld.Trim();
					newValue = textNew.Trim();
				}
			}

			if (String.Compare(oldValue, newValue, ignoreCase) != 0)
			{
				this.OnNotifyDifference(new NotifyDifferenceEventArgs(componentKeyValue, compDefinition.Name, name, textOld, textNew, content), ref cancel);
                if (cancel)
					return;
			}

		}

		#region Compare Attributes
		/// <summary>
		/// Compares attributes
		/// </summary>
		/// <param name="compDefinition">node in definition file that describes this component</param>
		/// <param name="oldNav">xpath navigator 1</param>
		/// <param name="newNav">xpath navigator 2</param>
		/// <param name="cancel">signals cancel/continue</param>
		void CompareAttributes(ModelComponent compDefinition, XPathNavigator oldNav, XPathNavigator newNav, ref bool cancel)
		{
			// Keeps only attributes that ProcessAtt accepts. Each match is removed from the old
			// map, so whatever is left after the first loop exists only in the old node.
			IDictionary<string, string> attributtesOld = new Dictionary<string, string>();
			IDictionary<string, string> attributtesNew = new Dictionary<string, string>();

			if (oldNav.MoveToFirstAttribute())
			{
				do
				{
					if (compDefinition.ProcessAtt(oldNav.Name))
					{
						attributtesOld[oldNav.Name] = oldNav.Value;
					}
				}while(oldNav.MoveToNextAttribute());
			}

			if (newNav.MoveToFirstAttribute())
			{
				do
				{
					if (compDefinition.ProcessAtt(newNav.Name))
					{
						attributtesNew[newNav.Name] = newNav.Value;
					}
				}while(newNav.MoveToNextAttribute());
			}
			
			string oldValue;

			foreach(KeyValuePair<string, string> item in attributtesNew)
			{
				if (attributtesOld.TryGetValue(item.Key, out oldValue))
				{
					attributtesOld.Remove(item.Key);

					// The comparison is ordinal and case-sensitive. The attribute name fills both
					// the component and the name fields, the key is empty, and the content type is
					// "text".
					if (item.Value != oldValue)
					{
						this.OnNotifyDifference(new NotifyDifferenceEventArgs(String.Empty ,item.Key, item.Key, oldValue, item.Value, "text"), ref cancel);

						if (cancel)
							return;
					}
				}
				else
				{
					this.OnNotifyMessage(new NotifyMessageEventArgs( String.Empty ,item.Key, "new", item.Value), ref cancel);
					if (cancel)
						return;
				}
			}

			foreach(KeyValuePair<string, string> item in attributtesOld)
			{
				this.OnNotifyMessage(new NotifyMessageEventArgs( String.Empty, item.Key, "delete", item.Value), ref cancel);
				if (cancel)
					return;
			}
		}

		#endregion

		/// <summary>
		/// An empty transformation returns the default, but a transformation with no matching node
		/// returns an empty string. Iter must already be positioned by MoveNext, since Current is
		/// transformed. Any exception, such as a missing stylesheet, also falls back to the
		/// default.
		/// </summary>
		string ApplyXsl(XPathNodeIterator iter, string transformation, string defaultValue)
		{
			try
			{
				if (String.IsNullOrEmpty(transformation))
				{
					return defaultValue;
				}
				
				if (iter.Count == 0)
				{
					return String.Empty;
				}
				
				transformation = Path.Combine(this.TransformationsFolder , transformation);
				
				// Wraps the current node in a SubtreeeXPathNavigator and moves it to its root
				// before handing it to the stylesheet.
				SubtreeeXPathNavigator nav = new SubtreeeXPathNavigator(iter.Current);
				nav.MoveToRoot();

				return XslUtils.ApplyXsl(transformation, nav);
			}
			catch
			{
				return defaultValue;
			}
		}

		string GetText(XPathNodeIterator iter, SingleNode node)
		{
			if (iter.Count == 0)
			{
				return String.Empty;
			}

			if (node != null)
			{
				// The node's raw string value is the fallback when no value stylesheet is set or
				// the transform fails.
				string result = this.ApplyXsl(iter, node.TransformationForValue, iter.Current.Value);

				// Reverses the entity escaping for HTML values; "&amp;nbsp;" is turned into a
				// plain space.
				if (node.IsHtml)
				{
					StringBuilder sb = new StringBuilder(result);
					sb.Replace("&lt;", "<");
					sb.Replace("&gt;", ">");
					sb.Replace("&amp;nbsp;", " ");

					return sb.ToString();
				}
				return result;
			}

			// With no node definition, the value is used raw: no stylesheet and no unescaping.
			return iter.Current.Value;
		}

		string GetName(XPathNodeIterator iter, SingleNode node)
		{
			if (node == null)
			{
				// "." names a component's own value, as opposed to a named child node.
				return ".";
			}

			return ApplyXsl(iter, node.TransformationForName, node.Name);
		}

		string GetContent(XPathNodeIterator iter, SingleNode node)
		{
			// Without a content stylesheet, the node's ContentType is used as is.
			return this.ApplyXsl(iter, node.TransformationForContent, node.ContentType);
		}

		#region Fields
	    private readonly ModelDocumentDefinition definition;

	    private readonly XPathDocument documentOld;
	    private readonly XPathDocument documentNew;

		/// <summary>
		/// These stay null until InitializeDocuments runs, and Compare selects through them.
		/// </summary>
		private IndexingXPathNavigator documentIndexedOld;
		private IndexingXPathNavigator documentIndexedNew;
		
		/// <summary>
		/// These are progress counters shared by every nested CompareByKey call during one Compare.
		/// </summary>
		private int m_Total;
		private int m_Current;

		private string transformationsFolder;
		#endregion
	}
}
