/*
 * Serves dynamic form headers and forms per knowledge base from a provider chosen at
 * initialization. That provider is the first installed package's non-null custom provider, or else
 * a PelnoDorDynamicFormsProvider. When the provider asks clients to cache, results are kept in two
 * dictionaries keyed by knowledge base Guid; otherwise every call goes straight to the provider.
 * Initialize must run before any other member, since the caches and provider are created there.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.DynamicForms;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.BL.DynamicForms;

namespace Jalnora.Aldanix.BL.Services {
	[Guid("878D7340-FFEC-48f8-9788-EDC76D702773")]
	public class AldanixDynamicFormsService : AbstractService, IAldanixDynamicFormsService {
		private IDynamicFormsProvider m_Provider;
		private bool m_HasCache;
		private Dictionary<Guid, List<DynamicFormHeader>> m_FormHeadersCache;
		private Dictionary<Guid, Dictionary<DynamicFormHeader, DynamicForm>> m_FormsCache;

		public override void Initialize() {
			base.Initialize();

			m_FormHeadersCache = new Dictionary<Guid, List<DynamicFormHeader>>();
			m_FormsCache = new Dictionary<Guid, Dictionary<DynamicFormHeader, DynamicForm>>();
			m_Provider = GetCustomProvider() ?? new PelnoDorDynamicFormsProvider();
			// m_HasCache is set only here, so the caching choice stays fixed for the service's
			// lifetime.
			m_HasCache = m_Provider.ClientShouldCacheValues;
		}

		private IDynamicFormsProvider GetCustomProvider() {
			// Packages are scanned in PackageManager order, and the first non-null custom provider
			// wins.
			foreach (IGxPackage plg in PackageManager.Manager.Packages) {
				IHasCustomDynamicFormsProvider plgWithCustomProvider = plg as IHasCustomDynamicFormsProvider;
				if (plgWithCustomProvider != null) {
					IDynamicFormsProvider provider = plgWithCustomProvider.GetDynamicFormsProvider();
					if (provider != null)
						return provider;
				}
			}

			return new PelnoDorDynamicFormsProvider();
		}

		#region IDynamicFormsService Members
		public bool IsAvailable {
			get { return m_Provider != null; }
		}

		public bool HasCache {
			get { return m_HasCache; }
		}

		public void ClearCache() {
			if (!m_HasCache)
				return;

			// Fresh dictionaries replace the old ones, dropping every cached header list and form
			// for all knowledge bases.
			m_FormHeadersCache = new Dictionary<Guid,List<DynamicFormHeader>>();
			m_FormsCache = new Dictionary<Guid, Dictionary<DynamicFormHeader, DynamicForm>>();
		}

		public IEnumerable<DynamicFormHeader> GetFormHeaders(KnowledgeBase kb) {
			if (m_HasCache) {
				List<DynamicFormHeader> result;
				if (!m_FormHeadersCache.TryGetValue(kb.Guid, out result)) {
					// The provider's sequence is copied into a list once, so later calls for the
					// same knowledge base return that same list without asking the provider again.
					result = new List<DynamicFormHeader>(m_Provider.GetForms(kb));
					m_FormHeadersCache[kb.Guid] = result;
				}

				return result;
			}

			return m_Provider.GetForms(kb);
		}

		public DynamicForm GetForm(KnowledgeBase kb, Guid guid, int version) {
			if (m_HasCache) {
				Dictionary<DynamicFormHeader, DynamicForm> formsInThisKB;
				if (!m_FormsCache.TryGetValue(kb.Guid, out formsInThisKB)) {
					formsInThisKB = new Dictionary<DynamicFormHeader, DynamicForm>();
					m_FormsCache[kb.Guid] = formsInThisKB;
				}

				DynamicForm result;
				if (!formsInThisKB.TryGetValue(new DynamicFormHeader(guid, version), out result)) {
					result = m_Provider.GetForm(kb, guid, version);
					// The form is stored under its own Header, so a later lookup hits only when
					// DynamicFormHeader(guid, version) compares equal to that header.
					formsInThisKB[result.Header] = result;
				}

				return result;
			}

			return m_Provider.GetForm(kb, guid, version);
		}
		#endregion
	}
}
