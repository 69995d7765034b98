/*
 * Serializable holder for one activity entry: the user, date, text and revision name, plus flags
 * telling whether it was a commit or a lock operation.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
using System.ServiceModel;
using Jalnora.Common.Extensions;
using Jalnora.Common.Records;
using Jalnora.Common.Util;
using Jalnora.Architecture.Common.Objects;

namespace NormeTra.Common.Helpers
{
	[Serializable]
	public class ActivityDataHelper
	{
		public string UserName { get; set; }
		public DateTime Date { get; set; }
		public string Data { get; set; }
		public string RevisionName { get; set; }
		public bool IsCommit { get; set; }
		public bool IsLockOperation { get; set; }
	}
}
