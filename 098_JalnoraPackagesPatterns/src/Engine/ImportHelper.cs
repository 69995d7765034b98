using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Engine
{
	/// <summary>
	/// Objects saved while a KB import runs are queued instead of applying their patterns one by
	/// one; when the import ends each queued object applies its patterns as a save would have.
	/// </summary>
	internal static class ImportHelper
	{
		private static readonly object ms_Lock = new object();
		private static readonly List<KBObject> ms_Queue = new List<KBObject>();

		public static void Initialize(IKnowledgeManagerImport import)
		{
			lock (ms_Lock)
				ms_Queue.Clear();
		}

		/// <summary>
		/// The parameters an instance import of the helper's pattern takes, with their defaults; true when the
		/// helper asks for parameters of its own.
		/// </summary>
		public static bool RequiresParameters(KBModel model, IPatternImportHelper helper, out ImportParameters parameters)
		{
			PropDefinitionCollection definitions = null;
			bool requires = helper != null && helper.RequiresParameters(out definitions) && definitions != null;
			parameters = new ImportParameters(model, requires ? definitions : null);
			return requires;
		}

		public static void QueueObject(KBObject kbObject)
		{
			lock (ms_Lock)
			{
				if (!ms_Queue.Exists(queued => queued.Key == kbObject.Key))
					ms_Queue.Add(kbObject);
			}
		}

		public static void EndingImport(IKnowledgeManagerImport import)
		{
			List<KBObject> queued;
			lock (ms_Lock)
			{
				queued = new List<KBObject>(ms_Queue);
				ms_Queue.Clear();
			}

			foreach (KBObject kbObject in queued)
			{
				KBObject current = kbObject.Model.Objects.Get(kbObject.Key) ?? kbObject;
				foreach (PatternVirtualPartItem item in PatternVirtualPartItem.ItemsOf(current))
				{
					if (item.ApplyPattern)
						Package.My.ApplyPattern(item.PatternInstance, new ApplySettings { FromApplyOnSave = true });
					else if (item.InstanceMode == Jalnora.Common.Mode.Save)
						item.PatternInstance.Save();
				}
			}
		}
	}
}
