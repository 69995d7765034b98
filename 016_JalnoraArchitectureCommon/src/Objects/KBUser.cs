/*
 * Represents a named user of a knowledge base and keeps per-user settings as object properties:
 * the selected KB version id, and a map from design model ids to chosen target model ids. The map
 * is stored as one string property and is parsed into a dictionary the first time it is read or
 * written; SetTargetModel updates both. The knowledge base is held through a weak reference, so
 * version lookups go through its Target.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Architecture.Common.Objects
{
	[ObjectPropertyDefinition("KBUSER")]
	public sealed class KBUser : Entity
	{
		readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;
		KBVersion m_Version;
		Dictionary<int, int> m_TargetModels;

		public KBUser(KnowledgeBase kb, string name) : base(kb.ModelNone, EntityType.BuiltInType.User)
		{
			m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
			Name = name;
		}

		/// <summary>
		/// Each installed package whose provider declares extra properties for this object class
		/// contributes them. Then the hidden VersionId and TargetModels properties are added, both
		/// filtered with FlagExport=false.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			if (propDefinition.ObjectClass.Length > 0)
			{
				foreach(IGxPackage package in PackageManager.Manager.Packages)
				{
					IPropertiesProvider provider = package.GetPropertiesProvider();
					if (provider != null && provider.HasExtendedProperties(propDefinition.ObjectClass))
						propDefinition.AddDefinition(provider.GetDefinition(propDefinition.ObjectClass));
				}
			}

			{
				var filters = new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("FlagExport", "false") };
				propDefinition.AddDefinition("VersionId"
					, typeof(int)
					, 0
					, new Attribute[] { System.ComponentModel.BrowsableAttribute.No }
					, filters
				);
				propDefinition.AddDefinition("TargetModels"
					, typeof(string)
					, ""
					, new Attribute[] { System.ComponentModel.BrowsableAttribute.No }
					, filters
				);
			}
		}

		public KBVersion KBVersion
		{
			get
			{
				// The cached version is fetched again whenever its id no longer matches the stored
				// id, for example after KBVersionId is set directly.
				if (m_Version == null || m_Version.Id != KBVersionId)
				{
					m_Version = KBVersion.Get(m_KB.Target, KBVersionId);
				}
				return m_Version;
			}
			set
			{
				// Assigning null selects the trunk version.
				m_Version = value ?? KBVersion.GetTrunk(m_KB.Target);
				KBVersionId = m_Version.Id;
			}
		}

		public int KBVersionId
		{
			get { return GetPropertyValue<int>("VersionId"); }
			set { SetPropertyValue("VersionId", value); }
		}

		public int GetTargetModel(KBModel model)
		{
			EnsureTargetModels();
			int result;
			if (!m_TargetModels.TryGetValue(model.Id, out result))
				return 0;
			return result;
		}
		/// <summary>
		/// Parses a comma-separated list of designId:targetId pairs, so "3:7,5:9" yields {3→7,
		/// 5→9}. Pairs without exactly one colon are skipped, and non-numeric parts make int.Parse
		/// throw. It runs once, and later calls reuse the dictionary.
		/// </summary>
		private void EnsureTargetModels()
		{
			if (m_TargetModels != null)
				return;
			m_TargetModels = new Dictionary<int, int>();
			string serialized = GetPropertyValue<string>("TargetModels");
			if (serialized.Length > 0)
			{
				foreach (string pair in serialized.Split(','))
				{
					string[] values = pair.Split(':');
					if (values.Length == 2)
					{
						m_TargetModels[int.Parse(values[0])] = int.Parse(values[1]);
					}
				}
			}
		}

		public void SetTargetModel(KBModel design, KBModel target)
		{
			if (design == null)
				throw new ArgumentNullException(nameof(design));
			if (target == null)
				throw new ArgumentNullException(nameof(target));
			if (design.Type != ModelType.Design)
				throw new ArgumentOutOfRangeException(nameof(design));
			if (target.Type != ModelType.Target)
				throw new ArgumentOutOfRangeException(nameof(target));
			if (design.Id != target.GetDesignModel().Id)
				throw new InvalidOperationException($"Model {design.Id} cannot be used as model {target.Id} design model because it is model {target.GetDesignModel().Id}");
			EnsureTargetModels();
			if (m_TargetModels != null)
			{
				m_TargetModels[design.Id] = target.Id;
				// Rewrites the whole dictionary in the same pair format that EnsureTargetModels
				// parses.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				string separator = "";
				foreach (KeyValuePair<int, int> pair in m_TargetModels)
				{
					sb.Append(separator).Append(pair.Key).Append(':').Append(pair.Value);
					separator = ",";
				}
				SetPropertyValue("TargetModels", sb.ToString());

				KBModel activeDesign = target.GetDesignModel();
				// If the design model's environment has a different target, that target is
				// cleared, the new one is made the active environment, and the KB is notified.
				if (design == activeDesign && target != activeDesign.Environment.TargetModel)
				{
					activeDesign.Environment.TargetModel = null;
					KBStateManager.SetActive("CurrentEnvironment", target);
					target.KB.NotifyTargetEnvironmentChanged();
				}
			}
		}

		public override void Save()
		{
			base.Save();
			// After saving, the user goes back to view mode.
			Mode = Mode.View;
		}
	}
}
