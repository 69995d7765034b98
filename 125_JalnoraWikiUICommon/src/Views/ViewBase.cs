using System;
using System.Drawing;
using System.Windows.Forms;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Wiki.Common;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Wiki.UI.Common.Views
{
	/// <summary>
	/// Base of the wiki editor's views (browser, editor, history, talk): a user control that
	/// holds the IView members the views share; each view overrides what it shows.
	/// </summary>
	public class ViewBase : UserControl, IView
	{
		protected ContentConverter m_converter;
		protected Mode m_mode;

		public virtual event OnWikiDataChanged WikiDataChanged;
		public virtual event OnWikiNavigate WikiNavigate;
		public virtual event OnSelectionChanged SelectionChanged;
		public virtual event OnChangeViewRequest ChangeViewRequest;

		public virtual string GetContent()
		{
			return string.Empty;
		}

		public virtual Control ViewControl
		{
			get { return this; }
		}

		public virtual string Title
		{
			get { return Name; }
		}

		public new virtual string Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>The documentation's page (null without a documentation).</summary>
		protected static IWikiPage GetPageFromDocumentation(IDocumentation doc)
		{
			if (doc == null)
				return null;
			// A documentation not written yet shows its object's default (empty) page.
			if (doc.Page == null && doc.Part != null && doc.Part.KBObject != null)
				return CaldaTro.Common.Wiki.WikiPageProvider.GetDefault(doc.Part.KBObject);
			return doc.Page;
		}

		/// <summary>The documentation's page, converting its content with the converter given.</summary>
		protected static IWikiPage GetPageFromDocumentation(IDocumentation doc, ContentConverter converter)
		{
			WikiPage page = (WikiPage)GetPageFromDocumentation(doc);
			if (page != null && converter != null)
				page.Converter = converter;
			return page;
		}

		public virtual bool SetDocumentation(IDocumentation doc)
		{
			return false;
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return false;
		}

		public virtual bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			return false;
		}

		public virtual bool IsVisible
		{
			get { return true; }
		}

		public virtual Icon Icon
		{
			get { return null; }
		}

		public virtual bool Navigable
		{
			get { return false; }
			set { }
		}

		public virtual Mode Mode
		{
			set { m_mode = value; }
		}

		public virtual bool SetFocus()
		{
			return Focus();
		}

		public virtual void OnModelChanged()
		{
		}

		protected virtual void OnWikiNavigate()
		{
			if (WikiNavigate != null)
				WikiNavigate(this, null);
		}

		public virtual void Release()
		{
		}
	}
}
