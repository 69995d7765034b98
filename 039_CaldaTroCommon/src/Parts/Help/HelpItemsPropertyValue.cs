/*
 * Shows a variable's help in an HTML editor, always for the knowledge base's default language.
 * Getting or setting Document goes through CurrentItem. CurrentItem finds the HelpItem for that
 * language in the shared HelpItemsCollection, keyed by the language's ObjKey text, and creates an
 * empty one when none exists. Setting Document raises the collection's content-changed event only
 * when the stored HTML text actually changes.
 */
using System;
using System.ComponentModel;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resources;
using System.Drawing;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Controls;
using Comzept.Genesis.NetRix.ComInterop.Interop;

namespace CaldaTro.Common.Parts.Help
{
	[TypeConverter(typeof(HelpItemsPropertyValueConverter))]
	[CustomPropertyFeel(PropertyFeel = CustomPropertyFeelAttribute.Feel.PropertiesWindow)]
	public class HelpItemsPropertyValue : IViewed, IHtmlDocumentRepresentation, IControlCustomization
	{
		KBModel m_Model;
		HelpItemsCollection m_HelpItems;

		public HelpItemsPropertyValue(KBModel model, HelpItemsCollection varHelp)
		{
			m_Model = model;
			m_HelpItems = varHelp;
		}

		public object GetData()
		{
			return this;
		}
		
		/// <summary>
		/// Reading this has a side effect: it adds an entry for the default language if there is
		/// none. It returns null only when the model has no default language.
		/// </summary>
		private HelpItem CurrentItem
		{
			get
			{
				HelpItem item = null;
				LanguageReference language = KBHelper.GetDefaultKBLanguage(m_Model);
				if (language != null)
				{
					string key = language.ObjKey.ToString();
					if (!m_HelpItems.ContainsKey(key))
					{
						m_HelpItems.Add(key, new HelpItem(m_Model, new KBObjectReference(language.ObjKey)));
					}
					item = m_HelpItems[key];
				}
				return item;
			}
		}

		public IHTMLDocument2 Document
		{
			get
			{
				return CurrentItem != null ? CurrentItem.HtmlContent : null;
			}

			set
			{
				if (CurrentItem != null)
				{
					// The content is compared before and after the assignment, so assigning a
					// document with the same body raises no event.
					string oldContent = CurrentItem.Content;
					CurrentItem.HtmlContent = value;

					if (oldContent != CurrentItem.Content)
						m_HelpItems.OnContentChanged(new EventArgs());
				}
			}
		}

		public string Title
		{
			get
			{
				return "Help";
			}
		}

		public System.Drawing.Icon Image
		{
			get
			{
				return Images.HelpPart;
			}
		}

		public string ConfigurationName
		{
			get
			{
				return "PropertyHelpConfiguration";
			}
		}
	}
}
