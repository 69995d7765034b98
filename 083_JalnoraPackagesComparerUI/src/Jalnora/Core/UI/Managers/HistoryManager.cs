using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Core.UI.Managers
{
	/// <summary>
	/// The revisions of the KB's objects: a revision set as active becomes the object's current one
	/// (through the knowledge manager).
	/// </summary>
	public class HistoryManager
	{
		private static readonly HistoryManager s_Instance = new HistoryManager();

		public static HistoryManager Instance
		{
			get { return s_Instance; }
		}

		/// <summary>
		/// False when the knowledge manager refuses (or the user cancels).
		/// </summary>
		public bool SetAsActive(KBObject revision)
		{
			return BLServices.KnowledgeManager.SetAsActive(revision.Model, revision);
		}
	}
}
