/*
 * Caches property definitions in two independent maps: one keyed by System.Type, filled lazily on
 * first request, and one keyed by a class string, filled only through AddDefinitions. Each map is
 * locked on itself, so different threads can use the two maps at the same time.
 */
using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.Internals
{
	internal class GxPropDefinitionsCache
	{
		private static GxPropDefinitionsCache m_instance = new GxPropDefinitionsCache();
		private Dictionary<System.Type, CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition> m_cache = new Dictionary<System.Type, CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition>();
		private Dictionary<string, CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition> m_cacheByCls = new Dictionary<string, CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition>();
		private GxPropDefinitionsCache() { }

		internal static GxPropDefinitionsCache Instance
		{
			get
			{
				return m_instance;
			}
		}

		/// <summary>
		/// Builds the definition from DefinitionsHelper on the first request for a type and keeps
		/// it; holding the lock during the build means each type is built once.
		/// </summary>
		internal CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition GetDefinition(System.Type type)
		{
			lock (m_cache)
			{
				if (!m_cache.ContainsKey(type))
				{
					m_cache[type] = CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition.FromDefinition(Jalnora.Common.Properties.DefinitionsHelper.GetDefinitions(type));
				}
				return m_cache[type];
			}
		}

		/// <summary>
		/// Returns null for a class string never added; nothing here builds one on demand.
		/// </summary>
		internal CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition GetDefinition(string objClass)
		{
			lock (m_cacheByCls)
			{
				if (!m_cacheByCls.ContainsKey(objClass))
				{
					return null;
				}
				return m_cacheByCls[objClass];
			}
		}

		internal bool HasDefinitions(string objClass)
		{
			lock (m_cacheByCls)
			{
				return m_cacheByCls.ContainsKey(objClass);
			}
		}

		internal void AddDefinitions(string objClass, CaldaTro.WebIdeProxy.GxProperties.GxPropertiesObjectDefinition def)
		{
			lock (m_cacheByCls)
			{
				m_cacheByCls[objClass] = def;
			}
		}
	}
}
