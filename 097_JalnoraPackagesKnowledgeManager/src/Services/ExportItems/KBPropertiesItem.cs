/*
 * Imports knowledge-base properties from an XML reader as a single export item with the
 * KBProperties type. Save reads the properties straight into the KB's own properties object while
 * a temporary override property points at the import model. It then copies the messages to the
 * import output and sets Status from the warnings. Key and VersionId come from the model's KB
 * properties, not from the XML.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Services.ImportFilters;
using Jalnora.Packages.KnowledgeManager.Resources;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	internal class KBPropertiesItem : EntityItem
	{
		#region KBPropertiesItem Constructor(s)

		public KBPropertiesItem(XmlReader navig, Architecture.Common.Services.KMW.KMFileInfo kminfo) :
			base(navig, typeof(KBProperties).GUID, Messages.KBProperties, null, kminfo)
		{}
		
		/// <summary>
		/// Passes a null reader, so the clone reads no XML and takes its Content from the original
		/// item.
		/// </summary>
		private KBPropertiesItem(KBPropertiesItem item) : this(null, item.ImportFileInfo)
		{
			// The clone gets its own message collection, seeded with the original's messages, so
			// later messages are not shared.
			InternalOutput = new OutputMessages();
			InternalOutput.AddRange(item.InternalOutput);
			Content = item.Content;
		}

		#endregion

		public override void Save()
		{
			KBProperties model = Model.KB.Properties;
			// The override is set before reading and saving, and the finally block resets it even
			// if reading or saving throws.
			model.SetPropertyValue("TEMP_OVERRIDE_MODEL", Model);
			try
			{
				ReadProperties(model);
				model.Save();
			}
			finally
			{
				model.ResetProperty("TEMP_OVERRIDE_MODEL");
			}
			// Import output is filled only after the properties are saved and the override is
			// removed.
			Import.Output.AddAll(Output, false);
			// Status becomes Warning when any warning was recorded while reading, otherwise Valid.
			this.Status = InternalOutput.HasWarnings ? KBObjectStatus.Warning : KBObjectStatus.Valid;
		}

		protected virtual void ReadProperties(Entity environment)
		{
			// Update passes one extra lock-model property name, Override passes two, and any other
			// operation uses the default ReadProperties overload.
			if (BaseOperation == ExportItemOperation.Update)
				KBObject_KMFuncs.ReadProperties(Navigator, environment, InternalOutput, new string[] {"TeamDevLockModel"}, false);
			else if (BaseOperation == ExportItemOperation.Override)
				KBObject_KMFuncs.ReadProperties(Navigator, environment, InternalOutput, new string[] { "ServerTeamDevLockModel", "TeamDevLockModel" }, false);
			else
				KBObject_KMFuncs.ReadProperties(Navigator, environment, InternalOutput);
		}

		public override string GetFullName()
		{
			return ObjectName;
		}

		public override bool IsNull()
		{
			return true;
		}

		public override bool IsFullLoaded()
		{
			return true;
		}

		public override IExportItem Clone()
		{
			return new KBPropertiesItem(this);
		}

		/// <summary>
		/// With the error flag set, calling this through the KBPropertiesItem type fails to
		/// compile. A call through the base type or interface still reaches it and throws.
		/// </summary>
		[Obsolete("NotImplementedException", true)]
		public override bool IsActive(KBModel model)
		{
			throw new InvalidOperationException();
		}

		public override int VersionId
		{
			get { return Model.KB.Properties.VersionId; }
		}
		
		[Obsolete("NotImplementedException", true)]
		public override DateTime? LastUpdate
		{
			get { throw new InvalidOperationException(); }
		}

		[Obsolete("NotImplementedException", true)]
		public override DateTime? VersionDate
		{
			get { throw new NotImplementedException(); }
		}

		public override EntityKey Key
		{
			get { return Model.KB.Properties.Key; }
		}

		[Obsolete("NotImplementedException", true)]
		public override void Restore()
		{}
	}
}
