using System;
using System.Collections.Generic;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// One set of filters over the revisions of a model: the command engine joins the revisions
	/// each query selects. The type filter is given as global ids and turned into the KB's local ids
	/// before the query runs.
	/// </summary>
	[Serializable]
	public class RevisionsQuery
	{
		public IEnumerable<Guid> objectTypesGuids;
		public IEnumerable<int> objectTypesIds;
		public IEnumerable<string> comments;
		public IEnumerable<string> objects;
		public IEnumerable<string> users;
		public IEnumerable<int> revisionsIds;
		public IEnumerable<Guid> operations;
	}
}
