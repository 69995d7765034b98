/*
 * Registers the resolvers for the HTMLIMG control's properties. The constructor fills the
 * inherited basic, valid, default and read-only tables, keyed by the same property names the
 * definition loader passes to SetResolvers, then sets the context resolver. Every loader property
 * gets a basic resolver, and only some keys get custom valid, default or read-only resolvers as
 * well. A private nested class supplies the list of context keys these properties depend on.
 */
using System.Drawing;
using System.Drawing.Design;
	
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Log;
using Jalnora.Common.Framework.Commands;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Events;

using CaldaTro.Common;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Properties;
using CaldaTro.Common.Objects.Layout;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resolvers;

using Jalnora.Architecture.Common.Descriptors.Properties;
using Jalnora.Architecture.Common.Framework.Commands;
using Jalnora.Common.UI.Controls.Properties;
using Jalnora.Common.UI;
using Jalnora.Architecture.Common.Wizards;
using CaldaTro.Common.Parts.SDPanel;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver factory para el control HTMLIMG.
	/// </summary>
	public sealed class HTMLIMGPropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Order matters only where one entry reads another. width's valid resolver is fetched from
		/// height's entry, so height has to be registered first.
		/// </summary>
		public HTMLIMGPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLIMGHelpKeywordResolver());
			m_BasicResolvers.Add("idIsSDControl" , new HTMLIMGidIsSDControlResolver());
			m_BasicResolvers.Add("IsAbstractLayoutControl" , new HTMLIMGIsAbstractLayoutControlResolver());
			m_BasicResolvers.Add("id" , new HTMLIMGidResolver());
				m_CustomValidResolver.Add("id", new ControlNameValidResolver());
			m_CustomDefaultResolver.Add("BaseClass" , new ControlBaseClassDefaultResolver());
			m_BasicResolvers.Add("BaseClass" , new HTMLIMGBaseClassResolver());
			m_CustomDefaultResolver.Add("classref" , new ControlClassDefaultResolver());
			m_BasicResolvers.Add("classref" , new HTMLIMGclassrefResolver());
			m_BasicResolvers.Add("src" , new HTMLIMGsrcResolver());
			m_CustomReadOnlyResolver.Add("imagereference" , new RptNameReadonlyResolver());
			m_BasicResolvers.Add("imagereference" , new HTMLIMGimagereferenceResolver());
			m_BasicResolvers.Add("lowsrc" , new HTMLIMGlowsrcResolver());
			m_BasicResolvers.Add("lowimagereference" , new HTMLIMGlowimagereferenceResolver());
			m_BasicResolvers.Add("ReturnOnClick" , new HTMLIMGReturnOnClickResolver());
			m_BasicResolvers.Add("eventGX" , new HTMLIMGeventGXResolver());
			m_BasicResolvers.Add("Bitmap" , new HTMLIMGBitmapResolver());
			m_BasicResolvers.Add("Link" , new HTMLIMGLinkResolver());
			m_BasicResolvers.Add("LinkTarget" , new HTMLIMGLinkTargetResolver());
			m_BasicResolvers.Add("Internalname" , new HTMLIMGInternalnameResolver());
			m_BasicResolvers.Add("height" , new HTMLIMGheightResolver());
				m_CustomValidResolver.Add("height", new MeasureValidResolver());
			m_BasicResolvers.Add("width" , new HTMLIMGwidthResolver());
				// Reuses height's MeasureValidResolver instance rather than creating a new one, so
				// both keys point to one object.
				m_CustomValidResolver.Add("width", m_CustomValidResolver["height"]);
			m_BasicResolvers.Add("border" , new HTMLIMGborderResolver());
				m_CustomDefaultResolver.Add("border", new ControlBorderWidthDefaultResolver());
			m_BasicResolvers.Add("alt" , new HTMLIMGaltResolver());
				m_CustomDefaultResolver.Add("title" , new TooltipDefaultResolver());
			m_BasicResolvers.Add("title" , new HTMLIMGtitleResolver());
			m_BasicResolvers.Add("hspace" , new HTMLIMGhspaceResolver());
			m_BasicResolvers.Add("vspace" , new HTMLIMGvspaceResolver());
			m_BasicResolvers.Add("align" , new HTMLIMGalignResolver());
			m_BasicResolvers.Add("visible" , new HTMLIMGvisibleResolver());
			m_BasicResolvers.Add("enabled" , new HTMLIMGenabledResolver());
			m_BasicResolvers.Add("useMap" , new HTMLIMGuseMapResolver());

			// Set after all tables are filled. Each factory instance gets its own context
			// resolver.
			m_ContextResolver = new TXT_CONTROLContextResolver();
			
		}
		/// <summary>
		/// Reports the context keys HTMLIMG properties depend on. idIsSDControl appears both here
		/// and as a property the loader defines.
		/// </summary>
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{

			/// <summary>
			/// Created per instance and returned as-is, so every caller receives this same array,
			/// not a copy.
			/// </summary>
			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

     }
   }
