/*
 * Imports generator definitions from XML into a model's environments part. Read visits each
 * Generator child element and resolves a GeneratorCategory by GUID and then by name. It then
 * updates the environment kept under that category's name or adds one, and loads the environment's
 * properties from the element. The flow is the same as the data store import, with a generator
 * number in place of the DBMS.
 */
using System;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.BL.Framework.Services;

namespace CaldaTro.Common.KMW
{
	public class Generators
	{
		public static void Read(KBModel designModel, EnvironmentPartAsKBObjectPartHelper part, XPathNavigator envsNavig, OutputMessages messages, ImportOptions options)
		{
			if (envsNavig.MoveToFirstChild())
			{
				ModelParts.EnvironmentsPart environmentsPart = part.InnerPart;
				do
				{
					if (envsNavig.Name.Equals("Generator"))
					{
						string name = XPathNavHelper.ReadStr(envsNavig, "Name");
						string guid = XPathNavHelper.ReadStr(envsNavig, "Guid");
						Guid oid = Guid.Empty;
						if (!string.IsNullOrEmpty(guid))
							oid = new Guid(guid);
						int generator = XPathNavHelper.ReadInt(envsNavig, "Generator", 0);
						GxEnvironment environment = null;
						GeneratorCategory category = null;
						if (oid != Guid.Empty)
							category = designModel.GetObjects<GeneratorCategory>().Get(oid);
						if (category == null && !string.IsNullOrEmpty(name))
							category = designModel.Objects.Get(ObjClass.GeneratorCategory, new QualifiedName(ObjClass.GeneratorCategory, name)) as GeneratorCategory;
						if (category == null && !options.AllowMissingCategories)
							messages.Add(new OutputError(Messages.FormatMissingGeneratorCategory(name ?? guid)));
						if (category != null)
							environment = environmentsPart.GetEnvironment(category.Name);
						if (environment == null)
						{
							// The element's GUID becomes the new environment's id when present,
							// otherwise a fresh one is generated. The category's name is preferred
							// over the element's Name, and a generated name is used only when both
							// are missing.
							Guid id = (oid != Guid.Empty) ? oid : Guid.NewGuid();
							if (category != null)
								environment = environmentsPart.AddEnvironment(category.Name, generator, id, !options.AllowMissingCategories);
							else
							environment = environmentsPart.AddEnvironment((!string.IsNullOrEmpty(name)) ? name : GetValidGeneratorName(designModel), generator, id, !options.AllowMissingCategories);
						}
						else
						{
							// For an existing environment, exportable properties are reset and the
							// generator number is overwritten (0 when absent) before the element's
							// properties are read.
							BLServices.KnowledgeManager.ResetExportablePropertiesOnly(environment.Properties);
							environment.Generator = generator;
						}
						// Set for every Generator element read, whether it was added or updated,
						// before its properties are deserialized.
						environmentsPart.Dirty = true;
						environment.Properties.DeserializeFromXml<KMString>(envsNavig, messages); 
					}
				}
				while (envsNavig.MoveToNext());
			}
		}


		private static string GetValidGeneratorName(KBModel model)
		{
			// Pick Generator1, Generator2, etc., until we find a generator that does not exist in the model.
			int i = 1;
			// For example, if Generator1 does not exist, the first check fails and "Generator1" is
			// returned at once.
			for(i = 1; model.Objects.Get(ObjClass.GeneratorCategory, new QualifiedName(ObjClass.GeneratorCategory, "Generator" + i)) != null; i++){}
			return "Generator" + i;
		}

	}
}
