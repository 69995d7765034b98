/*
 * Accepts a DbmsCustomType only if ModelDefinitionsManager.GetGeneratorFor finds a generator for
 * the reorganization user interface, generated language and that DBMS. A missing user interface
 * passes, while a missing language fails.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class DataSourceValidResolver : IValidResolver
	{
        private string[] m_dependencies = new string[] { "ReorgEnvironment" };
        public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Debug builds assert on other value types; release builds reach the false return.
			System.Diagnostics.Debug.Assert(value is DbmsCustomType);
			if (!(value is DbmsCustomType))
				return false;
			
			UserInterfaceType ui = propertyBag.GetPropertyValue<UserInterfaceType>("idReorgUserInterface");
            if (ui == null)
                return true; //It is possible

			GeneratedLanguage gl = propertyBag.GetPropertyValue<GeneratedLanguage>("idReorgGeneratedLanguage");
            if (gl == null)
                return false;
			return ModelDefinitionsManager.GetGeneratorFor(ui.Definition, gl.Definition, ((DbmsCustomType)value).Definition) != null;    
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
