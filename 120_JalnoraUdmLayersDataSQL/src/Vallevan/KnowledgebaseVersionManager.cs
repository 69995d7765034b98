using System.Collections.Generic;
using Vallevan.Reorganization;

namespace Vallevan
{
	/// <summary>
	/// The reorganizations that bring a KB's tables from one storage version to another
	/// (SQLConnection.NotifyOpen). Creation makes the tables of the current version; this build
	/// writes version 4 only and holds no steps from earlier versions, so an upgrade has none to run.
	/// </summary>
	public static class KnowledgebaseVersionManager
	{
		public static IEnumerable<IReorganizationProvider> GetReorganization(bool creation, int fromVersion, int toVersion)
		{
			if (creation)
				yield return new gxioSQL.Reorg.Reorganization();
		}
	}
}
