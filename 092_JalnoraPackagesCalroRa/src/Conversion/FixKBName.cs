/*
 * Removes invalid characters from the stored KB name. Before the rename, each Server and Web
 * environment whose WebRoot still uses its default gets that default, computed from the old name,
 * written as an explicit value. It then stores the cleaned name and, if Description was still
 * default, puts the old name there. The step always reports success.
 */
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resources.Common;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Conversion
{
	public class FixKBName : IConversion
	{
		public string Id
		{
			get { return "FixKBName"; }
		}

		public string Message
		{
			get { return null; }
		}

		public bool Execute(KnowledgeBase kb)
		{
			// The stored Name value is read from the descriptor's manager bag.
			string kbName = kb.Properties.GetPropertyDescriptor("Name").Manager.Bag.GetPropertyValue<string>("Name");
			if (!string.IsNullOrEmpty(kbName))
			{

				string newName = NameValidator.RemoveInvalid(kbName);
				// Nothing changes unless RemoveInvalid actually alters the name.
				if (newName != kbName)
				{
					//Update WebRoot
					foreach (KBModel model in kb.Models.Where(mdl => mdl.Type == ModelType.Server || mdl.Type == ModelType.Web))
					{
						bool dirty = false;
						GxModel gxmodel = model.GetAs<GxModel>();
						foreach (GxEnvironment env in gxmodel.Environments)
						{
							if (env.Properties.ContainsPropertyDefinition("WebRoot") && env.Properties.IsPropertyDefault("WebRoot"))
							{
								string defaultWebRoot = DotNetWebRootDefaultResolver.GetDefaultWebRoot(env.Properties, model, kbName);
								// This explicit value keeps WebRoot from depending on the name
								// that is about to change.
								env.Properties.SetPropertyValue("WebRoot", defaultWebRoot);
								dirty = true;
							}
						}

						if (dirty)
							model.Save();
					}

					kb.Properties.SetPropertyValue("Name", newName);
					// The old name is kept visible as the description only when no description had
					// been set.
					if (kb.Properties.IsPropertyDefault("Description"))
						kb.Properties.SetPropertyValue("Description", kbName);

					kb.Properties.Save();
				}
			}

		   return true;
		}

		public bool IsNeededFrom90
		{
			get { return true; }
		}
	}
}
