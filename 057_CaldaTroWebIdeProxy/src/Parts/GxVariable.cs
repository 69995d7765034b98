/*
 * Wraps a single variable of a KB object and exposes its name, description, collection flag and
 * data type string. Properties are edited in three ways. Properties creates a property object over
 * the variable on first access and caches it. Definition fetches the shared definition for the
 * variable's runtime type. SetPropertyValue writes one property, given by name and string value,
 * through a property accessor.
 */
using Jalnora.Architecture.UI.Framework.Explorer;
using Jalnora.Architecture.UI.Framework.Editor;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Language.Services;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework;
using CaldaTro.Common.Types;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Strategies;
using Jalnora.Architecture.Common.Types.Tree;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.WebIdeProxy;
using CaldaTro.WebIdeProxy.ContextualCommands;
namespace CaldaTro.WebIdeProxy.Parts
{	
	public class GxVariable 
	{
		CaldaTro.Common.Variable m_variable;

		internal GxVariable(CaldaTro.Common.Variable var)
		{
			m_variable = var;
		}
		public GxVariable() {}
        /// <summary>
        /// Builds a fresh inner variable by name, tied to the given part's inner VariablesPart.
        /// </summary>
        public GxVariable(GxVariablesPart part, string name)
        {
            m_variable = new CaldaTro.Common.Variable(name, part.m_part);
        }

		public string Name
		{
			get 
			{
				return m_variable.Name;
			}
			set 
			{
				m_variable.Name = value;
			}
		}
		public string Description
		{
			get 
			{
				return m_variable.Description;
			}
			set 
			{
				m_variable.Description = value;
			}
		}
		public string DataTypeString
		{
			get 
			{
                // Read through the generic property bag under the name DataTypeString rather than
                // through a typed member.
                return m_variable.GetPropertyValue<string>("DataTypeString");
			}
		}
		public bool IsCollection
		{
			get 
			{
				return m_variable.IsCollection;
			}
			set 
			{
				m_variable.IsCollection = value;
			}
		}
        private CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject m_properties;
        public CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject Properties
        {
            get 
            {
                // Created on first access and reused afterwards, so edits made through it stay on
                // one object.
                if (m_properties == null)
                    m_properties = new CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObject(m_variable);
                return m_properties;
            }
        }
        public CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition Definition
        {
            get
            {
                return CaldaTro.WebIdeProxy.Internals.GxPropDefinitionsCache.Instance.GetDefinition(m_variable.GetType());
            }
        }
        public bool SetPropertyValue(string propName, string propValue)
        {
            // Passes the variable's part and name together with the variable itself, and the
            // boolean result comes straight from the accessor.
            return CaldaTro.WebIdeProxy.GxProperties.GxPropertyAccessor.SetPropertyValue(m_variable.Part, m_variable.Name, m_variable, propName, propValue);
        }
    }
	
}
