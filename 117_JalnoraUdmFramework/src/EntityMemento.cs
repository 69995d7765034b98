using Jalnora.Common;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// What an entity was before it was saved inside a transaction, so a rollback can put back
	/// its id, mode and pending modifications.
	/// </summary>
	internal class EntityMemento : IMemento
	{
		private readonly Entity m_Entity;
		private readonly int m_Id;
		private readonly Mode m_Mode;
		private readonly Entity.Modification m_Modifications;

		public EntityMemento(Entity entity)
		{
			m_Entity = entity;
			m_Id = entity.Key != null ? entity.Key.Id : 0;
			m_Mode = entity.InternalMode;
			m_Modifications = entity.Modifications;
		}

		public void Restore()
		{
			if (m_Entity.Key != null)
				m_Entity.Key.Id = m_Id;
			m_Entity.RestoreState(m_Mode, m_Modifications);
		}
	}
}
