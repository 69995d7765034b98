/*
 * Builds the resolver tables for the three HTMLLAYOUT properties. HelpKeyword and formId get only
 * basic resolvers, while ControlName also gets a valid resolver and a default resolver. The nested
 * context resolver's dependency list has the same contents as the HTMLIMG factory's list, but it
 * is a separate class, so editing one leaves the other unchanged.
 */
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
	/// Resolver factory para el control HTMLLAYOUT.
	/// </summary>
	public sealed class HTMLLAYOUTPropertyResolverFactory : ResolverFactoryBase
    {
		public HTMLLAYOUTPropertyResolverFactory()
		{
			m_BasicResolvers.Add("HelpKeyword", new HTMLLAYOUTHelpKeywordResolver());
			// ControlNameValidResolver is the same validator type the HTMLIMG factory attaches to
			// id. Here it is keyed ControlName.
			m_BasicResolvers.Add("ControlName" , new HTMLLAYOUTControlNameResolver());
				m_CustomValidResolver.Add("ControlName", new ControlNameValidResolver());
				m_CustomDefaultResolver.Add("ControlName", new OBJ_CTRL_NAME_DefaultResolver());
			m_BasicResolvers.Add("formId" , new HTMLLAYOUTformIdResolver());

			m_ContextResolver = new TXT_CONTROLContextResolver();
			
		}
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{

			private string[] m_Dependencies = new string[] { "UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize" };
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
		}

     }
}
