/*
 * Computes default content for objects by running text templates from pluggable providers.
 * Providers register on the shared Manager instance under their Id. A target lists the provider
 * ids it uses and keeps per-provider data, which InitializeTemplate fills in. ApplyDefault tries
 * those providers in order; the first that produces a template has its XML output written to a
 * temporary file, imported into the target, and the target marked as calculated. Parts read while
 * the template runs become the target part's dependencies, and the provider used is remembered so
 * later reference updates go to it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Packages.Xml;
using System.IO;
using System.Xml;
using Jalnora.Common.Helpers.Queries;
using Jalnora.Architecture.Common.Queries;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Defaults
{
	public class DefaultManager
	{
		private static DefaultManager m_Manager = new DefaultManager();
		private static readonly string[] ms_StandardAssemblies = new string[] { "Jalnora.Common.Properties", "Jalnora.Architecture.Common", "Jalnora.Udm.Framework" };
		private static readonly string[] ms_StandardImports = new string[] { "Jalnora.Common.Properties", "Jalnora.Architecture.Common.Collections", "Jalnora.Architecture.Common.Objects", "Jalnora.Udm.Framework" };

		private Dictionary<string, IDefaultProvider> m_Providers = new Dictionary<string, IDefaultProvider>();

		private DefaultManager()
		{
		}

		public static DefaultManager Manager
		{
			get { return m_Manager; }
		}

		public void RegisterDefaultProvider(IDefaultProvider defaultProvider)
		{
			lock (m_Providers)
			{
				// Assigning by key means registering a provider under an existing Id replaces the
				// earlier one.
				m_Providers[defaultProvider.Id] = defaultProvider;
			}
		}

		internal void InitializeTemplate(IApplyDefaultTarget target)
		{
			CheckTarget(target);

			string data;

			lock (target.LockObject)
			{
				foreach (IDefaultProvider provider in m_Providers.Values)
				{
					// A provider that returns false leaves the target's stored data for its Id
					// unchanged.
					if (provider.InitializeProviderData(target, out data))
					{
						target.SetProviderData(provider.Id, data);
					}
				}
			}
		}

		public bool ApplyDefault(IApplyDefaultTarget target, bool canDecline)
		{
			CheckTarget(target);
			string data;

			lock (target.LockObject)
			{
				// Runs only for a target flagged as default whose default is not yet calculated.
				// The lock is reentrant for the same thread, so IsCalculatingDefault is what makes
				// a nested call on the same target during generation return false instead of
				// recursing.
				if (!target.IsCalculatingDefault && ShouldRegenerateDefault(target))
				{
					target.IsCalculatingDefault = true;
					try
					{
						// Ids the target lists but that are not registered are skipped, and
						// iteration stops at the first provider for which ApplyProvider reports
						// true.
						foreach (IDefaultProvider provider in GetProviders(target))
						{
							data = target.GetProviderData(provider.Id);
							if (ApplyProvider(target, provider, data, canDecline))
							{
								return true;
							}
						}
					}
					finally
					{
						target.IsCalculatingDefault = false;
					}
				}
			}

			return false;
		}

		private IEnumerable<IDefaultProvider> GetProviders(IApplyDefaultTarget target)
		{
			foreach (string providerId in target.GetProviders())
			{
				IDefaultProvider provider;
				if (m_Providers.TryGetValue(providerId, out provider))
				{
					yield return provider;
				}
			}
		}

		private bool ApplyProvider(IApplyDefaultTarget target, IDefaultProvider provider, string data, bool canDecline)
		{
			if (canDecline)
			{
				// A declining provider still returns true, so ApplyDefault stops without trying
				// later providers and without marking the default as calculated.
				if (!provider.ShouldApplyTemplate(target, data))
				{
					return true;
				}
			}

			GeneratorParameters parameters = new GeneratorParameters();
			SetParameters(parameters, target);

			string template;
			if (provider.GetTemplate(target, data, out template, parameters))
			{
				string tempFile = Path.GetTempFileName();

				// The temp file is opened with DeleteOnClose and held for the whole block, so it
				// is removed when this stream closes. The writer and reader below open it again
				// with FileShare.Delete so they can share it with this handle.
				using (FileStream tempFileStream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, 4096, FileOptions.DeleteOnClose))
				{
					List<string> errors;
					using (Stream outputStream = File.Open(tempFile, FileMode.Open, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
					using (StreamWriter outputWriter = new StreamWriter(outputStream, Encoding.UTF8))
					{
						DependencyCollector dependencyCollector = new DependencyCollector();
						dependencyCollector.Attach(target);
						try
						{
							// Generation errors are collected rather than thrown and are checked
							// only after the writer is disposed; they are joined with no
							// separator.
							Generator.Generate(outputWriter, template, parameters, out errors);
							outputWriter.Flush();

							dependencyCollector.Save(target);
						}
						finally
						{
							// Detaching in finally keeps the handler from staying on the object if
							// generation throws.
							dependencyCollector.Detach(target);
						}
					}

					if (errors != null && errors.Count > 0)
					{
						throw new GxException(string.Join(string.Empty, errors.ToArray()));
					}

					using (Stream inputStream = File.Open(tempFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
					{
						ApplyTemplateOutput(target, inputStream);
					}

					// Set only after a successful import; UpdateReference uses it to pick the
					// provider.
					target.CurrentProvider = provider.Id;
					return true;
				}
			}

			return false;
		}

		private static void ApplyTemplateOutput(IApplyDefaultTarget target, Stream templateOutput)
		{
			target.PreserveDefaultLock();
			try
			{
				using (StreamReader sr = new StreamReader(templateOutput, Encoding.UTF8))
				using (XmlReader reader = XmlReader.Create(sr))
				{
					target.Import(reader);
				}
				// Reached only if Import does not throw, so a failed import leaves the default
				// uncalculated.
				target.IsDefaultCalculated = true;
			}
			finally
			{
				target.PreserveDefaultUnlock();
			}
		}

		internal bool UpdateReference(IApplyDefaultTarget target, EntityReference reference)
		{
			IDefaultProvider provider;
			// False when no provider has been applied yet or its Id is not registered.
			return target.CurrentProvider != null
				&& m_Providers.TryGetValue(target.CurrentProvider, out provider)
				&& provider.UpdateReference(target, reference);
		}

		private void CheckTarget(IApplyDefaultTarget target)
		{
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}
			if (target.Object == null)
			{
				throw new GxException(Messages.ApplyDefaultRequiresObject);
			}
		}

		private void SetParameters(GeneratorParameters parameters, IApplyDefaultTarget target)
		{
			parameters.Properties.Add("Object", target.Object);
			if (target.Part != null)
			{
				parameters.Properties.Add("Part", target.Part);
			}

			PrepareTemplateParameters(parameters);
		}

		public static void PrepareTemplateParameters(GeneratorParameters parameters)
		{
			parameters.Assemblies.AddRange(ms_StandardAssemblies);
			parameters.Imports.AddRange(ms_StandardImports);
		}

		private bool ShouldRegenerateDefault(IApplyDefaultTarget target)
		{
			return target.IsDefault && !target.IsDefaultCalculated;
		}

		private class DependencyCollector
		{
			/// <summary>
			/// Kept in a field so the same delegate instance is added and removed.
			/// </summary>
			private readonly EventHandler<KBActionEventArgs> m_Handler;
			private List<KBObjectPart> m_Dependencies = new List<KBObjectPart>();

			public DependencyCollector()
			{
				m_Handler = new EventHandler<KBActionEventArgs>(KBObject_ObjectAction);
			}

			public void Attach(IApplyDefaultTarget target)
			{
				target.Object.ObjectAction += m_Handler;
			}

			public void Detach(IApplyDefaultTarget target)
			{
				target.Object.ObjectAction -= m_Handler;
			}

			public void Save(IApplyDefaultTarget target)
			{
				// Dependencies already on the part are kept; the collected list is stored only
				// when none is set.
				if (target.Part != null && target.Part.Dependencies == null)
				{
					target.Part.Dependencies = m_Dependencies;
				}
			}

			private void KBObject_ObjectAction(object sender, KBActionEventArgs e)
			{
				if (e.Type == KBObjectActionType.ReadPart && !m_Dependencies.Contains(e.Source as KBObjectPart))
				{
					m_Dependencies.Add(e.Source as KBObjectPart);
				}
			}
		}
	}
}
