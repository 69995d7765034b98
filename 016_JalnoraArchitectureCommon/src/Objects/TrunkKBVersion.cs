namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// The trunk of a knowledge base: the version whose model is the design model.
	/// </summary>
	internal class TrunkKBVersion : KBVersion
	{
		public TrunkKBVersion(KnowledgeBase kb)
			: base(kb)
		{
			ModelVersion = kb.DesignModel;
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
