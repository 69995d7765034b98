/*
 * Raises a KB object's stored version date to its Timestamp when the timestamp is newer, never
 * lowering it, and writes dates through the model's SaveVersionDate. AdjustServerVersionDate skips
 * objects whose version date is still MinValue.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Tracing;
using NormeTra.Common.Extensions;

namespace NormeTra.Common.Extensions
{
	public static class KBObjectExtensions
	{
		public static void UpdateVersionDate(this KBObject obj)
		{
			TraceManager.Debug(String.Format("SetVersionDate-> KBObject:{0}, Timestamp:{1}, VersionDate:{2}", obj.GetFullName(), obj.Timestamp, obj.VersionDate));
			if (obj.Timestamp > obj.VersionDate)
			{
				obj.SetVersionDate(obj.Timestamp);
			}
		}

		public static void AdjustServerVersionDate(this KBObject obj)
		{
			if (obj.VersionDate != DateTime.MinValue)
			{
				obj.UpdateVersionDate();
			}
		}

		public static void SetVersionDate(this KBObject obj, DateTime versionDate)
		{
			obj.Model.SaveVersionDate(obj.Key, versionDate);
		}
	}
}
