/*
 * Holds the compile flags for one entity key and lazily resolves the environments whose generators
 * the spec helper reports for that key. A null key is created already marked as main and to
 * compile.
 */
using System.Collections.Generic;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using System.Linq;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Commands
{
	public class CompileItemInfo
	{
		public EntityKey Key
		{
			get;
			private set;
		}

		private List<GxEnvironment> m_Environments;
		private readonly GxModel m_Model;
		private readonly SpecificationListHelper m_SpecHelper;

		public bool IsMain
		{
			get;
			set;
		}

		public bool WasSpecified
		{
			get;
			set;
		}

		public bool ShouldCompile
		{
			get;
			set;
		}

		public IEnumerable<GxEnvironment> Environments
		{
			get
			{
				// With the public constructor no helper or model is set, so this stays null.
				if (m_Environments == null && m_SpecHelper != null)
				{
					// Each reported generator maps to the first model environment using it. First
					// throws when none matches. The list is built once and then cached.
					m_Environments = m_SpecHelper.GetObjectGenerators(Key).Select(gen => m_Model.Environments.First(env => env.Generator == gen)).ToList();
				}

				return m_Environments;
			}
		}

		public CompileItemInfo(EntityKey key)
			: this(null, key, null)
		{
		}

		internal CompileItemInfo(GxModel model, EntityKey key, SpecificationListHelper specHelper)
		{
			if (key == null)
			{
				ShouldCompile = true;
				IsMain = true;
			}

			Key = key;
			m_Model = model;
			m_SpecHelper = specHelper;
		}
	}
}
