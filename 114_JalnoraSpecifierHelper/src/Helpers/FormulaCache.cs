/*
 * Caches formulas per model, loading each one from the model's stored object properties on first
 * request. A static list holds one inner cache per model id, found by linear search under a lock
 * on that list. Each inner cache keeps its own dictionary keyed by formula id under a separate
 * lock. Misses are cached as well: a formula id with no stored "Formula" value maps to null, so
 * later calls return null without asking the model again. Clear drops every per-model cache.
 */
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.Objects;
using Jalnora.Specifier.Helper.Requests;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper.Helpers
{
	public static class FormulaCache
	{
		private class ModelFormulaCache
		{
			#region Member variables

			private readonly IDictionary<int, Formula> m_CachedFormulas;

			#endregion
			#region Constructors

			public ModelFormulaCache(int id)
			{
				Id = id;
				m_CachedFormulas = new Dictionary<int, Formula>();
			}

			#endregion
			#region Properties

			public int Id { get; private set; }

			#endregion
			#region Public methods

			public Formula Get(int formulaId)
			{
				Formula formula;
				// The per-model dictionary is read and written under its own lock, like the outer
				// list.
				lock(m_CachedFormulas)
				{
					if(!m_CachedFormulas.TryGetValue(formulaId, out formula))
					{
						var model = Interop.GetModel(Id);
						m_CachedFormulas.Add(formulaId, model.InternalObjectProperties.GetStoredObjectValue(EntityKey.CreateKey<Attribute>(formulaId), "Formula", out formula) ? formula : null);
					}
				}
				return formula;
			}

			#endregion
		}

		#region Member variables

		private static readonly IList<ModelFormulaCache> m_FormulaCache = new List<ModelFormulaCache>();

		#endregion
		#region Private methods

		private static ModelFormulaCache GetCache(int modelId)
		{
			ModelFormulaCache cache;
			lock(m_FormulaCache)
			{
				cache = m_FormulaCache.FirstOrDefault(m => m.Id == modelId);
				if(cache == null)
				{
					cache = new ModelFormulaCache(modelId);
					m_FormulaCache.Add(cache);
				}
			}
			return cache;
		}

		#endregion
		#region Public methods

		public static Formula Get(int modelId, int formulaId)
		{
			return GetCache(modelId).Get(formulaId);
		}

		/// <summary>
		/// A caller already past GetCache keeps filling its own inner cache, which is no longer
		/// reachable through the list.
		/// </summary>
		public static void Clear()
		{
			lock(m_FormulaCache)
			{
				m_FormulaCache.Clear();
			}
		}

		#endregion
	}
}
