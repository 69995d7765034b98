/*
 * Holds the data for one wiki navigation event. It is either internal, built from a documentation
 * object and the selected HTML element, or external, built from a URL. A handler can set Cancel to
 * request that the navigation be stopped.
 */
using Infragistics.Win.UltraWinTabControl;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Definitions.UserControls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Wiki.UI.Common.Resources;
using CaldaTro.Common.Parts;

namespace Jalnora.Wiki.UI.Common
{
	public class WikiEventArgs
	{
		IDocumentation m_Doc;
		IHTMLElement m_selected;
		bool m_internalNavigate;
		string m_url;

		bool m_canceled;

		public WikiEventArgs(IDocumentation doc, IHTMLElement selected)
		{
			Documentation = doc;
			m_selected = selected;
			// Documentation navigation is marked internal, and url stays null.
			m_internalNavigate = true;
		}

		public WikiEventArgs(string url)
		{
			// A URL navigation carries no documentation or element, and IsInternal is false.
			Documentation = null;
			m_selected = null;
			m_internalNavigate = false;
			m_url = url;
		}

		/// <summary>
		/// Starts false, and handlers may set it to ask that the navigation be dropped.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return m_canceled;
			}
			set
			{
				m_canceled = value;
			}
		}

		public string url
		{
			get
			{
				return m_url;
			}
		}

		public bool IsInternal
		{
			get
			{
				return m_internalNavigate;
			}
		}

		public IDocumentation Documentation
		{
			get
			{
				return m_Doc;
			}
			// Set only by the constructors, so handlers cannot change the documentation.
			private set
			{
				m_Doc = value;
			}
		}

		public IHTMLElement Selected
		{
			get { return m_selected; }
		}
	}
}
