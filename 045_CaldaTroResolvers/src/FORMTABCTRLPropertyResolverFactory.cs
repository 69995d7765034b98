/*
 * Builds the table of resolvers for tab-control properties. The constructor creates one resolver
 * per property name in m_BasicResolvers, adds a separate validity resolver for Name, and installs
 * a nested context resolver that lists the context values the property resolvers may read. Each
 * factory instance creates its own resolver objects.
 */
using System.Windows.Forms;
using System.Resources;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.StringFormat;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

// [GEN:BEGIN:USING]
// [GEN:END:USING]

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for FORMTABCTRLPropertyResolverFactory.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	public sealed class FORMTABCTRLPropertyResolverFactory : ResolverFactoryBase
	{
		// [GEN:BEGIN:_methods]
		// [GEN:END:_methods]

		public FORMTABCTRLPropertyResolverFactory()
		{
			// Each key is a property name spelled exactly as written here and maps to the resolver
			// class with the same suffix.
			m_BasicResolvers.Add("HelpKeyword", new FORMTABCTRLHelpKeywordResolver());
			m_BasicResolvers.Add("FormType", new FORMTABCTRLFormTypeResolver());
			m_BasicResolvers.Add("Name", new FORMTABCTRLNameResolver());
			// Name is the only property with an entry in m_CustomValidResolver, where
			// ControlNameValidResolver sits alongside the basic Name resolver.
			m_CustomValidResolver.Add("Name", new ControlNameValidResolver());
			m_BasicResolvers.Add("HideTabs", new FORMTABCTRLHideTabsResolver());
			m_BasicResolvers.Add("Tag", new FORMTABCTRLTagResolver());
			m_BasicResolvers.Add("IdTabActivePage", new FORMTABCTRLIdTabActivePageResolver());
			m_BasicResolvers.Add("IdPageCount", new FORMTABCTRLIdPageCountResolver());
			m_BasicResolvers.Add("FromDefault", new FORMTABCTRLFromDefaultResolver());
			m_BasicResolvers.Add("FromStyle", new FORMTABCTRLFromStyleResolver());
			m_BasicResolvers.Add("Enabled", new FORMTABCTRLEnabledResolver());
			// The key is lowercase visible, matching the class FORMTABCTRLvisibleResolver rather
			// than the capitalised style of the other keys.
			m_BasicResolvers.Add("visible", new FORMTABCTRLvisibleResolver());
			m_BasicResolvers.Add("FontSize", new FORMTABCTRLFontSizeResolver());
			m_BasicResolvers.Add("FontName", new FORMTABCTRLFontNameResolver());
			m_BasicResolvers.Add("FontBold", new FORMTABCTRLFontBoldResolver());
			m_BasicResolvers.Add("FontItalic", new FORMTABCTRLFontItalicResolver());
			m_BasicResolvers.Add("FontUnderline", new FORMTABCTRLFontUnderlineResolver());
			m_BasicResolvers.Add("FontStrikethru", new FORMTABCTRLFontStrikethruResolver());
			m_BasicResolvers.Add("Left", new FORMTABCTRLLeftResolver());
			m_BasicResolvers.Add("Top", new FORMTABCTRLTopResolver());
			m_BasicResolvers.Add("Width", new FORMTABCTRLWidthResolver());
			m_BasicResolvers.Add("Height", new FORMTABCTRLHeightResolver());

			// Assigned after all property resolvers have been registered.
			m_ContextResolver = new FORMWNDContextResolver();
		}
		#region ResolverFactory for context FORMWND

		/// <summary>
		/// Reports the context value names that this factory's resolvers depend on.
		/// </summary>
		private class FORMWNDContextResolver : ContextResolverBase
		{
			/// <summary>
			/// Holds twenty names, including UserMode, ControlType, AutoResize and idIsSDControl,
			/// which are the values the resolvers in this factory compare.
			/// </summary>
			private string[] m_Dependencies = new string[]
				{
					"UserMode",
					"OBJ_TYPE",
					"OBJ_DATATYPE",
					"IsEnumerated",
					"AttCollection",
					"VarDimsProtected",
					"AttEditReadonly",
					"idATTISFORMULA",
					"GxObjClass",
					"IsAbstractLayoutControl",
					"idIsSDControl",
					"AttType",
					"BorderStyle",
					"ControlType",
					"AutoResize",
					"IsUserControlWithDynamicValues",
					"DataSourceFrom",
					"EditAutocomplete",
					"InputType",
					"IsUserControl",
				};

			/// <summary>
			/// Returns this instance's array itself, not a copy.
			/// </summary>
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

		#endregion
	}
}
