/*
 * Holds the property definitions of one object class in insertion order, with a case-insensitive
 * name index for lookup. Under one lock, Insert and Remove keep four structures in step: the list,
 * the name index, an old-name map built from each definition's OldId flag, and a map from each
 * property to the properties whose resolvers depend on it. A display-name index is dropped on
 * every change and rebuilt under the same lock on the next display-name lookup. Property wrappers
 * live in a separate map keyed by wrapper name and are not part of the enumeration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Collections;
using System.Xml.Serialization;
using Jalnora.Common.Framework.Resources;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Common.Properties
{
	[Serializable]
	public class PropDefinitionCollection : IEnumerable<PropDefinition>
	{
		/// <summary>
		/// Left null by the parameterless constructor; the other constructor requires a non-empty
		/// value.
		/// </summary>
		protected string m_ObjectClass;

		private List<PropDefinition> m_InnerArray;
		/// <summary>
		/// Case-insensitive, so "Width" and "width" name the same entry. A later definition with
		/// the same name replaces the indexed one, while both stay in the list.
		/// </summary>
		private IDictionary<string, PropDefinition> m_DefinitionsByName;
        /// <summary>
        /// Null whenever it must be rebuilt; InitializeDefinitionsByDisplayName fills it.
        /// </summary>
        private IDictionary<string, PropDefinition> m_DefinitionsByDisplayName;
        /// <summary>
        /// Maps a property name to the names of the definitions that depend on it; keys are
        /// case-sensitive.
        /// </summary>
        private IDictionary<string, List<string>> m_Dependencies;
        private IDictionary<string, IPropertyWrapper> m_PropertyWrappers;
		protected IContextResolver m_ContextResolver;

        /// <summary>
        /// Maps each old id from an OldId flag to the current name; created on first need.
        /// </summary>
        private IDictionary<string, string> m_RenameMapping;

        /// <summary>
        /// Guards Insert, Remove and the display-name rebuild; plain lookups and Clear run without
        /// it.
        /// </summary>
        private readonly object m_LockInitializeDefinitions = new object();

        //constructores
        public PropDefinitionCollection()
		{
			m_InnerArray = new List<PropDefinition>();
            m_DefinitionsByName = new Dictionary<string, PropDefinition>(StringComparer.InvariantCultureIgnoreCase);
			m_Dependencies = new Dictionary<string, List<string>>();
		}

        public PropDefinitionCollection(string objClass)
            : this()
        {
            if (string.IsNullOrEmpty(objClass))
            {
                throw new ArgumentNullException("objClass");
            }
            
            m_ObjectClass = objClass;
        }

        public ICollection<string> NameOrder
        {
            // Returns the live key collection of the name index, so it reflects later adds and
            // removes.
            get { return m_DefinitionsByName.Keys; }
        }

        public PropDefinition this[string propName]
        {
            get { return GetPropDefinition(propName); }
        }

        public ICollection<string> DisplayNameOrder
        {
            get
            {
                InitializeDefinitionsByDisplayName();
                return m_DefinitionsByDisplayName.Keys;
            }
        }

        private void InitializeDefinitionsByDisplayName()
        {
            lock (m_LockInitializeDefinitions)
            {
                if (m_DefinitionsByDisplayName == null)
                {
                    m_DefinitionsByDisplayName = new Dictionary<string, PropDefinition>(StringComparer.InvariantCultureIgnoreCase);
                    // Each key comes from the normalizer, given the name and the display name.
                    // When two definitions yield the same key, the later one in the list wins.
                    MethodNameNormalizer normalizer = new MethodNameNormalizer();
                    foreach (PropDefinition propDef in m_InnerArray)
                    {
                        string key = normalizer.GetValidMethodName(propDef.Name, propDef.DisplayName, null);
                        m_DefinitionsByDisplayName[key] = propDef;
                    }
                }
            }
        }

        public IContextResolver ContextResolver
        {
			get { return m_ContextResolver; }
			set { m_ContextResolver = value; }
        }
        #region Index de lista y sus métodos
        //devuelve la cantidad de definicines en esta colección
        public int Count
        {
            get { return m_InnerArray.Count; }
        }

        //esta propiedad permite acceder a una definicion por ubicacion.
        public PropDefinition this[int index]
        {
            get { return m_InnerArray[index]; }
        }
	    #endregion

        private void SetDependencies(PropDefinition value)
        {
            if (value.Resolvers == null)
                return;

            // If "Total" depends on "Price", "Total" is appended to the list under "Price", so
            // GetDependants("Price") returns it.
            foreach (string propName in value.Resolvers.GetDependencies())
            {
                List<string> list;
                if (!m_Dependencies.TryGetValue(propName, out list))
                {
                    list = new List<string>();
                    m_Dependencies.Add(propName, list);
                }
                list.Add(value.Name);
            }
        }

        private void RemoveDependencies(PropDefinition value)
        {
            if (value.Resolvers == null)
                return;

            // Removes one occurrence per dependency; emptied lists stay in the map.
            foreach (string propName in value.Resolvers.GetDependencies())
            {
                List<string> list;
                if (m_Dependencies.TryGetValue(propName, out list))
                    list.Remove(value.Name);
            }
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored list. Unknown names give an empty
        /// array.
        /// </summary>
        public string[] GetDependants(string propName)
        {
            if (m_Dependencies.ContainsKey(propName))
                return m_Dependencies[propName].ToArray();

            return new string[0];
        }

        public string ObjClass
        {
            get { return m_ObjectClass; }
        }

        public void Add(PropDefinition value)
        {
            Insert(value, m_InnerArray.Count);
        }

        public void AddRange(IEnumerable<PropDefinition> values)
        {
            foreach (PropDefinition prop in values)
                Add(prop);
        }

        public void Insert(PropDefinition value, int index)
		{
            lock (m_LockInitializeDefinitions)
            {
                // List.Insert throws for an index beyond Count before either index is touched.
                m_InnerArray.Insert(index, value);
                m_DefinitionsByName[value.Name] = value;

                string oldIds;
                // The OldId value is comma-separated, so "W,Wid" maps both W and Wid to this name
                // and lookups by either find it.
                if (value.HasFlag("OldId", out oldIds))
                {
                    if (m_RenameMapping == null)
                        m_RenameMapping = new Dictionary<string,string>();
                    foreach (string oldId in oldIds.Split(','))
                        m_RenameMapping[oldId] = value.Name;
                }

                m_DefinitionsByDisplayName = null; // Se reconstruye bajo demanda
                SetDependencies(value);
            }
		}

		//Remueve una propertyDefinition por su nombre. Devuelve el indice donde se encontraba la propiedad. Si no la encuentra devuelve -1
        public int Remove(string name)
		{
			int retIndex = -1;
            lock (m_LockInitializeDefinitions)
            {
                PropDefinition value;
                // The lookup is case-insensitive through the name index; the list entry is then
                // found by reference.
                if (m_DefinitionsByName.TryGetValue(name, out value))
                {
                    m_DefinitionsByName.Remove(name);

                    retIndex = m_InnerArray.IndexOf(value);
                    if (retIndex != -1)
                        m_InnerArray.RemoveAt(retIndex);

                    string oldIds;
                    // Old ids registered by Insert are removed so they no longer resolve.
                    if (value.HasFlag("OldId", out oldIds))
                    {
                        if (m_RenameMapping == null)
                            m_RenameMapping = new Dictionary<string, string>();
                        foreach (string oldId in oldIds.Split(','))
                            m_RenameMapping.Remove(oldId);
                    }

                    m_DefinitionsByDisplayName = null; // Se reconstruye bajo demanda
                    RemoveDependencies(value);
                }
            }
			return retIndex;
		}

        private static string GetDisplayNameKey(string displayName)
        {
            // Normalizes and upper-cases a display name into the key form used by
            // GetPropDefinitionByDisplayName.
            return MethodNameNormalizer.NormalizeString(displayName).ToUpper();
        }

        /// <summary>
        /// A wrapper with the same name replaces the earlier one; names here are compared
        /// case-sensitively.
        /// </summary>
        public void Add(IPropertyWrapper wrapper)
        {
            if (m_PropertyWrappers == null)
                m_PropertyWrappers = new Dictionary<string, IPropertyWrapper>();

            m_PropertyWrappers[wrapper.Name] = wrapper;
        }

		/// <summary>
		/// Dependencies are cleared as well.
		/// </summary>
		public void Clear()
		{
            // ObjClass and ContextResolver are kept.
            m_InnerArray.Clear();
            m_DefinitionsByName.Clear();
            m_Dependencies.Clear();
            m_DefinitionsByDisplayName = null;
            m_PropertyWrappers = null;
            m_RenameMapping = null;
		}

		public bool Contains(PropDefinition item)
		{
            return m_InnerArray.Contains(item);
		}

        public bool Contains(string name)
        {
            // True for a current name or for an old id taken from an OldId flag.
            return m_DefinitionsByName.ContainsKey(name) || m_RenameMapping != null && m_RenameMapping.ContainsKey(name);
        }

		/// <summary>
		/// Current names are tried first. An old id is then mapped to its current name and looked
		/// up again, and null is returned when neither matches.
		/// </summary>
		public PropDefinition GetPropDefinition(string name)
		{
            PropDefinition retValue;
            if (m_DefinitionsByName.TryGetValue(name, out retValue))
            {
                return retValue;
            }

            string mappedName;
            if (m_RenameMapping != null && m_RenameMapping.TryGetValue(name, out mappedName) && m_DefinitionsByName.TryGetValue(mappedName, out retValue))
            {
                return retValue;
            }

            return null;
		}

        public PropDefinition GetPropDefinitionByDisplayName(string displayName)
        {
            // Rebuilds the display-name index first if a change dropped it.
            InitializeDefinitionsByDisplayName();
            PropDefinition retValue;
            if (!m_DefinitionsByDisplayName.TryGetValue(GetDisplayNameKey(displayName), out retValue))
                return null;

            return retValue;
        }

        public bool ContainWrapper(string name)
        {
            return m_PropertyWrappers != null && m_PropertyWrappers.ContainsKey(name);
        }

		public IPropertyWrapper GetPropertyWrapper(string name)
		{
            IPropertyWrapper retValue;
			if (m_PropertyWrappers != null && m_PropertyWrappers.TryGetValue(name, out retValue))
			{
                return retValue;
			}
            return null;
		}

		#region IEnumerable<PropDefinition> Members

		public IEnumerator<PropDefinition> GetEnumerator()
		{
            // Enumerates the list in insertion order, not through the name index.
            return m_InnerArray.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
            return m_InnerArray.GetEnumerator();
		}

		#endregion
	}

}
