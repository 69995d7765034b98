/*
 * Builds property support for a report band that registers no property resolvers and only sets a
 * context resolver listing twenty context keys. The paired loader's Accept adds nothing to the
 * collection it receives.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Common.Helpers.Types;
namespace CaldaTro.Resolvers
{
	public sealed class RPT_BANDPropertyResolverFactory : ResolverFactoryBase
	{
       public RPT_BANDPropertyResolverFactory () 
       {
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}
        private class TXT_CONTROLContextResolver : ContextResolverBase
        {
			public override string[] GetDependencies() { return m_Dependencies; }
			private string[] m_Dependencies = new string[] {"UserMode", "OBJ_TYPE", "HAS_DOMAIN", "OBJ_DATATYPE", "VarDimsProtected", "AttEditReadonly", "ColReadOnly", "FormType", "idATTISFORMULA", "AttType", "idIsSDControl", "ControlType", "AutoResize", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl", "BackColorStyle", "ReadOnly"};

		}

    }
    public sealed class RPT_BANDDefinitionLoader : IDefinitionLoader
    {
		/// <summary>
		/// Leaves the collection and its ContextResolver untouched, and does not reference the
		/// factory above.
		/// </summary>
		public void Accept(PropDefinitionCollection properties) {
		}
	}
}
