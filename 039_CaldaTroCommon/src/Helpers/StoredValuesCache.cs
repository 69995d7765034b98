/*
 * Caches a few stored property values for each object key of one model, so callers can ask by key
 * instead of querying the model each time. The constructor only records the model, whether the
 * model itself is a business component, and which groups of values to load. The first public query
 * calls CheckLoaded, which runs one or more property queries per selected group and fills the
 * dictionary through GetStoredValues. Keys that no query matched are absent, and each getter then
 * returns the same default that a freshly created entry would hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class StoredValuesCache
	{
		/// <summary>
		/// Each member is a single bit and All combines the six, so options can be OR-ed together
		/// to load only some groups. A group left out is never queried, so every key reports the
		/// default for that getter.
		/// </summary>
		[Flags]
		public enum StoreOption
		{
			Main = 0x01,
			BC = 0x02,
			Generate = 0x04,
			SDConnectivity = 0x08,
			ExposeAsService = 0x10,
			ExposeAsClientScript = 0x20,
			All = Main | BC | Generate | SDConnectivity | ExposeAsService | ExposeAsClientScript,
		}

		/// <summary>
		/// Stays null until the first query; CheckLoaded uses null as its "not yet loaded" test, so
		/// the model is queried at most once per instance.
		/// </summary>
		IDictionary<EntityKey, StoredValues> m_Cache;
		readonly StoreOption m_Option;

		public StoredValuesCache(KBModel model, StoreOption option)
		{
			// Read once here; it sets the default IsBC of every Transaction key, both in new cache
			// entries and for keys missing from the cache.
			ModelIsBC = model.GetPropertyValue<bool>("idISBUSINESSCOMPONENT");
			Model = model;
			m_Option = option;
		}

		public StoredValuesCache(KBModel model)
			: this(model, StoreOption.All)
		{
		}

		private void CheckLoaded()
		{
			if (m_Cache != null)
				return;

			m_Cache = new Dictionary<EntityKey, StoredValues>();
			if (HasOption(StoreOption.Main))
			{
				foreach (KBObject o in Model.Objects.GetByPropertyValue("IsMain", true))
				{
					GetStoredValues(o.Key).IsMain = true;
				}
			}
			if (HasOption(StoreOption.BC))
			{
				// The query looks for the value opposite to ModelIsBC. In a BC model it stores
				// false for objects marked as not BC; otherwise it stores true for objects marked
				// BC. Only departures from the transaction default are loaded.
				foreach (KBObject o in Model.Objects.GetByPropertyValue("idISBUSINESSCOMPONENT", !ModelIsBC))
				{
					GetStoredValues(o.Key).IsBC = !ModelIsBC;
				}
			}
			if (HasOption(StoreOption.Generate))
			{
				foreach (KBObject o in Model.Objects.GetByPropertyValue("GenerateObject", false))
				{
					GetStoredValues(o.Key).Generate = false;
				}
			}
			if (HasOption(StoreOption.SDConnectivity))
			{
				// The three values are queried separately. A key whose property holds none of them
				// gets no stored string, and its getter derives one instead. A later loop
				// overwrites an earlier one for the same key.
				foreach (KBObject o in Model.Objects.GetByPropertyValue("idConnectivitySupport", "idOffline"))
				{
					GetStoredValues(o.Key).SDConnectivity = "idOffline";
				}
				foreach (KBObject o in Model.Objects.GetByPropertyValue("idConnectivitySupport", "idOnline"))
				{
					GetStoredValues(o.Key).SDConnectivity = "idOnline";
				}
				foreach (KBObject o in Model.Objects.GetByPropertyValue("idConnectivitySupport", "idInherit"))
				{
					GetStoredValues(o.Key).SDConnectivity = "idInherit";
				}
			}
			if (HasOption(StoreOption.ExposeAsService))
			{
				foreach (KBObject o in Model.Objects.GetByPropertyValue("idISPRCWEBSERVICE", true))
				{
					GetStoredValues(o.Key).ExposeAsService = true;
				}
			}
			if (HasOption(StoreOption.ExposeAsClientScript))
			{
				foreach (KBObject o in Model.Objects.GetByPropertyValue("IS_CS_SCRIPT", "Yes"))
				{
					GetStoredValues(o.Key).ExposeAsClientScript = true;
				}
			}
		}

		private bool HasOption(StoreOption option)
		{
			// Every bit of option must be set in m_Option. Example: m_Option = Main | BC (0x03)
			// and option = Generate (0x04) give 0x03 & 0x04 = 0, which is not 0x04, so the result
			// is false.
			return ((m_Option & option) == option);
		}

		private KBModel Model { get; set; }
		private bool ModelIsBC { get; set; }

		private StoredValues GetStoredValues(EntityKey key)
		{
			StoredValues result;
			if (!m_Cache.TryGetValue(key, out result))
			{
				// These defaults match the fallbacks the public getters use for absent keys, so
				// creating an entry for one group does not change the answers for other groups.
				result = new StoredValues
				{
					IsMain = false,
					IsBC = key.Type == ObjClass.Transaction && ModelIsBC,
					Generate = true,
					SDConnectivity = null,
				};
				m_Cache.Add(key, result);
			}
			return result;
		}

		public bool IsMain(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			return m_Cache.TryGetValue(key, out result) && result.IsMain;
		}

		public bool IsBusinessComponent(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			if (!m_Cache.TryGetValue(key, out result))
				return key.Type == ObjClass.Transaction && ModelIsBC;
			return result.IsBC;
		}

		public bool GenerateObject(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			return !m_Cache.TryGetValue(key, out result) || result.Generate;
		}

		public string SDConnectivity(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			if (!m_Cache.TryGetValue(key, out result))
				return "idInherit";
			return result.SDConnectivity;
		}

		private class StoredValues
		{
			private string m_SDConnectivity;

			public bool IsMain { get; set; }
			public bool IsBC { get; set; }
			public bool Generate { get; set; }
			public bool ExposeAsService { get; set; }
			public bool ExposeAsClientScript { get; set; }
			public string SDConnectivity
			{
				// A null backing field means nothing was stored. A main object then reports
				// "idOnline" and any other object reports "idInherit"; for example, an object
				// marked IsMain with no idConnectivitySupport match reads as "idOnline".
				get { return m_SDConnectivity ?? (IsMain ? "idOnline" : "idInherit"); }
				set { m_SDConnectivity = value; }
			}
		}

		public IEnumerable<EntityKey> GetMains()
		{
			CheckLoaded();
			// Only keys present in the cache can be returned. The query is lazy and reads m_Cache
			// each time it is enumerated.
			return m_Cache.Where(pair => pair.Value.IsMain).Select(pair => pair.Key);
		}

		public IEnumerable<EntityKey> GetWithSDConnectivity(string connectivity)
		{
			CheckLoaded();
			// A key must pass KBObjectHelper.SupportConnectivityProperty and match connectivity
			// exactly, derived defaults included. Keys absent from the cache are never returned,
			// even though SDConnectivity reports "idInherit" for them.
			return m_Cache.Where(pair => KBObjectHelper.SupportConnectivityProperty(pair.Key) && pair.Value.SDConnectivity == connectivity).Select(pair => pair.Key);
		}

		public bool ExposeAsService(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			return m_Cache.TryGetValue(key, out result) && result.ExposeAsService;
		}

		public bool ExposeAsClientScript(EntityKey key)
		{
			CheckLoaded();
			StoredValues result;
			return m_Cache.TryGetValue(key, out result) && result.ExposeAsClientScript;
		}
	}
}
