namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// The trunk of a knowledge base: the version whose model is the design model, named as the knowledge base and
	/// carrying its guid (the trunk is no stored version entity: its id is 0).
	/// </summary>
	internal class TrunkKBVersion : KBVersion
	{
		private readonly KnowledgeBase m_KB;

		public TrunkKBVersion(KnowledgeBase kb)
			: base(kb)
		{
			m_KB = kb;
			ModelVersion = kb.DesignModel;
		}

		public override string Name
		{
			get { return m_KB.Name; }
			set { }
		}

		public override System.Guid Guid
		{
			get { return m_KB.Guid; }
			set { }
		}

		public override bool IsTrunk
		{
			get { return true; }
		}

		/// <summary>
		/// The trunk has no parent version (a ParentId of 0 would name the trunk itself).
		/// </summary>
		protected override Jalnora.Udm.Framework.EntityKey ParentKey
		{
			get { return null; }
			set { }
		}
	}
}
