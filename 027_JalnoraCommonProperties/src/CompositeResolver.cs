/*
 * Combines any number of per-property resolvers into one object that answers default-value,
 * read-only, visibility, applicability, validity, value-list and resource-manager questions for a
 * single property. SetResolvers fills the per-kind arrays, either from an explicit factory or from
 * one looked up by object class, and optionally with a parent-backed default resolver placed first
 * or last. It also collects the names of the properties the resolvers depend on. Each query walks
 * its array in insertion order with its own short-circuit rule. Default, read-only, visible and
 * applicable answers are memoised in the shared ResolversCache, keyed by property bag and property
 * name, unless the definition's NoCacheDefault flag says otherwise. Exceptions thrown by resolvers
 * are logged and turned into a fixed fallback answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers;
using Jalnora.Common.Exceptions;

namespace Jalnora.Common.Properties
{
	public class CompositeResolver : IDefaultResolver,
									 IReadOnlyResolver,
									 IValidResolver,
									 IVisibleResolver,
									 IApplyResolver,
									 IValuesResolver,
									 IResolver,
									 IAfterSetValueHandler,
                                     IResourceManagerResolver
	{
        /// <summary>
        /// Returned by GetNameFromValue when no resolver or converter can name a value;
        /// GetValueFromName also compares against it to reject unknown integers.
        /// </summary>
        public const string UNKNOWN_NAME = "(Unknown)";

        /// <summary>
        /// Each kind of resolver is kept in its own array, and the array's order is the evaluation
        /// order. These arrays are only ever replaced, never edited in place, so they can be shared
        /// between instances.
        /// </summary>
        IDefaultResolver[] m_DefaultResolvers = m_EmptyDefaultResolvers;
		IReadOnlyResolver[] m_ReadonlyResolvers = m_EmptyReadonlyResolvers;
		IValidResolver[] m_ValidResolvers = m_EmptyValidResolvers;
		IApplyResolver[] m_ApplyResolvers = m_EmptyApplyResolvers;
		IVisibleResolver[] m_VisibleResolvers = m_EmptyVisibleResolvers;
		IValuesResolver[] m_ValuesResolvers = m_EmptyValuesResolvers;
		IAfterSetValueHandler[] m_AfterSetHandlers = m_EmptyAfterSetHandlers; 
		IResourceManagerResolver[] m_ResourceResolvers = m_EmptyResourceResolvers;
		/// <summary>
		/// Set explicitly through SetResolvers, or looked up by object class when it is still null.
		/// </summary>
		IResolverFactory m_ResolverFactory;
		/// <summary>
		/// Names of other properties whose values affect this property's resolvers. Entries are
		/// unique because AddDependency checks before appending.
		/// </summary>
		string[] m_Dependencies = m_EmptyDependencies;
        string m_PropertyName;
        PropDefinition m_Definition;

        /// <summary>
        /// Shared zero-length arrays let a fresh or emptied instance iterate without null checks
        /// and without allocating.
        /// </summary>
        private static IDefaultResolver[] m_EmptyDefaultResolvers = new IDefaultResolver[0];
        private static IReadOnlyResolver[] m_EmptyReadonlyResolvers = new IReadOnlyResolver[0];
        private static IValidResolver[] m_EmptyValidResolvers = new IValidResolver[0];
        private static IApplyResolver[] m_EmptyApplyResolvers = new IApplyResolver[0];
        private static IVisibleResolver[] m_EmptyVisibleResolvers = new IVisibleResolver[0];
        private static IValuesResolver[] m_EmptyValuesResolvers = new IValuesResolver[0];
        private static IAfterSetValueHandler[] m_EmptyAfterSetHandlers = new IAfterSetValueHandler[0];
        private static IResourceManagerResolver[] m_EmptyResourceResolvers = new IResourceManagerResolver[0];
        private static string[] m_EmptyDependencies = new string[0];

        /// <summary>
        /// Copies the array references rather than the arrays. Add, Insert and Remove always assign
        /// a new array, so later changes on either instance are not seen by the other.
        /// </summary>
        public CompositeResolver Clone()
        {
            return new CompositeResolver() { m_DefaultResolvers = m_DefaultResolvers, m_ReadonlyResolvers = m_ReadonlyResolvers, m_ValidResolvers = m_ValidResolvers, m_ApplyResolvers = m_ApplyResolvers, m_VisibleResolvers = m_VisibleResolvers, m_ValuesResolvers = m_ValuesResolvers, m_AfterSetHandlers = m_AfterSetHandlers, m_ResourceResolvers = m_ResourceResolvers, m_ResolverFactory = m_ResolverFactory, m_Dependencies = m_Dependencies, m_PropertyName = m_PropertyName, m_Definition = m_Definition };
        }

        /// <summary>
        /// Compares by reference (the object casts bypass any == overload), so only a resolver
        /// bound to that exact definition instance is rebound.
        /// </summary>
        internal void OnDefinitionChanged(PropDefinition oldDef, PropDefinition newDef)
        {
            if ((object)m_Definition == (object)oldDef)
            {
                m_Definition = newDef;
            }
        }

        internal void OnPropertyNameChanged(string oldName, string newName)
        {
            if (m_PropertyName == oldName)
            {
                m_PropertyName = newName;
            }
        }

        /// <summary>
        /// Used only by Clone, which fills every field itself.
        /// </summary>
        private CompositeResolver()
        {
        }

        /// <summary>
        /// Binds the definition and takes the property name from it. No resolvers are attached
        /// until Add, Insert or SetResolvers is called.
        /// </summary>
        public CompositeResolver(PropDefinition definition)
        {
            m_Definition = definition;
            m_PropertyName = definition.Name;
        }

        public CompositeResolver(string objectClass, string propName, IParentResolver parentResolver)
        {
            SetResolvers(objectClass, propName, parentResolver);
        }

        #region Add/Remove methods

        /// <summary>
        /// Routes one object to every kind it implements; the "as" casts yield null for the other
        /// kinds, and the typed overloads ignore null. Resource manager resolvers are not routed by
        /// this overload.
        /// </summary>
        public void Add(IResolver resolver)
        {
            Add(resolver as IApplyResolver);
            Add(resolver as IDefaultResolver);
            Add(resolver as IReadOnlyResolver);
            Add(resolver as IVisibleResolver);
            Add(resolver as IValuesResolver);
            Add(resolver as IValidResolver);
            Add(resolver as IAfterSetValueHandler);
        }

        /// <summary>
        /// Appends only if the resolver is non-null and not already present. It then merges the
        /// resolver's dependency names into m_Dependencies. The values, after-set and resource
        /// overloads below skip that dependency step.
        /// </summary>
        public void Add(IDefaultResolver value)
        {
            if (value != null && !m_DefaultResolvers.Contains(value)) 
			{
                Add(ref m_DefaultResolvers, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Add(IReadOnlyResolver value)
        {
            if (value != null && !m_ReadonlyResolvers.Contains(value))
            {
                Add(ref m_ReadonlyResolvers, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Add(IValidResolver value)
        {
            if (value != null && !m_ValidResolvers.Contains(value))
            {
                Add(ref m_ValidResolvers, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Add(IApplyResolver value)
        {
            if (value != null && !m_ApplyResolvers.Contains(value))
            {
                Add(ref m_ApplyResolvers, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Add(IValuesResolver value)
        {
            if (value != null && !m_ValuesResolvers.Contains(value))
            {
                Add(ref m_ValuesResolvers, value);
            }
        }

        public void Add(IVisibleResolver value)
        {
            if (value != null && !m_VisibleResolvers.Contains(value))
            {
                Add(ref m_VisibleResolvers, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Add(IAfterSetValueHandler value)
        {
            if (value != null && !m_AfterSetHandlers.Contains(value))
            {
                Add(ref m_AfterSetHandlers, value);
            }
        }

        public void Add(IResourceManagerResolver value)
        {
            if (value != null && !m_ResourceResolvers.Contains(value))
            {
                Add(ref m_ResourceResolvers, value);
            }
        }

        /// <summary>
        /// Appending is an insert at the current length, or at 0 when the array is null.
        /// </summary>
        private static void Add<T>(ref T[] array, T value)
        {
            Insert(ref array, array == null ? 0 : array.Length, value);
        }

        /// <summary>
        /// Like Add(IResolver), but each kind is inserted at the same index in its own array. The
        /// index must be valid for every array the object lands in.
        /// </summary>
        public void Insert(IResolver resolver, int index)
        {
            Insert(resolver as IApplyResolver, index);
            Insert(resolver as IDefaultResolver, index);
            Insert(resolver as IReadOnlyResolver, index);
            Insert(resolver as IVisibleResolver, index);
            Insert(resolver as IValuesResolver, index);
            Insert(resolver as IValidResolver, index);
            Insert(resolver as IAfterSetValueHandler, index);
        }

        public void Insert(IDefaultResolver value, int index)
        {
            if (value != null && !m_DefaultResolvers.Contains(value))
            {
                Insert(ref m_DefaultResolvers, index, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Insert(IReadOnlyResolver value, int index)
        {
            if (value != null && !m_ReadonlyResolvers.Contains(value))
            {
                Insert(ref m_ReadonlyResolvers, index, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Insert(IValidResolver value, int index)
        {
            if (value != null && !m_ValidResolvers.Contains(value))
            {
                Insert(ref m_ValidResolvers, index, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Insert(IApplyResolver value, int index)
        {
            if (value != null && !m_ApplyResolvers.Contains(value))
            {
                Insert(ref m_ApplyResolvers, index, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Insert(IValuesResolver value, int index)
        {
            if (value != null && !m_ValuesResolvers.Contains(value))
            {
                Insert(ref m_ValuesResolvers, index, value);
            }
        }

        public void Insert(IVisibleResolver value, int index)
        {
            if (value != null && !m_VisibleResolvers.Contains(value))
            {
                Insert(ref m_VisibleResolvers, index, value);
                AddDependency(value.GetDependencies());
            }
        }

        public void Insert(IAfterSetValueHandler value, int index)
        {
            if (value != null && !m_AfterSetHandlers.Contains(value))
            {
                Insert(ref m_AfterSetHandlers, index, value);
            }
        }

        public void Insert(IResourceManagerResolver value, int index)
        {
            if (value != null && !m_ResourceResolvers.Contains(value))
            {
                Insert(ref m_ResourceResolvers, index, value);
            }
        }

        /// <summary>
        /// Builds a new array one element longer. Example: [A,B,C] with index 1 and value X copies
        /// A, writes X, then shifts B and C to give [A,X,B,C]. The index must lie between 0 and the
        /// old length, or Array.Copy or the indexer throws. For a null array the index is ignored.
        /// </summary>
        private static void Insert<T>(ref T[] array, int index, T value)
        {
            if (array != null)
            {
                T[] tmpArray = new T[array.Length + 1];

                if (index > 0)
                    System.Array.Copy(array, tmpArray, index);
                tmpArray[index] = value;
                if (index < array.Length)
                    System.Array.Copy(array, index, tmpArray, index + 1, array.Length - index);
                array = tmpArray;
            }
            else
            {
                array = new T[] { value };
            }
        }

        public void Remove(IDefaultResolver value)
        {
            Remove(ref m_DefaultResolvers, value, m_EmptyDefaultResolvers);
        }

        public void Remove(IReadOnlyResolver value)
        {
            Remove(ref m_ReadonlyResolvers, value, m_EmptyReadonlyResolvers);
        }

        public void Remove(IValidResolver value)
        {
            Remove(ref m_ValidResolvers, value, m_EmptyValidResolvers);
        }

        public void Remove(IApplyResolver value)
        {
            Remove(ref m_ApplyResolvers, value, m_EmptyApplyResolvers);
        }

        public void Remove(IValuesResolver value)
        {
            Remove(ref m_ValuesResolvers, value, m_EmptyValuesResolvers);
        }

        public void Remove(IVisibleResolver value)
        {
            Remove(ref m_VisibleResolvers, value, m_EmptyVisibleResolvers);
        }

        public void Remove(IAfterSetValueHandler value)
        {
            Remove(ref m_AfterSetHandlers, value, m_EmptyAfterSetHandlers);
        }

        public void Remove(IResourceManagerResolver value)
        {
            Remove(ref m_ResourceResolvers, value, m_EmptyResourceResolvers);
        }

        /// <summary>
        /// Drops every element equal to the value by object.Equals, so duplicates and nulls are
        /// handled too. An empty result is replaced by the shared empty array passed in.
        /// </summary>
        private static void Remove<T>(ref T[] array, T value, T[] emptyValue)
        {
            if (array != null)
            {
                T[] tmpArray;

                tmpArray = array.Where(t => !object.Equals(t, value)).ToArray();
                array = tmpArray.Length == 0 ? emptyValue : tmpArray;
            }
        }
        #endregion

        #region Set Resolvers methods
        /// <summary>
        /// Resolvers named by CustomResolverAttribute on the definition are created by reflection
        /// and added before the factory's resolvers, so they are evaluated first. This happens only
        /// when a factory is available. Unlike the definition constructor, this overload does not
        /// store the definition itself.
        /// </summary>
        public void SetResolvers(string objectClass, PropDefinition value, IParentResolver parentResolver)
		{
			if (m_ResolverFactory == null) SetResolverFactory(objectClass);
			if (m_ResolverFactory != null && value.Attributes != null)
				foreach (CustomResolverAttribute att in value.Attributes.OfType<CustomResolverAttribute>())
					Add((IResolver)Activator.CreateInstance(TypeLoader.GetType(att.ClassName, att.AssemblyName)));
			SetResolvers(objectClass, value.Name, parentResolver);
		}

        /// <summary>
        /// Replaces any existing factory before building. A null factory makes the next overload
        /// look one up by object class.
        /// </summary>
        public void SetResolvers(string objectClass, string propName, IParentResolver parentResolver, IResolverFactory resolverFactory, bool parentFirst)
        {
            m_ResolverFactory = resolverFactory;
            SetResolvers(objectClass, propName, parentResolver, parentFirst);
        }

        public void SetResolvers(string objectClass, string propName, IParentResolver parentResolver, IResolverFactory resolverFactory)
        {
            m_ResolverFactory = resolverFactory;
            SetResolvers(objectClass, propName, parentResolver);
        }

        public void SetResolvers(string objectClass, string propName, IParentResolver parentResolver)
        {
            SetResolvers(objectClass, propName, parentResolver, false);
        }

        /// <summary>
        /// Array order decides precedence, since the queries stop at the first deciding answer.
        /// With parentFirst the parent-backed default resolver goes in first, so the parent's value
        /// wins over the factory's defaults; otherwise it is added last as a fallback. Custom
        /// resolvers from the factory are added before the standard ones of each kind, and nulls
        /// returned by the factory are skipped by Add.
        /// </summary>
        public void SetResolvers(string objectClass, string propName, IParentResolver parentResolver, bool parentFirst)
        {
            m_PropertyName = propName;

            if (parentFirst && parentResolver != null)
			    Add(new ParentDefaultResolver(parentResolver, propName));
            
			if (m_ResolverFactory == null)
				SetResolverFactory(objectClass);
			if (m_ResolverFactory != null)
			{
				Add(m_ResolverFactory.GetCustomDefaultResolver(propName));
				Add(m_ResolverFactory.GetCustomVisibleResolver(propName));
				Add(m_ResolverFactory.GetCustomReadOnlyResolver(propName));
				Add(m_ResolverFactory.GetCustomValidResolver(propName));
				Add(m_ResolverFactory.GetCustomApplyResolver(propName));
				Add(m_ResolverFactory.GetCustomValuesResolver(propName));
				Add(m_ResolverFactory.GetOnAfterSetValueHandler(propName));
				Add(m_ResolverFactory.GetDefaultResolver(propName));
				Add(m_ResolverFactory.GetVisibleResolver(propName));
				Add(m_ResolverFactory.GetReadOnlyResolver(propName));
				Add(m_ResolverFactory.GetValidResolver(propName));
				Add(m_ResolverFactory.GetApplyResolver(propName));
				Add(m_ResolverFactory.GetValuesResolver(propName));
                Add(m_ResolverFactory.GetResourceManagerResolver(propName));
			}

			if (!parentFirst && parentResolver != null)
			    Add(new ParentDefaultResolver(parentResolver, propName));

			// Re-collects dependency names from all valid and default resolvers, including ones
			// added by Insert; duplicates are filtered out.
			LoadDependencies();
		}

		public void SetResolverFactory(string objectClass)
		{
			m_ResolverFactory = PropObjResolverFactory.GetResolver(objectClass);
		}

		/// <summary>
		/// A linear Contains check keeps names unique.
		/// </summary>
		public void AddDependency(string propName)
		{
			if (m_Dependencies == null || !m_Dependencies.Contains(propName))
				Add<string>(ref m_Dependencies, propName);
		}

		public void RemoveDependency(string propName)
		{
			Remove<string>(ref m_Dependencies, propName, m_EmptyDependencies);
		}

		/// <summary>
		/// Accepts a null array, so resolvers without dependencies can return null.
		/// </summary>
		public void AddDependency(string[] propName)
		{
			if (propName != null)
			foreach (string t in propName)
				AddDependency(t);
		}

		#endregion

        internal bool HasValidResolver()
        {
            return m_ValidResolvers.Length > 0;
        }
		#region IDefaultResolver Members

		/// <summary>
		/// The first resolver that reports success supplies the value, and later ones are not
		/// asked. Resolvers implementing IDefaultResolver2 also receive the definition. Value-type
		/// results go through PropDefinition.GetCachedValueType before being cached. A miss is
		/// cached as well, with a null value and false flag, so the next call skips the loop. If a
		/// resolver throws, the exception is logged, nothing is cached, and the method returns
		/// false with a null value.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
            bool isDefault;
            if (UseCache && ResolversCache.Instance.TryGetDefaultValue(UseScopedCache, properties, m_PropertyName, out value, out isDefault))
            {
                return isDefault;
            }

            try
			{
				foreach (IDefaultResolver defaultResolver in m_DefaultResolvers)
				{
                    bool solved = defaultResolver is IDefaultResolver2
                        ? ((IDefaultResolver2)defaultResolver).GetDefaultValue(properties, m_Definition, out value)
                        : defaultResolver.GetDefaultValue(properties, out value);

					if (solved)
					{
                        if (value != null && value.GetType().IsValueType)
                            value = PropDefinition.GetCachedValueType(value.GetType(), value);

						if (UseCache)
						{
							ResolversCache.Instance.SetDefaultValue(UseScopedCache, properties, m_PropertyName, value, true);
						}
						return true;
					}
				}

                if (UseCache)
				    ResolversCache.Instance.SetDefaultValue(UseScopedCache, properties, m_PropertyName, null, false);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}

			value = null;
			return false;
		}

		#endregion

		#region IReadOnlyResolver Members

		/// <summary>
		/// Any single resolver answering true makes the property read-only; no resolvers means
		/// writable. Both outcomes are cached. On an exception the method logs it and returns false
		/// without caching.
		/// </summary>
		public bool IsReadOnly(IPropertyBag properties)
		{
			bool isReadonly;
            if (UseCache && ResolversCache.Instance.TryGetIsReadonly(UseScopedCache, properties, m_PropertyName, out isReadonly))
            {
                return isReadonly;
            }

            try
			{
				foreach (IReadOnlyResolver readonlyResolver in m_ReadonlyResolvers)
				{
					if (readonlyResolver.IsReadOnly(properties))
					{
						if (UseCache)
						{
							ResolversCache.Instance.SetIsReadonly(UseScopedCache, properties, m_PropertyName, true);
						}
						
						return true;
					}
				}

                if (UseCache)
				    ResolversCache.Instance.SetIsReadonly(UseScopedCache, properties, m_PropertyName, false);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return false;
		}

		#endregion

		#region IValidResolver Members

		/// <summary>
		/// Every resolver must accept the value; the first rejection returns false. This result is
		/// not cached. If a resolver throws, the exception is logged and the method returns true.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            try
			{
				foreach (IValidResolver validResolver in m_ValidResolvers)
				{
					if (!validResolver.IsValid(propertyBag, value))
						return false;
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// Visible only if every resolver agrees, and the first false stops the loop.
		/// IVisibleResolver2 implementations also receive the definition. An exception is logged
		/// and reported as visible, without caching.
		/// </summary>
		public bool IsVisible(IPropertyBag properties)
		{
            bool isVisible;
            if (UseCache && ResolversCache.Instance.TryGetIsVisible(UseScopedCache, properties, m_PropertyName, out isVisible))
            {
                return isVisible;
            }

            try
			{
				foreach (IVisibleResolver visibleResolver in m_VisibleResolvers)
				{
                    bool visible = visibleResolver is IVisibleResolver2 
                        ? ((IVisibleResolver2)visibleResolver).IsVisible(properties, m_Definition) 
                        : visibleResolver.IsVisible(properties);

					if (!visible)
					{
						if (UseCache)
						{
							ResolversCache.Instance.SetIsVisible(UseScopedCache, properties, m_PropertyName, false);
						}
						
						return false;
					}
				}

                if (UseCache)
				    ResolversCache.Instance.SetIsVisible(UseScopedCache, properties, m_PropertyName, true);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// Same all-must-agree rule as IsVisible. No resolvers, or an exception, yields true.
		/// </summary>
		public bool IsApplicable(IPropertyBag properties)
		{
            bool applicable;
            if (UseCache && ResolversCache.Instance.TryGetIsApplicable(UseScopedCache, properties, m_PropertyName, out applicable))
            {
                return applicable;
            }

            try
			{
				foreach (IApplyResolver applyResolver in m_ApplyResolvers)
				{
					if (!applyResolver.IsApplicable(properties))
					{
						if (UseCache)
						{
							ResolversCache.Instance.SetIsApplicable(UseScopedCache, properties, m_PropertyName, false);
						}
						
						return false;
					}
				}

                if (UseCache)
				    ResolversCache.Instance.SetIsApplicable(UseScopedCache, properties, m_PropertyName, true);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}

			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Returns the internal array itself, not a copy.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		/// <summary>
		/// Concatenates the items of every values resolver in order and keeps only those whose
		/// Value passes IsValid; duplicates across resolvers are kept. If a resolver throws, the
		/// items gathered so far are returned.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			List<ValuesItem> itemList = new List<ValuesItem>();
			try
			{
				foreach (IValuesResolver valuesResolver in m_ValuesResolvers)
				{
					foreach (ValuesItem item in valuesResolver.GetValues(properties))
					{
						if (IsValid(properties, item.Value))
						{
							itemList.Add(item);
						}
					}
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return itemList.ToArray();
		}

		public bool GetNonExclusiveValuesSupported()
		{
			try
			{
				foreach (IValuesResolver valuesResolver in m_ValuesResolvers)
				{
					if (valuesResolver.GetNonExclusiveValuesSupported())
						return true;
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return false;
		}

		/// <summary>
		/// Tried in this order: the first non-null value from a values resolver; then the
		/// definition's converter when non-exclusive values are supported; then an integer parse.
		/// For example, "3" with no resolver match returns boxed 3 only if GetNameFromValue(3)
		/// finds a real name rather than UNKNOWN_NAME.
		/// </summary>
		public object GetValueFromName(string name)
		{
            object value;
            int intValue;

            try
			{
				foreach (IValuesResolver valuesResolver in m_ValuesResolvers)
				{
					value = valuesResolver.GetValueFromName(name);
					if (value != null)
						return value;
				}

                if (GetNonExclusiveValuesSupported() && m_Definition != null && m_Definition.PropertyConverter.CanConvertFrom(typeof(string)))
                {
                    return m_Definition.PropertyConverter.ConvertFromString(name);
                }
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}

            if (int.TryParse(name, out intValue) && GetNameFromValue(intValue) != UNKNOWN_NAME)
                return intValue;

            return null;
		}

		/// <summary>
		/// A resolver's name is accepted only if that same resolver maps it back to a non-null
		/// value. This round trip filters out placeholder names. Otherwise the converter is used
		/// when non-exclusive values are supported.
		/// </summary>
		public string GetNameFromValue(object value)
		{
            string name;
            try
			{
				foreach (IValuesResolver valuesResolver in m_ValuesResolvers)
				{
					name = valuesResolver.GetNameFromValue(value);

                    if (valuesResolver.GetValueFromName(name) != null)
                        return name;
				}

                if (GetNonExclusiveValuesSupported() && m_Definition != null && m_Definition.PropertyConverter.CanConvertTo(typeof(string)))
                {
                    return m_Definition.PropertyConverter.ConvertToString(value);
                }
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
			return UNKNOWN_NAME;
		}

		#endregion
		#region IAfterSetValueHandler Members

		/// <summary>
		/// Handlers run in order. If one throws, the exception is logged and the remaining handlers
		/// are skipped.
		/// </summary>
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			try
			{
				foreach (IAfterSetValueHandler handler in m_AfterSetHandlers)
					handler.OnAfterSetValueHandler(properties, e);

			}
			catch (Exception exc)
			{
				ExceptionManager.LogException(exc);
			}
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			try
			{
				foreach (IAfterSetValueHandler handler in m_AfterSetHandlers)
					handler.OnAfterResetValueHandler(properties, e);
			}
			catch (Exception exc)
			{
				ExceptionManager.LogException(exc);
			}
		}
		#endregion

        #region IResourceManagerResolver Members

        /// <summary>
        /// Returns the first non-null manager, or null when none is found or a resolver throws.
        /// </summary>
        public System.Resources.ResourceManager GetResourceManager()
        {
            try
            {
                foreach (IResourceManagerResolver resolver in m_ResourceResolvers)
                {
                    System.Resources.ResourceManager manager = resolver.GetResourceManager();
                    if (manager != null)
                        return manager;
                }
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Passed to every ResolversCache call to pick the scoped cache. It is true whenever the
        /// definition carries the NoCacheDefault flag with any value.
        /// </summary>
        bool UseScopedCache
        {
            get
            {
                if (m_Definition == null)
                    return false;

                return m_Definition.HasFlag("NoCacheDefault");
            }
        }

        /// <summary>
        /// Caching is off only when NoCacheDefault is present with the value "Never". A missing
        /// definition or a missing flag keeps the cache on.
        /// </summary>
        bool UseCache
        {
            get 
            {
                if (m_Definition == null)
                    return true;

                string flagValue;
                return !m_Definition.HasFlag("NoCacheDefault", out flagValue) || !flagValue.Equals("Never");
            }
        }

        #region Private methods

		void LoadDependencies()
		{
			foreach (IValidResolver validResolver in m_ValidResolvers)
				AddDependency(validResolver.GetDependencies());
			foreach (IDefaultResolver defaultResolver in m_DefaultResolvers)
				AddDependency(defaultResolver.GetDependencies());
		}

		#endregion

    }
}
