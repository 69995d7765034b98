/*
 * Stores help content for a knowledge base object as one item per IDE language, in a collection
 * keyed by the language's object key. The item for the KB's current IDELanguage property is picked
 * lazily and created if absent, and its content is exposed through a cached WikiPage that is
 * written back into the item before the object saves. A nested listener drops the cached item and
 * page when the IDE language changes, so the next access picks the new language. The HTML form of
 * the current item can also be flattened into plain text lines of limited width.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.ComponentModel.Composition;
using System.Drawing.Design;
using Microsoft.Practices.CompositeUI.EventBroker;

using Jalnora.Common;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Helpers.KMW;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Topics;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Wiki;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// Help Part
	/// </summary>

	[System.Runtime.InteropServices.Guid("AD3CA970-19D0-44e1-A7B7-DB05556E820C")]
	[KBObjectPartDescriptor("Help", @"CaldaTro.Common.Resources.Images, HelpPart")]	
	[ObjectPropertyDefinition("", "")]
	public class HelpPart : DocumentationPart, IHtmlDocumentRepresentation
	{
		#region Attributes
		/// <summary>
		/// Items are keyed by the language object key string, and their DataChanged event marks
		/// this part's data as modified.
		/// </summary>
		private HelpItemsCollection m_Items;
		/// <summary>
		/// Cached item for the current IDE language; null means CurrentItem looks it up again on
		/// next access.
		/// </summary>
		private HelpItem m_Current;	
		/// <summary>
		/// Page built from the current item's content; edits stay here until the Page setter or the
		/// before-save handler copies them into the item.
		/// </summary>
		private WikiPage m_CurrentPage;	
		private HelpPartEventListener m_Listener;
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="HelpPart"/> class.
		/// </summary>
		/// <param name="kbObject">The kb object.</param>
		public HelpPart(KBObject  kbObject) : this(typeof(HelpPart).GUID, kbObject)
		{}

		/// <summary>
		/// Initializes a new instance of the <see cref="HelpPart"/> class.
		/// </summary>
		/// <param name="partGuid">The part GUID.</param>
		/// <param name="kbObject">The kb object.</param>
		protected HelpPart(Guid partGuid, KBObject kbObject) : base(partGuid, kbObject)
		{
			Initialize();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the items.
		/// </summary>
		/// <value>The items.</value>
		[KmwCollection(CollectionName="Help", Name="HelpItem")]
		public HelpItemsCollection Items
		{
			get
			{
				return m_Items;
			}
			// The DataChanged subscription moves from the old collection to the new one, and both
			// caches are cleared because they may refer to items of the old collection.
			set
			{
				HelpItemsCollection oldVal = m_Items;
				m_Items = value;
				if (oldVal != value)
				{
					if (oldVal != null)
						oldVal.DataChanged -= new EventHandler(ItemsDataChanged);
					if (value != null)
						value.DataChanged += new EventHandler(ItemsDataChanged);
					m_Current = null;
					m_CurrentPage = null;
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Items", value, oldVal, null));
				}
			}
		}

		#endregion

		#region Private Properties and Methods

		/// <summary>
		/// Subscribes to the owning entity's BeforeSave and registers the language listener; the
		/// listener reads the KB through Model, so the base constructor must have set it up before
		/// this runs.
		/// </summary>
		void Initialize()
		{
			m_Items = new HelpItemsCollection();
			m_Items.DataChanged += new EventHandler(ItemsDataChanged);
			((Jalnora.Udm.Framework.Entity)KBObject).BeforeSave += new EventHandler<Jalnora.Udm.Framework.EntityEventArgs>(KBObjectBeforeSave);		
			m_Listener = new HelpPartEventListener(this);			
		}

		void KBObjectBeforeSave(object sender, Jalnora.Udm.Framework.EntityEventArgs e)
		{
			// Reading Page builds a page from the current item when none is cached, so this copies
			// content even if no page was opened; clearing the page afterwards makes the next read
			// rebuild it from the stored content.
			if (Page != null)
			{
				CurrentItem.Content = Page.StorableContent;
				m_CurrentPage = null;
			}
		}

		void ItemsDataChanged(object sender, EventArgs e)
		{
			SetModeModified(Jalnora.Udm.Framework.Entity.Modification.Data, null);
		}

		#endregion

		#region Protected Properties and Methods

		/// <summary>
		/// Returns null when IDELanguage is not a LanguageReference. Otherwise, for a key such as
		/// K, it returns Items[K] or adds a new item under K bound to that language.
		/// </summary>
		protected HelpItem  CurrentItem
		{
			get
			{
				if (m_Current == null)
				{						
					LanguageReference ideLanguage = Model.KB.Properties.GetPropertyValue("IDELanguage") as LanguageReference;
					if (ideLanguage != null)
					{
						string key = ideLanguage.ObjKey.ToString();
						if (Items.ContainsKey(key))
							m_Current = Items[key];
						if (m_Current == null)
						{
							m_Current = new HelpItem(this, new Jalnora.Architecture.Common.Objects.KBObjectReference(ideLanguage.ObjKey));
							Items.Add(key, m_Current);
						}
					}
				}				  
				return m_Current;
			}						
		}

		public IHTMLDocument2 Document
		{
			get
			{
				if (CurrentItem != null)
					return CurrentItem.HtmlContent;
				else
					return null;
			}
			set
			{
				if (CurrentItem != null)		
					CurrentItem.HtmlContent = value;						
			}
		}


        /// <summary>
        /// Only the items are serialized; pending page edits reach them through the BeforeSave
        /// handler.
        /// </summary>
        protected override byte[] SerializeData()
        {
            return m_Items.ToByteArray();           
        }
		
		void ClearState()
		{
			m_Items.Clear();
			m_Current = null;			
			m_CurrentPage =null;
		}
	
        protected override void DeserializeData(byte[] data)
        {
            // Clearing first prevents the cached item and page from pointing at items that the
            // loaded data replaces.
            ClearState();
			m_Items.FromByteArray(this, data);         
        }

		public string EditableContent
		{
			get
			{
				return base.EditableContent;
			}
		}
		#endregion

		#region IWikiPageProvider Members

		public override WikiPage Page
		{
			get
			{
				if (m_CurrentPage == null && CurrentItem != null)
				{				
					m_CurrentPage = new WikiPage(Module);			
					// A null item content becomes an empty page rather than a null one.
					m_CurrentPage.StorableContent = CurrentItem.Content ?? string.Empty;					
				}
				return m_CurrentPage;
			}
			set
			{
				// Setting the same page again does nothing and raises no event; setting null only
				// drops the cache and leaves the item content unchanged.
				WikiPage oldPage = m_CurrentPage;
				m_CurrentPage = value;
				if (oldPage != value)
				{
					// The item content is updated only when there is a page and a current item.
					if (m_CurrentPage != null && CurrentItem != null)
						CurrentItem.Content = m_CurrentPage.StorableContent;
					OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Page", value, oldPage, null));
				}
			}
		}

		#endregion

		#region IHTMLDocumentRepresentation Members

		/// <summary>
		/// Splits the text on line breaks, then wraps each long line at the last whitespace found
		/// scanning back from index lineMaxLength. With 10 and "hello world again": index 10 is
		/// 'd', the scan stops at the space at 5, so "hello" is yielded, then "world", then
		/// "again". Without whitespace after index 0, the line is cut hard at lineMaxLength.
		/// </summary>
		public IEnumerable<string> GetTextLines(int lineMaxLength)
		{
			IHTMLElement elem = Document.GetBody();
			StringBuilder textHelp = new StringBuilder();
			if (!GetTextLine(elem as IHTMLDOMNode, textHelp))
			{
				// The text gathered before the failure goes into the message, because GetTextLine
				// keeps walking after an error.
				throw new GxException(string.Format("Conversion of html help to text help failed. Code converted:\r\n{0}", textHelp));
			}

			// Dropping carriage returns makes CRLF and LF breaks both split on the LF alone.
			string[] textArray = textHelp.ToString().Replace("\r", "").Split('\n');

			foreach (string currentLine in textArray)
			{
				string lineTxt = currentLine;
				while (lineTxt.Length > lineMaxLength)
				{
					int lastSP = lineMaxLength;
					while (lastSP > 0 && !Char.IsWhiteSpace(lineTxt[lastSP]))
					{
						lastSP--;
					}

					if (lastSP > 0)
					{
						yield return lineTxt.Substring(0, lastSP);
						lineTxt = lineTxt.Substring(lastSP);
						lineTxt = lineTxt.TrimStart(null);
					}
					else
					{
						yield return lineTxt.Substring(0, lineMaxLength);
						lineTxt = lineTxt.Substring(lineMaxLength);
						lineTxt = lineTxt.TrimStart(null);
					}
				}
				yield return lineTxt;
			}
		}

		/// <summary>
		/// Walks the DOM depth first and appends text node values. Any failed call on a node only
		/// sets the result to false, so the rest of the tree is still converted.
		/// </summary>
		private bool GetTextLine(IHTMLDOMNode node, StringBuilder htmlInnerText)
		{
			bool result = true;
			
			if (node == null)
			{
				return result;
			}

			bool hasChildNodes = false;
			try
			{
				hasChildNodes = node.hasChildNodes() && node.childNodes is IHTMLDOMChildrenCollection && ((IHTMLDOMChildrenCollection)node.childNodes).length > 0;
			}
			catch
			{
				result = false;
			}

			if (hasChildNodes)
			{
				IHTMLDOMChildrenCollection nodes = (IHTMLDOMChildrenCollection)node.childNodes;
                for (int i = 0; i < nodes.length; i++)
				{
					object nodeObject = nodes.item(i);
                    IHTMLDOMNode child = nodeObject as IHTMLDOMNode;
					if (child != null)
					{
						string sourceTag = null;
						try
						{
							if (child is IHTMLElement)
							{
								sourceTag = ((IHTMLElement)child).GetTagName();
							}
						}
						catch
						{
							result = false;
							sourceTag = null;
						}

						if (!string.IsNullOrEmpty(sourceTag))
						{
							sourceTag = sourceTag.ToLower();
						}

						// These block tags start a new line before their content; p also ends with
						// one, so consecutive paragraphs are separated by an empty line.
						if (sourceTag == "p" || sourceTag == "h1" || sourceTag == "h2" || sourceTag == "h3" || sourceTag == "h4" || sourceTag == "h5" || sourceTag == "h6" || 
                            sourceTag == "br" || sourceTag == "tr" || sourceTag == "li" || sourceTag == "address" || sourceTag == "dd" || sourceTag == "dt")
						{
							htmlInnerText.Append("\r\n");
						}

						// A child's failure is kept in the result, but a child's success never
						// clears an earlier failure.
						result = (!GetTextLine(child, htmlInnerText)) ? false : result;

						if (sourceTag == "p")
						{
							htmlInnerText.Append("\r\n");
						}
					}
				}
			}
			else
			{
				try
				{
					// Element nodes with no children have a null value, so an empty element such
					// as br adds no text here.
					object nodeValue = node.nodeValue;
					if (nodeValue != null)
						htmlInnerText.Append(nodeValue.ToString());
				}
				catch
				{
					result = false;
				}
			}
			return result;
		}

		#endregion
		#region Listener
		/// <summary>
		/// Holds the part and the KB through weak references, so the subscription alone does not
		/// keep them alive.
		/// </summary>
		private class HelpPartEventListener
		{	
			private readonly Jalnora.Common.WeakReference<HelpPart> m_Part;
			private readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;
			private LanguageReference m_CurrentIdeLanguage;

			public HelpPartEventListener(HelpPart part)
			{
				m_Part = new Jalnora.Common.WeakReference<HelpPart>(part);
				m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(part.Model.KB);
				m_CurrentIdeLanguage = part.Model.KB.Properties.GetPropertyValue<LanguageReference>("IDELanguage");
				part.Model.KB.Events.Participate(this);
			}

			#pragma warning disable 169
			[EventSubscription("event://KnowledgeBase/AfterSaveKBProperties")]			
			void KBPropertiesChanged(object sender, KBEventArgs args)
			{
				HelpPart part = m_Part.Target;

				if (part != null)
				{
					LanguageReference ide = part.Model.KB.Properties.GetPropertyValue<LanguageReference>("IDELanguage");
					// Only a change of IDE language resets the caches; saving other KB properties
					// leaves them in place.
					if (ide != m_CurrentIdeLanguage)
					{						
						m_CurrentIdeLanguage = ide;
						part.m_Current = null;
						part.m_CurrentPage = null;
					}
					return;
				}
				// Once the part is no longer alive, the listener leaves the KB's events so it is
				// not called again.
				KnowledgeBase model = m_KB.Target;
				if (model != null)
					model.Events.Revoke(this);
			}
		}
		#endregion
	}
}
