/*
 * Builds the sequence of entity keys to compile, either for one generator or for a build run, and
 * passes it to the run service with flags for every candidate object. Both key producers are
 * iterator blocks, so the object list command's state is read only when Do materializes the list.
 * GetCompileItemsInfo then creates a CompileItemInfo per candidate, marks the mains, and marks
 * every produced key as ShouldCompile. A null key stands for the developer menu and is stored
 * under EntityKey.Empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.ModelParts;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	public class CompileListCommand : ICancelableCommand
	{
		private readonly KBModel m_Model;
		private readonly IObjectListCommand m_ObjectListCommand;
		private readonly IEnumerable<EntityKey> m_ObjList;

		public CompileListCommand(KBModel model, IObjectListCommand objectListCommand, GeneratorType genType)
		{
			m_Model = model;
			m_ObjectListCommand = objectListCommand;
			m_ObjList = GetListToCompile(genType);
		}

		public CompileListCommand(KBModel model, IObjectListCommand objectListCommand, BuildArgs args, EntityKey mainKey)
		{
			m_Model = model;
			m_ObjectListCommand = objectListCommand;
			m_ObjList = GetBuildListToCompile(args, mainKey);
		}

		public CommandKey Key
		{
			get { return CommandKeys.GenexusUI.Compile; }
		}

		protected IEnumerable<EntityKey> GetListToCompile(GeneratorType generator)
		{
			// When objects to specify are given, only those are checked. Otherwise every generable
			// object specified for this generator is produced, then the mains, then a null entry
			// if any environment builds the developer menu.
			if (m_ObjectListCommand.ObjectsToSpecify != null)
			{
				HashSet<EntityKey> compiledObjects = null;

				// For RPG and CBL, objects from AllList that this generator itself would compile
				// are produced first and remembered, so the later pass skips them. The reference
				// check skips this pass when both lists are the same instance.
				if ((generator == GeneratorType.RPG || generator == GeneratorType.CBL) &&
					m_ObjectListCommand.AllList != null && !object.ReferenceEquals(m_ObjectListCommand.AllList, m_ObjectListCommand.ObjectsToSpecify))
				{
					compiledObjects = new HashSet<EntityKey>();
					foreach (EntityKey key in m_ObjectListCommand.AllList)
					{
						if (!compiledObjects.Contains(key) && IsObjectToCompile(key, generator, true))
						{
							// avoid duplications
							compiledObjects.Add(key);
							yield return key;
						}
					}
				}

				foreach (EntityKey key in m_ObjectListCommand.ObjectsToSpecify)
				{
					if ((compiledObjects == null || !compiledObjects.Contains(key)) &&
						IsObjectToCompile(key, generator, false))
					{
						yield return key;
					}
				}
			}
			else
			{
				foreach (var type in ModelDefinitionsHelper.GetGenerableTypes((int)generator))
				{
					IEnumerable<EntityKey> keys = m_Model.Objects.GetKeys(type);
					foreach (var objKey in keys)
					{
						if (IsSpecified(objKey, generator))
							yield return objKey;
					}
				}

				foreach (var key in GetMainsToCompile(generator))
				{
					yield return key;
				}

				if (AnyDeveloperMenuGenerated(m_Model))
				{
					//to remove the old compiled DeveloperMenu
					yield return null;
				}
			}
		}

		/// <summary>
		/// C# web and win always build the menu, and COBOL and RPG never do. A smart-device
		/// generator does not build it when its type is SmartDevices or ObjectiveC, when it is
		/// disabled, or when no SD object has offline connectivity. Otherwise DMENU_MAK decides,
		/// and a missing value counts as yes.
		/// </summary>
		public static bool DeveloperMenuGenerated(GxEnvironment env)
		{
			if (env.GeneratorType == GeneratorType.CSharpWeb || env.GeneratorType == GeneratorType.CSharpWin)
			{
				return true;
			}
			else if (env.GeneratorType == GeneratorType.CBL || env.GeneratorType == GeneratorType.RPG)
			{
				return false;
			}
			else if (GeneratorHelper.IsSmartDeviceGenerator(env.Generator))
			{
				if ((env.GeneratorType == GeneratorType.SmartDevices) ||
					(env.GeneratorType == GeneratorType.ObjectiveC) ||
					(!GeneratorHelper.IsSDGeneratorEnabled(env)))
				{
					return false;
				}
				else if ((!SpecificationListHelper.AnySDWithOfflineConnectivity(env.Model)))
				{
					return false;
				}
			}

			object prop = env.Properties["DMENU_MAK"];
			return (prop == null || prop.Equals("YES")); //"In SD, the DMenu is not generated, but compiled and NOT linked"
		}


		public static bool AnyDeveloperMenuGenerated(KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			// Without a GxModel view, the menu is assumed to be generated.
			return (gxModel == null || gxModel.Environments.Any(DeveloperMenuGenerated));
		}

		private IEnumerable<EntityKey> GetBuildListToCompile(BuildArgs args, EntityKey mainObjKey)
		{
			IList<EntityKey> locallyCompiledList = new List<EntityKey>();
			// Mains are produced first, skipping SD keys, when CompileMains is set or a non-SD
			// main key is given. They are recorded so they are not produced twice.
			if (args.HasOption(BuildOptions.CompileMains) || (mainObjKey != null && !IsSDKey(mainObjKey)))
			{
				// First, we obtain all mains
				foreach (EntityKey key in GetMainsToCompile(GeneratorType.Invalid))
				{
					if (IsSDKey(key))
						continue;
					locallyCompiledList.Add(key);
					yield return key;
				}
			}

			if (args.HasOption(BuildOptions.Compile) && (mainObjKey != null || AnyDeveloperMenuGenerated(m_Model)))
			{
				// Compiling object list
				if (mainObjKey != null && !m_ObjectListCommand.MainObjects.Contains(mainObjKey))
				{
					// If "ModelSet" mode, we should complie the startup object
					mainObjKey = BuildCommandFactory.GetStartupObject(args.ModelSet);
				}  

				// If the mains pass did not run and the key is null (developer menu case), the
				// list is empty, so null is produced. An SD main key is also replaced by null.
				if (!locallyCompiledList.Contains(mainObjKey))
				{
					yield return IsSDKey(mainObjKey) ? null : mainObjKey;
				}
			}
		}

		private static bool IsSDKey(EntityKey key)
		{
			return (key != null && (KBObjectHelper.IsSDObject(key)));
		}

		/// <summary>
		/// Returns mains whose target environment's generator is not excluded and whose user
		/// interface supports the object type. JavaWeb and JavaWin are always excluded, and nothing
		/// is returned when every environment uses an excluded generator.
		/// </summary>
		private IEnumerable<EntityKey> GetMainsToCompile(GeneratorType excludeGenerator)
		{
			GeneratorType[] excludeGenerators = new GeneratorType[]
			{
				excludeGenerator,
				GeneratorType.JavaWeb,
				GeneratorType.JavaWin,
			};
			GxModel model = m_Model.GetAs<GxModel>();
			if (model.Environments.All(env => excludeGenerators.Contains(env.GeneratorType)))
				yield break;

			EnvironmentCategoryReference defaultCategory = new EnvironmentCategoryReference()
			{
				Definition = model.Environment
			};
			foreach (EntityKey key in m_ObjectListCommand.MainObjects)
			{
				// obtención del target de cada objeto principal
				KBObject obj = m_Model.Objects.Get(key);
				// Objects without an AppGenerator value fall back to the model's default
				// environment. A null definition lets the key through unchecked.
				EnvironmentCategoryReference refCategory = obj.GetPropertyValue<EnvironmentCategoryReference>("AppGenerator") ?? defaultCategory;
				GxEnvironment environment = refCategory.Definition;
				if (environment != null)
				{
					if (excludeGenerators.Contains(environment.GeneratorType))
						continue;
					GeneratorDefinition definition = ModelDefinitionsManager.GetGeneratorDefinition(environment.Generator);

					if (!SupportInEnvironment(definition.UserInterface, key.Type))
						continue;
				}

				yield return key;
			}
		}

		private static bool SupportInEnvironment(string userInterface, Guid guidType)
		{
			// A Win interface rejects web object types, and any other interface rejects win object
			// types.
			if (userInterface == "Win")
				return !KBObjectHelper.IsWebObject(guidType);
			else
				return !KBObjectHelper.IsWinObject(guidType);
		}

		private bool IsSpecified(EntityKey objKey, GeneratorType generator)
		{
			return m_ObjectListCommand.SpecHelper.GetObjectGenerators(objKey).Any(gen => gen == (int)generator);
		}

		private bool IsObjectToCompile(EntityKey objKey, GeneratorType generator, bool onlyThisGenerator)
		{
			GeneratorType realGenerator = generator;
			// For a generated main object, the first generator the spec helper reports replaces
			// the requested one. With onlyThisGenerator, a mismatch rejects the object. It must
			// then be both generable by and specified for that generator.
			if (m_ObjectListCommand.SpecHelper.StoredCache.IsMain(objKey) && m_ObjectListCommand.SpecHelper.StoredCache.GenerateObject(objKey))
			{
				realGenerator = (GeneratorType)m_ObjectListCommand.SpecHelper.GetObjectGenerators(objKey).FirstOrDefault();
				if (onlyThisGenerator && realGenerator != generator)
					return false;
			}
			return ModelDefinitionsHelper.CanGenerate((int)realGenerator, objKey.Type) && IsSpecified(objKey, realGenerator);
		}

		#region ICommand Members		
		public bool Do()
		{
			var objs = m_ObjList.ToList();
			// An empty list counts as success without calling the compile service.
			return (objs.Count == 0) || CalroRaServices.Run.Compile(m_Model, GetCompileItemsInfo(objs));
		}

		private IEnumerable<CompileItemInfo> GetCompileItemsInfo(IEnumerable<EntityKey> compileKeys)
		{
			GxModel model = m_Model.GetAs<GxModel>();
			// If there is a list should compile (any object could be specified to gen in this environment), use that list
			IDictionary<EntityKey, CompileItemInfo> compileInfo = new Dictionary<EntityKey, CompileItemInfo>();
			// Candidates come from AllList, flagged as specified when they also appear in
			// ObjectsToSpecify. Otherwise they are every object of each specifiable type, flagged
			// when any environment can generate that type. Dictionary.Add throws on a repeated
			// key.
			if (m_ObjectListCommand.AllList != null)
			{
				foreach (EntityKey key in m_ObjectListCommand.AllList)
				{
					AddCompileInfo(compileInfo, key, new CompileItemInfo(model, key, m_ObjectListCommand.SpecHelper)
					{
						WasSpecified = m_ObjectListCommand.ObjectsToSpecify.Contains(key)
					});
				}
			}
			else
			{
				foreach (Guid type in KBObjectHelper.SpecifiableTypes)
				{
					bool typeCanGenerate = model.Environments.Any(env => ModelDefinitionsHelper.CanGenerate(env.Generator, type));
					foreach (EntityKey key in m_Model.Objects.GetKeys(type))
					{
						AddCompileInfo(compileInfo, key, new CompileItemInfo(model, key, m_ObjectListCommand.SpecHelper)
						{
							WasSpecified = typeCanGenerate
						});
					}
				}
			}

			// Mains and compile keys that are not yet candidates are added on demand before their
			// flag is set.
			foreach (EntityKey key in m_ObjectListCommand.MainObjects)
			{
				GetCompileItemInfo(compileInfo, model, key).IsMain = true;
			}

			foreach (EntityKey key in compileKeys)
			{
				GetCompileItemInfo(compileInfo, model, key).ShouldCompile = true;
			}
			return compileInfo.Values;
		}

		private CompileItemInfo GetCompileItemInfo(IDictionary<EntityKey, CompileItemInfo> compileInfo, GxModel model, EntityKey key)
		{
			// Null is stored under EntityKey.Empty because a dictionary rejects null keys. The
			// item still receives the null key, so its constructor marks it main and to compile.
			EntityKey emptyKey = key ?? EntityKey.Empty;
			CompileItemInfo item;
			if (!compileInfo.TryGetValue(emptyKey, out item))
			{
				item = new CompileItemInfo(model, key, m_ObjectListCommand.SpecHelper);
				AddCompileInfo(compileInfo, emptyKey, item);
			}
			return item;
		}

		private static void AddCompileInfo(IDictionary<EntityKey, CompileItemInfo> compileInfo, EntityKey key, CompileItemInfo info)
		{
			compileInfo.Add(key, info);
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion

		#region ICancelableCommand Members

		public void Cancel()
		{
			// Cancellation is forwarded to the shared run service.
			CalroRaServices.Run.Cancel();
		}

		#endregion ICancelableCommand Members
	}

}
