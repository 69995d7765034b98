/*
 * Default provider that maps a KB object type and part type to a template file name. The names
 * come from the bundled ElderenTemplates.xml next to the assembly and then from an optional
 * UserElderenDefaults.xml in the user's app data folder. InitializeProviderData loads the table
 * lazily and looks up the name for the target's part. GetTemplate then turns that name into a path
 * under the assembly's Defaults folder and adds the standard assemblies and imports to the
 * generator parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Jalnora.Architecture.Common.Defaults;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;

namespace Jalnora.Packages.CalroRa
{
	/// <summary>
	/// Supplies part templates from the bundled ElderenTemplates.xml and the optional user
	/// UserElderenDefaults.xml.
	/// </summary>
	internal class DefaultProvider : IDefaultProvider
	{
		private static string[] ms_StandardAssemblies = new string[] { "CaldaTro.Common", "Jalnora.Architecture.Common" };
		private static string[] ms_StandardImports = new string[] { "CaldaTro.Common", "CaldaTro.Common.Objects", "CaldaTro.Common.Parts" };

		/// <summary>
		/// Object type id to a map of part type id to template file name; only LoadTemplates fills
		/// it.
		/// </summary>
		private Dictionary<Guid, Dictionary<Guid, string>> m_Templates = new Dictionary<Guid, Dictionary<Guid, string>>();
		private object m_InitializationLock = new object();
		private bool m_Initialized = false;

		#region IDefaultProvider Members

		public string Id
		{
			get { return "gx"; }
		}

		private void Initialize()
		{
			// The lock and the flag together make the two loads run once even when several threads
			// call in at the same time.
			lock (m_InitializationLock)
			{
				if (!m_Initialized)
				{
					LoadTemplates(Path.Combine(AssemblyHelper.GetAssemblyDirectory(), "ElderenTemplates.xml"));
					// Loaded second, so a user entry for the same object and part type replaces
					// the bundled one.
					LoadTemplates(Path.Combine(PathHelper.UserAppDataPath, "UserElderenDefaults.xml"));

					m_Initialized = true;
				}
			}
		}

		private void LoadTemplates(string file)
		{
			// A missing file is not an error, which makes the user defaults file optional.
			if (!File.Exists(file)) { return; }

			XmlDocument doc = new XmlDocument();
			doc.Load(file);

			foreach (XmlNode node in doc.SelectNodes("/Defaults/KBObject"))
			{
				// Object types the package manager does not know are skipped, and so are unknown
				// part types below.
				KBObjectDescriptor objDescriptor = PackageManager.Manager.GetKBObjectDescriptor(node.Attributes["Type"].Value);
				if (objDescriptor != null)
				{
					foreach (XmlNode partNode in node.SelectNodes("KBObjectPart"))
					{
						Dictionary<Guid, string> parts;
						if (!m_Templates.TryGetValue(objDescriptor.Id, out parts))
						{
							parts = new Dictionary<Guid, string>();
							m_Templates[objDescriptor.Id] = parts;
						}

						KBObjectPartDescriptor partDescriptor = PackageManager.Manager.GetKBObjectPartDescriptor(partNode.Attributes["Type"].Value);
						if (partDescriptor != null)
						{
							parts[partDescriptor.Id] = partNode.Attributes["Template"].Value;
						}
					}
				}
			}
		}


		public bool InitializeProviderData(IApplyDefaultTarget target, out string providerData)
		{
			Initialize();

			Dictionary<Guid, string> parts;
			providerData = null;
			// Returns false with null providerData when the target has no part or when no template
			// is registered for its object and part types.
			if (target.Part != null && m_Templates.TryGetValue(target.Object.Type, out parts))
			{
				string data;
				if (parts.TryGetValue(target.Part.Type, out data))
				{
					providerData = data;
					return true;
				}
			}
			return false;
		}

		public bool GetTemplate(IApplyDefaultTarget target, string providerData, out string templatePath, GeneratorParameters parameters)
		{

			SetParameters(parameters);
			templatePath = Path.Combine(Path.Combine(AssemblyHelper.GetAssemblyDirectory(), "Defaults"), providerData);
			return true;
		}

		private void SetParameters(GeneratorParameters parameters)
		{
			// Appends to the caller's lists, so each call adds the standard names again.
			parameters.Assemblies.AddRange(ms_StandardAssemblies);
			parameters.Imports.AddRange(ms_StandardImports);
		}

		public bool ShouldApplyTemplate(IApplyDefaultTarget target, string providerData)
		{
			return true;
		}

		public bool UpdateReference(IApplyDefaultTarget target, EntityReference reference)
		{
			return false;
		}

		#endregion
	}
}
