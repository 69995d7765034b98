/*
 * Defines a "Metadata" import action that reads an object Guid, an output identifier and Base64
 * content from XML. That content is then stored as version-independent output on the matching
 * object in the target model. ReadFromXml fills the action's properties and Data. Execute then
 * looks up the object and writes only when the import's items include it.
 */
using System;
using System.Linq;
using System.Xml;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.Packages.KnowledgeManager.KmwActions
{
	class KmwMetadataAction : KmwAction<MetadataAction>
	{
		public override Guid PackageGuid
		{
			get { return Guid.Empty; }
		}

		public override string Name
		{
			get { return "Metadata"; }
		}

		public override MetadataAction CreateAction()
		{
			return new MetadataAction(this);
		}

		public override void Execute(IKnowledgeManagerImport import, KBModel targetModel, MetadataAction action)
		{
			KBObject target = targetModel.Objects.Get(action.ObjectGuid);
			if (target != null)
			{
				if (import.Items.Any(item => item.Guid == target.Guid))
				{
					// Identifier must name a KBObjectHelper.OutputType member, or Enum.Parse
					// throws. Data must be valid Base64, or Convert.FromBase64String throws.
					target.SaveVersionIndependentOutput((int)Enum.Parse(typeof(KBObjectHelper.OutputType), action.Identifier), 0, DateTime.UtcNow, Convert.FromBase64String(action.Data));
				}
			}
		}

		public override void ReadFromXml(XmlReader reader, MetadataAction action)
		{
			var xmlDoc = new XmlDocument();
			while (reader.Read())
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					XmlReader subTree = reader.ReadSubtree();
					// Advances through the subtree until it sits on a Properties or Content
					// element, or until the subtree ends.
					while (subTree.Name != "Properties" && subTree.Name != "Content")
					{
						if (!subTree.Read())
							break;
					}
					if (subTree.Name == "Properties")
					{
						xmlDoc.Load(subTree.ReadSubtree());
						OutputMessages messages = new OutputMessages();
						// Messages raised while reading properties are collected locally and not
						// passed on.
						CaldaTro.Common.KMW.Properties.Read(action, xmlDoc, messages);				
					}
					else if (subTree.Name == "Content")
					{
						// Keeps Content's inner XML as the raw Base64 text that Execute decodes.
						action.Data = subTree.ReadInnerXml();
					}

				}
			}
		}
	}

	class MetadataAction : ExportAction
	{
		internal MetadataAction(IKmwAction kmwAction) : base(kmwAction)
		{
		}

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);

			Attribute[] attrs = new Attribute[] { System.ComponentModel.BrowsableAttribute.No };
			propDefinition.AddDefinition("ObjectGuid", typeof(Guid), Guid.Empty, attrs);
			propDefinition.AddDefinition("Identifier", typeof(string), Guid.Empty, attrs);
		}

		public string Identifier
		{
			get { return GetPropertyValue<string>("Identifier"); }
			set { SetPropertyValue("Identifier", value); }
		}
		public Guid ObjectGuid
		{
			get { return GetPropertyValue<Guid>("ObjectGuid"); }
			set { SetPropertyValue("ObjectGuid", value); }
		}

		[KmwElement(Name = "Content")]
		public string Data { get; set; }
	}
}
