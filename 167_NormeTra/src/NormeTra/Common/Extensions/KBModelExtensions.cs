/*
 * Typed accessors for per-model settings and dates on KBModel and KBVersion. Flags and remote
 * version info live in named model properties. The last remote update date and per-entity version
 * dates live in version-independent output slots, keyed by output type and index 0.
 * UpdateObjectsVersionDate makes a single pass over every object and is guarded by the
 * FixedObjectsVersionDates flag, which it sets at the end.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using Jalnora.Common.Util;
using System;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace NormeTra.Common.Extensions
{
	public static class KBModelExtensions
	{
		public static bool GetIsLinkedVersion(this KBModel model)
		{
			return model.GetPropertyValue<Boolean>("LinkedVersion");
		}

		/// <summary>
		/// These setters, and the remote version setters below, only set the property and don't
		/// call Save. SetProtectedVersion and FixedObjectsVersionDates do call Save.
		/// </summary>
		public static void SetIsLinkedVersion(this KBModel model, bool val)
		{
			model.SetPropertyValue("LinkedVersion", val);
		}

		public static int GetRemoteVersionId(this KBModel model)
		{
			return model.GetPropertyValue<int>("RemoteVersionId");
		}

		public static void SetRemoteVersionId(this KBModel model, int versionId)
		{
			model.SetPropertyValue("RemoteVersionId", versionId);
		}

		public static String GetRemoteVersionName(this KBModel model)
		{
			return model.GetPropertyValueString("RemoteVersion");
		}

		public static void SetRemoteVersionName(this KBModel model, string name)
		{
			model.SetPropertyValue("RemoteVersion", name);
		}

		public static void UpdateObjectsVersionDate(this KBModel model)
		{
			// Once the flag is set, every later call returns here, so the per-object pass runs at
			// most once per model unless the property is cleared.
			if (model.GetPropertyValue<Boolean>("FixedObjectsVersionDates"))
			{
				return;
			}

			foreach (KBObject obj in model.Objects.GetAll())
			{
				obj.AdjustServerVersionDate();
			}

			TraceManager.Info(String.Format("Fixed objects version dates for model '{0}' on KB '{1}'", model.Name, model.KB.Name));
			// The flag is set only after all objects are adjusted. If the loop throws, it stays
			// false and the next call repeats the whole pass.
			model.FixedObjectsVersionDates();
		}

		public static bool AreObjectsVersionDatesFixed(this KBModel model)
		{
			return model.GetPropertyValue<Boolean>("FixedObjectsVersionDates");
		}

		public static void FixedObjectsVersionDates(this KBModel model)
		{
			model["FixedObjectsVersionDates"] = true;
			model.Save();
		}

		public static void SetLastUpdateDate(this KBModel model, DateTime date)
		{
			TraceManager.Debug(String.Format("Saving LastUpdateDate({0}):{1} for model {2}", ModelEntityOutputType.LastRemoteDateAndVersion, date, model.Name));
			// The date goes in the date field with an empty byte payload. GetLastUpdateDate reads
			// the same type and index and discards the bytes.
			model.SaveVersionIndependentOutput((int)ModelEntityOutputType.LastRemoteDateAndVersion, 0, date, new byte[] { });
		}

		public static DateTime GetLastUpdateDate(this KBModel model)
		{
			DateTime date;
			Byte[] bytes;
			model.LoadVersionIndependentOutput((int)ModelEntityOutputType.LastRemoteDateAndVersion, 0, out date, out bytes);
			return date;
		}

		public static void SaveVersionDate(this KBModel model, EntityKey key, DateTime? versionDate)
		{
			TraceManager.Debug(String.Format("Saving VersionDate({0}):{1} for key:'{2}' in model {3}", ModelEntityOutputType.VersionDate, versionDate, key, model.Name));
			// Each entity key has one VersionDate slot at index 0, and saving overwrites it.
			// KBObjectExtensions.SetVersionDate writes through here.
			Entity.SaveEntityIndependentDate(model, key, (int)ModelEntityOutputType.VersionDate, 0, versionDate);
		}

		public static bool LoadVersionDate(this KBModel model, EntityKey key, out DateTime versionDate)
		{
			// Reads back the slot written by SaveVersionDate and passes on the helper's bool
			// result.
			return Entity.LoadEntityIndependentDate(model, key, (int)ModelEntityOutputType.VersionDate, 0, out versionDate);
		}

		public static bool GetProtectedVersion(this KBModel model)
		{
			return model.GetPropertyValue<Boolean>("ProtectedVersion");
		}

		public static void SetProtectedVersion(this KBModel model, bool val)
		{
			model.SetPropertyValue("ProtectedVersion", val);
			model.Save();
		}
		/// <summary>
		/// The KBVersion overloads delegate to the version's model, so setting the flag here also
		/// saves that model.
		/// </summary>
		public static bool GetProtectedVersion(this KBVersion version)
		{
			return version.ModelVersion.GetProtectedVersion();
		}

		public static void SetProtectedVersion(this KBVersion version, bool val)
		{
			version.ModelVersion.SetProtectedVersion(val);
		}

	}
}
