/*
 * Presents a domain as a class whose own properties are its enumerated defined values. The
 * constructor copies the domain's id, name and model and builds one SimplePropertyDefinition per
 * enum value. The member lookup yields these properties first and then the members of the class
 * that the language manager returns for id 249 in the same model. TypedObject fetches the domain
 * again by id each time it is read.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Types
{
    public class DomainClassDefinition : ITypedObjectInfo, IBaseInfo
    {
        private int m_Id;
        private string m_Name;
        private List<SimplePropertyDefinition> m_Properties;
        private KBModel m_Model;

        public DomainClassDefinition(Domain dom)
        {
            m_Id = dom.Id;
            m_Name = dom.Name;
            m_Model = dom.Model;
            // When the property is not an EnumValues, is null or has no values, m_Properties stays
            // null and the domain adds no properties of its own.
            EnumValues enums = dom.GetPropertyValue("IDEnumDefinedValues") as EnumValues;
            if (enums != null && enums.Values != null && enums.Values.Count > 0)
            {
                m_Properties = new List<SimplePropertyDefinition>();
                foreach (EnumValue value in enums.Values)
                {
                    m_Properties.Add(new SimplePropertyDefinition(value.Name));
                }
            }
        }

        #region ITypedObjectInfo Members

        public bool IsBasicType
        {
            get { return false; }
        }

        public bool IsPublic
        {
            get { return false; }
        }

        public string TypeId
        {
            // The domain id as decimal text.
            get { return m_Id.ToString(); }
        }

        public bool HasInfo(PEMType type, PEMModifier modifier)
        {
            foreach (IMemberInfo member in GetPEMsByType(type, modifier))
            {
                return true;
            }
            return false;
        }

        public IEnumerable<IMemberInfo> GetPEMs()
        {
            foreach (IMemberInfo member in GetPEMsByType(PEMType.NONE, PEMModifier.NONE))
            {
                yield return member;
            }
        }

        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return GetPEMsByType(type, modifier, PEMFlags.Public);
        }

        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            // Own properties are included only for type NONE or Properties and any modifier except
            // Assignment. For example, a request for Properties with Assignment skips them and
            // yields only the members of class 249.
            if ((type == PEMType.NONE || type == PEMType.Properties) && (m_Properties != null && modifier != PEMModifier.Assignment))
                foreach (SimplePropertyDefinition prop in m_Properties)
                {
                    yield return prop;
                }

            // This lookup runs whether or not own properties were yielded; a null class adds
            // nothing.
            ITypedObjectInfo objtype = DataTypeProvider.GetProvider(m_Model).LanguageManager.GetClassById(m_Model, 249);
            if (objtype != null)
            {
                foreach (IMemberInfo member in objtype.GetPEMsByType(type, modifier, flags))
                {
                    yield return member;
                }
            }
        }

        public object TypedObject
        {
            // Nothing is cached, so each read looks the domain up in the model again.
            get { return Domain.Get(m_Model, m_Id); }
        }

        #endregion

        #region IBaseInfo Members

        public string Name
        {
            get { return m_Name; }
        }

        public string Namespace
        {
            get { return null; }
        }

        public string FullName
        {
            get { return BaseInfo.FullName(this); }
        }

        #endregion
   }
}
