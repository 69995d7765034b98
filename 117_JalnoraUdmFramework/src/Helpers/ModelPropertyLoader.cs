using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;
using UdmLoaders = Jalnora.Udm.Architecture.Common.Loaders.Loaders;

namespace Jalnora.Udm.Framework.Helpers
{
	/// <summary>
	/// The <see cref="Jalnora.Udm.Architecture.Common.Objects.IUdmEntity"/> internal loader.
	/// </summary>
	/// <remarks>
	/// This class implements a simple cache for UDM entities. All code has to execute queries using
	/// this class instead of using the UdmLayer to load types and properties system cache is used if
	/// the object is already loaded.
	/// </remarks>
	internal class ModelPropertyLoader
	{
		private readonly UdmKnowledgeBase m_KB;
		private readonly Dictionary<string, IUdmEntity> m_Properties = new Dictionary<string, IUdmEntity>();

		public ModelPropertyLoader(UdmKnowledgeBase kb)
		{
			m_KB = kb;
		}

		/// <summary>
		/// Gets the property id associated with the given cached name.
		/// </summary>
		/// <param name="propName">Name of the cached prop.</param>
		/// <param name="createIfMissing">If set to <value>true</value> the property will be created if not found,
		/// otherwise, the method will return 0.</param>
		/// <returns>The id or 0 if not found.</returns>
		internal int GetPropertyId(string propName, bool createIfMissing)
		{
			IUdmEntity prop;
			// The whole lookup-or-create runs under the lock, so two callers asking for the same
			// missing name cannot both create it.
			lock (m_Properties)
			{
				if (m_Properties.TryGetValue(propName, out prop))
					return prop.Id;

				// The property name is used as the entity GUID string for the lookup.
				prop = UdmLoaders.UdmEntityLoader.GetByKB_EntityGuid(m_KB.Location, propName) ??
				       CreateIfMissing(propName, createIfMissing);

				// A null result is not cached, so a missing property is queried again on the next
				// call and can still be created later.
				if (prop != null)
				{
					m_Properties.Add(propName, prop);
					return prop.Id;
				}
			}
			return 0;
		}

		/// <summary>
		/// Saves a new PropertyDefinition when creation is allowed; otherwise returns null so the
		/// caller reports id 0.
		/// </summary>
		private IUdmEntity CreateIfMissing(string propName, bool createIfMissing)
		{
			IUdmEntity prop;
			if (createIfMissing)
			{
				PropertyDefinition p = new PropertyDefinition(m_KB, propName);
				p.Save();
				prop = p.UdmEntity;
			}
			else
				prop = null;
			return prop;
		}

		///<summary>
		/// Resets the cache.
		///</summary>
		internal void ResetCache()
		{
			// Clears without taking the m_Properties lock used by GetPropertyId.
			m_Properties.Clear();
		}
	}
}
