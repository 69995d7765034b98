/*
 * Sets up the TXT_CONTROL resolver factory with no per-property resolvers. Its only content is a
 * context resolver whose dependency list names twenty-one context values.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	public sealed class TXT_CONTROLPropertyResolverFactory : ResolverFactoryBase
	{
		public TXT_CONTROLPropertyResolverFactory()
		{
			m_ContextResolver = new TXT_CONTROLContextResolver();
		}

		#region TXT_CONTROLContextResolver
		private class TXT_CONTROLContextResolver : ContextResolverBase
		{
			#region m_Dependencies
			/// <summary>
			/// Instance array; GetDependencies returns this field itself rather than a copy.
			/// </summary>
			private string[] m_Dependencies = new string[]
			{
				"UserMode",
				"OBJ_TYPE",
				"HAS_DOMAIN",
				"OBJ_DATATYPE",
				"VarDimsProtected",
				"AttEditReadonly",
				"ColReadOnly",
				"FormType",
				"idATTISFORMULA",
				"AttType",
				"idIsSDControl",
				"ControlType",
				"AutoResize",
				"IsUserControlWithDynamicValues",
				"DataSourceFrom",
				"EditAutocomplete",
				"InputType",
				"IsUserControl",
				"BackColorStyle",
				"ReadOnly",
				"RPT_TEXT_MODE"
			};
			#endregion
			#region GetDependencies
			public override string[] GetDependencies()
			{
				return m_Dependencies;
			}
			#endregion
		}
		#endregion
	}
}
