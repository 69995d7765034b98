/*
 * Dispatches run, reorganize, compile, build and deploy requests on a model to a runner object
 * chosen by each environment's generator type. Compile groups the requested items into one bucket
 * per generator number. For each bucket it calls PreCompileList, then GetProgramInfo and Compile
 * for each item, then PostCompileList, and raises the global before/after events only when no
 * explicit environment is passed. Runner selection tries a fixed switch first, then a registered
 * or cached factory, then a factory type named in appSettings and loaded from an assembly.
 * m_RunManager holds the current runner so Cancel can reach it, while both factory caches are
 * static and shared by every instance.
 */
using System;
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Commands;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using CaldaTro.Common.Run;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Tracing;
using Jalnora.Common.Properties;
using System.IO;
using System.Linq;
using Jalnora.Packages.CalroRa.Services.RunServices;
using System.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Jalnora.Packages.CalroRa.Services
{
	internal class RunService : AbstractService, IRunService
	{
		/// <summary>
		/// Filled by RegisterEnvironment and by GetRunBaseForEnvironment after a configuration
		/// lookup; consulted only for generator types that the switch there does not handle.
		/// </summary>
		private static readonly Dictionary<GeneratorType, IRunBaseFactory> m_Runners = new Dictionary<GeneratorType, IRunBaseFactory>();
		/// <summary>
		/// Keyed by "Generator:&lt;n&gt;" strings and stores whatever LoadGeneratorRun returned,
		/// including null, so a resolved key is not read again; a load that throws stores nothing
		/// and is retried on the next request.
		/// </summary>
		private static readonly Dictionary<string, Type> m_Generators = new Dictionary<string, Type>();

		public void RegisterEnvironment(GeneratorType code, IRunBaseFactory runBase)
		{
			// A later registration for the same code replaces the earlier factory.
			m_Runners[code] = runBase;
		}

		/// <summary>
		/// Set before and cleared after each Execute, Reorganize or per-bucket compile so that
		/// Cancel can forward to the runner in progress.
		/// </summary>
		private RunBase m_RunManager;

		[EventPublication("event://Genexus/BeforeCompile", PublicationScope.Global)]
		public event EventHandler<KBObjectCollectionCancelEventArgs> BeforeCompileAll;
		[EventPublication("event://Genexus/BeforeCompileObject", PublicationScope.Global)]
		public event EventHandler<KBObjectCancelEventArgs> BeforeCompileObject;
		[EventPublication("event://Genexus/AfterCompile", PublicationScope.Global)]
		public event EventHandler<KBObjectCollectionEventArgs> AfterCompileAll;
		[EventPublication("event://Genexus/AfterCompileObject", PublicationScope.Global)]
		public event EventHandler<KBObjectEventArgs> AfterCompileObject;
		[EventPublication("event://Genexus/BeforeReorganize", PublicationScope.Global)]
		public event EventHandler<KBModelCancelEventArgs> BeforeReorganize;
		[EventPublication("event://Genexus/AfterReorganize", PublicationScope.Global)]
		public event EventHandler<KBModelEventArgs> AfterReorganize;

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SRunService; }
		}

		#region NewCompile

		#region IRunService Members

		public bool Execute(KBModel model, EntityKey objKey)
		{
			return Execute(model, objKey, null, null);
		}

		public bool Execute(KBModel model, EntityKey objKey, string execParams)
		{
			return Execute(model, objKey, execParams, null);
		}

		/// <summary>
		/// With env null, the runner comes from the object's first environment; if none is found,
		/// false is returned and nothing runs.
		/// </summary>
		public bool Execute(KBModel model, EntityKey objKey, string execParams, GxEnvironment env)
		{
			m_RunManager = GetRunGenerator(model, objKey, env);
			bool bResult = (m_RunManager != null) && m_RunManager.Execute(model, objKey, execParams);
			m_RunManager = null;
			return bResult;
		}

		public bool Reorganize(KBModel model, ReorganizeOptions options)
		{
			return Reorganize(model, model.GetAs<GxModel>().ReorgEnvironment, options);
		}

		/// <summary>
		/// A BeforeReorganize subscriber can cancel, in which case its message, if any, is shown as
		/// a warning and false is returned before any runner is created. AfterReorganize fires only
		/// when the runner reports success.
		/// </summary>
		public bool Reorganize(KBModel model, GxEnvironment gen, ReorganizeOptions options)
		{
			TraceManager.Debug(string.Format("Reorganize called with options {0}", options));

			if (BeforeReorganize != null)
			{
				KBModelCancelEventArgs eolc = new KBModelCancelEventArgs(model);
				BeforeReorganize(this, eolc);
				if (eolc.Cancel)
				{
					if (!string.IsNullOrEmpty(eolc.CancelMessage))
					{
						CommonServices.Output.AddWarningLine(eolc.CancelMessage);
					}
					return false;
				}
			}

			m_RunManager = GetRunBaseForEnvironment(gen);
			bool reorg = m_RunManager.Reorganize(model, options);
			m_RunManager = null;

			if (reorg && AfterReorganize != null)
			{
				AfterReorganize(this, new KBModelEventArgs(model));
			}

			return reorg;
		}

		#region Compile

		/// <summary>
		/// Groups the items to compile by the generator of their environment
		/// </summary>
		public void AddEnvironmentObjKey(GxEnvironment gen, CompileItemInfo compileInfo, IDictionary<int, ObjectEnvironmentItem> objListGenerator)
		{
			// ObjectiveC environments are dropped here, so Compile never builds buckets for them,
			// while Execute and Reorganize can still get a RunObjectiveC.
			int generator = gen.Generator;
			if (generator == (int)GeneratorType.ObjectiveC)
			{
				return;
			}

			// The first environment seen for a generator number creates the bucket and is the one
			// kept. For example, two environments that both report generator 15 share one bucket
			// that is compiled with the first environment.
			ObjectEnvironmentItem entry;
			if (!objListGenerator.TryGetValue(generator, out entry))
			{
				entry = new ObjectEnvironmentItem { Environment = gen };
				objListGenerator.Add(generator, entry);
			}

			// Update ObjKey
			entry.CompileList.Add(compileInfo);
		}

		/// <summary>
		/// Pairs one environment with the items to compile in it; the list is created once and
		/// callers add to the returned reference directly.
		/// </summary>
		internal class ObjectEnvironmentItem
		{
			private readonly IList<CompileItemInfo> m_CompileList;
			public ObjectEnvironmentItem()
			{
				m_CompileList = new List<CompileItemInfo>();
			}

			/// <summary>
			/// Generator for Object in CompileList
			/// </summary>
			public GxEnvironment Environment { get; set; }
			/// <summary>
			/// List Objects to be compiled
			/// </summary>
			public IList<CompileItemInfo> CompileList
			{
				get { return m_CompileList; }
			}
		}

		/// <summary>
		/// Return the runner to use in an object compilation.
		/// </summary>
		public static RunBase GetRunGenerator(KBModel model, EntityKey objKey)
		{
			return GetRunGenerator(model, objKey, null);
		}

		/// <summary>
		/// A null gen is resolved through GetRunGeneratorEnv with isMain null, so the object's
		/// stored IsMain decides.
		/// </summary>
		public static RunBase GetRunGenerator(KBModel model, EntityKey objKey, GxEnvironment gen)
		{
			if (gen == null)
			{
				gen = GetRunGeneratorEnv(model, objKey, null).FirstOrDefault();
				if (gen == null)
					return null;
			}

			return GetRunBaseForEnvironment(gen);
		}

		/// <summary>
		/// Lazy iterator whose decisions run in this order. A null key or an object that is not
		/// found gives the model's default environment. A main object gives its AppGenerator
		/// definition, or else the model default. Any other object gives every environment the
		/// model lists for it, possibly none. A non-null isMain overrides the stored value.
		/// </summary>
		internal static IEnumerable<GxEnvironment> GetRunGeneratorEnv(KBModel model, EntityKey objKey, bool? isMain)
		{
			if (objKey != null)
			{
				KBObject obj = KBObject.Get(model, objKey);
				if (obj != null)
				{
					// For example, isMain false on an object stored as main skips the AppGenerator
					// branch and uses the object's environment list.
					bool main = isMain ?? obj.GetStoredPropertyValue<bool>("IsMain");
					if (main)
					{
						EnvironmentCategoryReference appGenerator = obj.GetPropertyValue<EnvironmentCategoryReference>("AppGenerator");
						if (appGenerator != null)
						{
							yield return appGenerator.Definition;
							yield break;
						}
						yield return model.GetAs<GxModel>().Environment;
						yield break;
					}
					GxModel gxModel = model.GetAs<GxModel>();
					foreach (int idEnv in gxModel.GetObjectEnviroments(objKey, null))
					{
						yield return gxModel.GetEnvironment(idEnv);
					}
					yield break;
				}
			}
			yield return model.GetAs<GxModel>().Environment;
		}

		/// <summary>
		/// Compile the list of objects in the selected environment (or environments)
		/// </summary>
		/// <param name="compileItems">List of objects to be compiled</param>
		/// <param name="useGen">Environment to compile in</param>
		public bool Compile(KBModel model, IEnumerable<CompileItemInfo> compileItems, GxEnvironment useGen)
		{
			// Reset so that a Cancel from an earlier call does not abort this one.
			m_Cancel = false;
			GxModel curModel = model.GetAs<GxModel>();
			IOutputService output = CommonServices.Output;
			bool result = true;
			IDictionary<int, ObjectEnvironmentItem> envItems = new Dictionary<int, ObjectEnvironmentItem>();
			// Holds the keys of only the items marked ShouldCompile, null keys included, and is
			// what BeforeCompileAll and AfterCompileAll receive.
			IList<EntityKey> objList = new List<EntityKey>(GetCompilingItems(compileItems));

			if (useGen == null && this.BeforeCompileAll != null)
			{
				KBObjectCollectionCancelEventArgs ea = new KBObjectCollectionCancelEventArgs(model, objList);
				this.BeforeCompileAll(this, ea);
				if (ea.Cancel)
				{
					if (!string.IsNullOrEmpty(ea.CancelMessage))
					{
						CommonServices.Output.AddWarningLine(ea.CancelMessage);
					}
					return false;
				}
			}

			//Generate list of objects by Environment
			if (objList.Count == 0)
			{
				// With nothing marked and no environment, envItems stays empty, so nothing
				// compiles but AfterCompileAll still fires. With an environment, one null-key item
				// is added so that runner still gets PreCompileList and PostCompileList.
				if (useGen != null)
					AddEnvironmentObjKey(useGen, new CompileItemInfo(null), envItems);
			}
			else
			{
				// Walks every item, including unmarked ones, so those reach the buckets and the
				// Pre/PostCompileList calls but are skipped in the per-item loop.
				foreach (CompileItemInfo objkey in compileItems)
				{
					if (useGen != null)
					{
						AddEnvironmentObjKey(useGen, objkey, envItems);
					}
					else
					{
						// Compile all generators
						if (objkey.Key == null)
						{
							// A null key means every environment for which DeveloperMenuGenerated
							// is true.
							foreach (GxEnvironment tmpEnv in curModel.Environments)
							{
								if (CompileListCommand.DeveloperMenuGenerated(tmpEnv))
									AddEnvironmentObjKey(tmpEnv, objkey, envItems);
							}
							continue;
						}

						// Add Object to each generator available
						foreach (GxEnvironment tmpEnv in GetEnvironments(model, objkey))
						{
							// Uses the item's own Environments when set, else GetRunGeneratorEnv
							// with the item's IsMain.
							AddEnvironmentObjKey(tmpEnv, objkey, envItems);
						}
					}
				}
			}

			//Compile objects by generator
			foreach (ObjectEnvironmentItem objList2Compile in envItems.Values)
			{
				// Each bucket gets a new runner. If PreCompileList returns false, none of the
				// bucket's items compile and PostCompileList is not called for it.
				m_RunManager = GetRunBaseForEnvironment(objList2Compile.Environment);
				bool ret = m_RunManager.PreCompileList(model, objList2Compile.CompileList);
				if (ret)
				{
					foreach (CompileItemInfo ci in objList2Compile.CompileList)
					{
						if (ci.ShouldCompile)
						{
							EntityKey tmpKey = ci.Key;
							Guid tmpGuid;
							string tmpName;
							bool tmpMain;
							string tmpType;
							// A missing program ends the whole Compile with an error section;
							// PostCompileList for this bucket and AfterCompileAll are not reached.
							if (!m_RunManager.GetProgramInfo(model, tmpKey, out tmpGuid, out tmpName, out tmpMain, out tmpType))
							{
								output.StartSection("Compilation", Packages.CalroRa.Resources.Messages.Compilation);
								output.AddErrorLine("Compilation Failed: GeneXus Object not found");
								output.EndSection("Compilation", Packages.CalroRa.Resources.Messages.Compilation, false);
								return false;
							}

							// Cancelling one object ends the whole Compile, not just that object.
							if (useGen == null && this.BeforeCompileObject != null)
							{
								KBObjectCancelEventArgs ea = new KBObjectCancelEventArgs(model, tmpKey);
								this.BeforeCompileObject(this, ea);
								if (ea.Cancel)
								{
									if (!string.IsNullOrEmpty(ea.CancelMessage))
									{
										CommonServices.Output.AddWarningLine(ea.CancelMessage);
									}
									return false;
								}
							}

							bool thisResult = m_RunManager.Compile(model, tmpKey);

							// Checked only after the runner returns, so Cancel takes effect
							// between objects.
							if (m_Cancel)
								return false;

							if (thisResult && (useGen == null) && AfterCompileObject != null)
							{
								AfterCompileObject(this, new KBObjectEventArgs(model, tmpKey));
							}
							// Once any object fails, ret stays false, but the remaining objects in
							// the bucket still compile.
							ret = ret && thisResult;
						}
					}

					// result is the AND over processed buckets. For example, if bucket A succeeds
					// and one object in bucket B fails, the result is false, and B's
					// PostCompileList still runs.
					result &= ret;
					result &= m_RunManager.PostCompileList(model, objList2Compile.CompileList);
					m_RunManager = null;
				}
			}

			if ((useGen == null) && (this.AfterCompileAll != null))
			{
				this.AfterCompileAll(this, new KBObjectCollectionEventArgs(model, objList));
			}

			return result;
		}

		public bool Deploy(KBModel model)
		{
			GxModel curModel = model.GetAs<GxModel>();
			// Creates a runner per environment and keeps those that are RunBaseCloud with deploy
			// enabled. The non-short-circuit & lets every deploy run after a failure, and the
			// result is true when no environment qualifies.
			return curModel.Environments
					.Select(env => new { env, manager = GetRunBaseForEnvironment(env) as RunBaseCloud })
					.Where(c => c.manager != null && c.manager.DeployToCloudEnabled())
					.Select((c) => c.manager.DeployCloudApp(model))
					.Aggregate(true, (aggregated, current) => aggregated & current);
		}

		private static IEnumerable<GxEnvironment> GetEnvironments(KBModel model, CompileItemInfo compileItem)
		{
			return compileItem.Environments ?? GetRunGeneratorEnv(model, compileItem.Key, compileItem.IsMain);
		}

		private static IEnumerable<EntityKey> GetCompilingItems(IEnumerable<CompileItemInfo> compileItems)
		{
			// A null sequence is treated as empty.
			return (compileItems ?? Enumerable.Empty<CompileItemInfo>())
						.Where(info => info.ShouldCompile)
						.Select(info => info.Key);
		}

		/// <summary>
		/// Compiles a collection of CompileItemInfo
		/// </summary>
		public bool Compile(KBModel model, IEnumerable<CompileItemInfo> compileItems)
		{
			return Compile(model, compileItems, null);
		}

		public bool Compile(KBModel model, EntityKey objKey)
		{
			// Wraps the key as a marked item with no environment, so the compile events are
			// raised.
			return Compile(model, new CompileItemInfo[] { new CompileItemInfo(objKey) { ShouldCompile = true } }, null);
		}
		#endregion

		public bool BeforeBuild(KBModel model, IObjectListCommand command)
		{
			bool returnValue = true;
			GxModel curModel = model.GetAs<GxModel>();
			foreach (GxEnvironment tmpEnv in curModel.Environments)
			{
				RunBase currentRunner = GetRunBaseForEnvironment(tmpEnv);
				// &= does not short-circuit, so every environment's runner is asked even after one
				// returns false.
				returnValue &= currentRunner.BeforeBuild(model, command);
			}

			return returnValue;
		}

		private bool m_Cancel = false;

		/// <summary>
		/// Can be called while Compile runs; the flag is checked after each object, and the call is
		/// also forwarded to the current runner if one is set.
		/// </summary>
		public void Cancel()
		{
			m_Cancel = true;
			if (m_RunManager != null)
				m_RunManager.Cancel();
		}

		#endregion

		#endregion

		internal static RunBase GetRunBaseForEnvironment(GxEnvironment gen)
		{
			// Built-in types get a new runner on each call: Native and JavaWindows both give
			// RunJavaWin, and both VisualFoxPro types give RunVFP. Any other type tries m_Runners,
			// then a factory from configuration that is then cached, and falls back to RunDotNet.
			GeneratorType generatorType = gen.GeneratorType;

			switch (generatorType)
			{
				case GeneratorType.Native:
					return new RunJavaWin(gen);
				case GeneratorType.ObjectiveC:
					return new RunObjectiveC(gen);
				case GeneratorType.JavaWindows:
					return new RunJavaWin(gen);
				case GeneratorType.Java:
					return new RunJava(gen);
				case GeneratorType.CSharp:
					return new RunDotNet(gen);
				case GeneratorType.CSharpWinForms:
					return new RunDotNetWin(gen);
				case GeneratorType.Ruby:
					return new RunRuby(gen);
				case GeneratorType.NetCFMobile:
					return new RunDotNetMobile(gen);
				case GeneratorType.RPG:
					return new RunRPG(gen);
				case GeneratorType.Cobol:
					return new RunCBL(gen);
				case GeneratorType.VisualFoxPro:
					return new RunVFP(gen);
				case GeneratorType.VisualFoxProForm:
					return new RunVFP(gen);
				case GeneratorType.JS:
					return new RunJS(gen);
				default:
					IRunBaseFactory factory;
					if (m_Runners.TryGetValue(generatorType, out factory))
					{
						return factory.CreateRunBase(gen);
					}

					try
					{
						factory = GetGeneratorRun(generatorType);
						if (factory != null)
						{
							m_Runners[generatorType] = factory;
							return factory.CreateRunBase(gen);
						}
					}
					catch (Exception ex)
					{
						// Load failures, including a missing configuration key, are written to the
						// output and rethrown to the caller.
						CommonServices.Output.AddErrorLine(ex.Message);
						throw;
					}

					// Reached only when the configured type lookup yields no type.
					return new RunDotNet(gen);
			}
		}

		private static IRunBaseFactory GetGeneratorRun(GeneratorType generator)
		{
			// For example, a generator whose numeric value is 20 looks up the key "Generator:20".
			string key = string.Format("Generator:{0}", (int)generator);

			Type type;
			if (!m_Generators.TryGetValue(key, out type))
			{
				type = LoadGeneratorRun(key);
				m_Generators[key] = type;
			}

			if (type == null)
				return null;

			// Use light factory for creation
			IRunBaseFactory objFactory = Activator.CreateInstance(type) as IRunBaseFactory;
			// The type needs a public parameterless constructor; one that does not implement
			// IRunBaseFactory gives null here and a GxException.
			if (objFactory == null)
			{
				throw new GxException(String.Format("Generator Run object '{0}' is invalid", type));
			}
			return objFactory;
		}

		private static Type LoadGeneratorRun(string key)
		{
			// The appSettings section is read once per process and kept in a static field, so
			// later edits to the file are not seen.
			if (m_ConfigAppSettingsSection == null)
			{
				// The running program's configuration: the one its start gave the business layer (the tasks'
				// MsBuild.exe.config), else the program's own.
				string configPath = Jalnora.Common.Exceptions.ExceptionManager.ConfigurationFile ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
				FileConfigurationSource configSrc = new FileConfigurationSource(configPath);
				m_ConfigAppSettingsSection = configSrc.GetSection("appSettings") as AppSettingsSection;
			}

			// A missing key throws GxException naming it. The value is a path relative to the
			// startup directory, and the assembly there is searched for a type marked
			// GxGeneratorRunAttribute that implements IRunBaseFactory.
			KeyValueConfigurationElement setting = m_ConfigAppSettingsSection.Settings[key];
			string typeText = setting != null ? setting.Value : null;
			if (typeText == null)
			{
				throw new GxException(string.Format("'{0}' not found in configuration file", key));
			}
			return AssemblyTypeFinder.GetAssemblyType<GxGeneratorRunAttribute, IRunBaseFactory>(Path.Combine(PathHelper.StartupPath, typeText));
		}

		private static AppSettingsSection m_ConfigAppSettingsSection;
	}
}
