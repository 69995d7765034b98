/*
 * Exposes read-only properties of a KB version helper, and each getter reads straight from the
 * wrapped data at call time.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Udm.Framework.Tooling;

namespace CaldaTro.WebIdeProxy.Services
{
	public class ServerVersionData
	{
		private KBVersion.Helper m_data;
		internal ServerVersionData(KBVersion.Helper data)
		{
			m_data = data;
		}

        /// <summary>
        /// Leaves m_data null. Every property read on an instance built this way dereferences null
        /// and throws NullReferenceException.
        /// </summary>
        public ServerVersionData() {}

        public Guid Type { get { return m_data.Type; } }
        public int Id { get { return m_data.Id; } }
        public string Name { get { return m_data.Name; } }
        public Guid Guid { get { return m_data.Guid; } }
        public bool IsTrunk { get { return m_data.IsTrunk; } }
        public bool IsFrozen { get { return m_data.IsFrozen; } }
        public int ParentId { get { return m_data.ParentId; } }
	}
}
