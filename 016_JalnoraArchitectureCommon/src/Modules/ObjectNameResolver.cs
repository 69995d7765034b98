/*
 * Resolves a possibly module-qualified name to knowledge-base objects or to their entity keys, and
 * builds the shortest name that resolves back to a given object. ObjectNameResolver's static
 * methods pick a helper (KBObjectResolveHelper or EntityKeyResolveHelper). They pass it to
 * ObjectNameResolve together with the model, the starting module and the name.
 * ObjectNameResolve.Resolve gathers candidates by simple name and filters them by any module
 * prefix. It then narrows them by module, first the starting module and then each enclosing module
 * in turn. Qualify works the other way, trying ever longer dot-separated suffixes of an object's
 * full name until one resolves from the given module to that object's key.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Descriptors;
using System.Linq;

namespace Jalnora.Architecture.Common.Modules
{
	public static class ObjectNameResolver
	{
		private class KBObjectResolveHelper : ObjectNameResolve<KBObject, ResolveResult>.IResolverHelper
		{
			public IEnumerable<KBObject> ObjectsWithName(KBModel model, string @namespace, IEnumerable<Guid> types, string name)
			{
				// With no types, or with Guid.Empty among them, the per-type branch is skipped and
				// every type in the namespace is searched; an empty type list also ends there
				// because result stays null.
				if (types != null && !types.Contains(Guid.Empty))
				{
					IEnumerable<KBObject> result = null;
					foreach (Guid type in types)
					{
						IEnumerable<KBObject> objs;

						// Global-name types are looked up by exact qualified name, ignoring the
						// namespace, so each contributes at most one object. Example: types {A, B}
						// with only A global yields A's single hit, if any, followed by B's
						// namespace matches.
						if (ObjectModuleHelper.UsesGlobalName(type))
						{
							KBObject obj = model.Objects.Get(type, new QualifiedName(type,name));
							objs = obj.IsNull() ? Enumerable.Empty<KBObject>() : Enumerable.Repeat(obj, 1);
						}
						else
						{
							objs = model.Objects.GetByName(@namespace, type, name);
						}

						// Concat is lazy; the chain is only enumerated when ObjectNameResolve
						// calls ToList on it.
						result = result == null ? objs : result.Concat(objs);
					}
					
					if (result != null)
						return result;
				}

				return model.Objects.GetByName(@namespace, null, name);
			}

			public QualifiedName QualifiedNameOf(KBModel model, KBObject kbObject)
			{
				return kbObject.QualifiedName;
			}

			public Module ModuleOf(KBModel model, KBObject kbObject)
			{
				return kbObject.Module;
			}

			public ResolveResult CreateResult(KBModel model, Guid? type, string name, IList<KBObject> matches)
			{
				return new ResolveResult(type, name, matches);
			}
		}

		private class EntityKeyResolveHelper : ObjectNameResolve<EntityKey, ResolveKeyResult>.IResolverHelper
		{
			/// <summary>
			/// Same type handling as the KBObject helper, but it works on entity keys and treats a
			/// null or empty key as no match.
			/// </summary>
			public IEnumerable<EntityKey> ObjectsWithName(KBModel model, string @namespace, IEnumerable<Guid> types, string name)
			{
				if (types != null && !types.Contains(Guid.Empty))
				{
					IEnumerable<EntityKey> result = null;
					foreach (Guid type in types)
					{
						IEnumerable<EntityKey> objs;

						if (ObjectModuleHelper.UsesGlobalName(type))
						{
							EntityKey obj = model.Objects.GetKey(type, new QualifiedName(type, name));
							objs = EntityKey.IsNullOrEmpty(obj) ? Enumerable.Empty<EntityKey>() : Enumerable.Repeat(obj, 1);
						}
						else
						{
							objs = model.Objects.GetKeysByName(@namespace, type, name);
						}

						result = result == null ? objs : result.Concat(objs);
					}

					if (result != null)
						return result;
				}

				return model.Objects.GetKeysByName(@namespace, null, name);
			}

			public QualifiedName QualifiedNameOf(KBModel model, EntityKey kbObject)
			{
				// A key carries no name, so the name is looked up in the model; a key with no name
				// entry raises ArgumentException.
				KBObjectNameKey key = model.Objects.GetName(kbObject);

				if (key == null)
					throw new ArgumentException(Resources.Messages.FormatObjectResolverKeyNotFound(kbObject));
				return key.QualifiedName;
			}

			public Module ModuleOf(KBModel model, EntityKey kbObject)
			{
				KBObjectNameKey key = model.Objects.GetName(kbObject);
				// The module key is only read after ParseModule succeeds on the model; a failure
				// is reported as the same not-found error.
				if (key == null || !key.QualifiedName.ParseModule(model))
					throw new ArgumentException(Resources.Messages.FormatObjectResolverKeyNotFound(kbObject));

				return Module.Get(model, key.QualifiedName.ModuleKey.Id);
			}

			public ResolveKeyResult CreateResult(KBModel model, Guid? type, string name, IList<EntityKey> matches)
			{
				return new ResolveKeyResult(model,type, name, matches);
			}
		}
		
		public static bool Resolve(KBModel model, Module fromModule, Guid? type, string name, out ResolveResult result)
		{
			ObjectNameResolve<KBObject, ResolveResult> rh = new ObjectNameResolve<KBObject, ResolveResult>(new KBObjectResolveHelper(), model, fromModule, type, name);
			return rh.Resolve(out result);
		}

		public static bool ResolvePossibleTypes(KBModel model, Module fromModule, IEnumerable<Guid> types, string name, out ResolveResult result)
		{
			ObjectNameResolve<KBObject, ResolveResult> rh = new ObjectNameResolve<KBObject, ResolveResult>(new KBObjectResolveHelper(), model, fromModule, types, name);
			return rh.Resolve(out result);
		}
		
		public static bool Resolve(KBModel model, Module fromModule, Guid? type, string name, out ResolveKeyResult result)
		{
			ObjectNameResolve<EntityKey, ResolveKeyResult> rh = new ObjectNameResolve<EntityKey, ResolveKeyResult>(new EntityKeyResolveHelper(), model, fromModule, type, name);
			return rh.Resolve(out result);
		}

		/// <summary>
		/// This overload leaves the type list null, so lookups span all types in the given
		/// namespace and the result carries no type; Qualify relies on it.
		/// </summary>
		public static bool Resolve(KBModel model, Module fromModule, string @namespace, string name, out ResolveKeyResult result)
		{
			ObjectNameResolve<EntityKey, ResolveKeyResult> rh = new ObjectNameResolve<EntityKey, ResolveKeyResult>(new EntityKeyResolveHelper(), model, fromModule, @namespace, name);
			return rh.Resolve(out result);
		}
		
		public static string Qualify(KBModel model, Module fromModule, KBObject obj)
		{
			return Qualify(model, fromModule, obj.Key, obj.QualifiedName);
		}

		public static string Qualify(KBModel model, Module fromModule, EntityKey objKey, KBObjectNameKey name)
		{
			return Qualify(model, fromModule, objKey, name.QualifiedName);
		}

		private static string Qualify(KBModel model, Module fromModule, EntityKey objKey, QualifiedName qualifiedName)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			if (fromModule == null)
				fromModule = model.RootModule;

			if (qualifiedName == null)
				throw new ArgumentNullException("qualifiedName");

			// Global-name types have no shorter form, so their full name is returned as is.
			if (ObjectModuleHelper.UsesGlobalName(objKey.Type))
				return qualifiedName.FullName;

			string @namespace = null;
			if (KBObjectDescriptor.Get(objKey.Type) != null)
				@namespace = KBObjectDescriptor.Get(objKey.Type).Namespace;

			// Suffixes are tried from shortest to longest: for "A.B.Obj" it tries "Obj", then
			// "B.Obj", then "A.B.Obj", returning the first whose resolution from fromModule is a
			// match whose Match equals objKey.
			string[] nameParts = qualifiedName.FullName.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = nameParts.Length - 1; i >= 0; i--)
			{
				string nameToResolve = string.Join(".", nameParts, i, nameParts.Length - i);

				ResolveKeyResult r;
				if (Resolve(fromModule.Model, fromModule, @namespace, nameToResolve, out r) && r.IsMatch && r.Match == objKey)
					return nameToResolve;
			}

			// All failed
			return qualifiedName.FullName;
		}
	}

	/// <summary>
	/// Generic resolution engine: the helper supplies candidate lookup, the name and module of a
	/// candidate, and result construction, so one algorithm serves both KBObject and EntityKey.
	/// </summary>
	class ObjectNameResolve<TObject, TResult> where TObject : class
																							where TResult : class, IResolveResult<TObject>
	{
		internal interface IResolverHelper
		{
			IEnumerable<TObject> ObjectsWithName(KBModel model, string @namespace, IEnumerable<Guid> type, string name);
			QualifiedName QualifiedNameOf(KBModel model, TObject kbObject);
			Module ModuleOf(KBModel model, TObject kbObject);
			TResult CreateResult(KBModel model, Guid? type, string name, IList<TObject> matches);
		}

		private readonly IResolverHelper m_Helper;
		private readonly KBModel m_Model;
		private readonly Module m_FromModule;
		private readonly string m_Namespace;
		private readonly IEnumerable<Guid> m_Types;
		private readonly string m_Name;

		public ObjectNameResolve(IResolverHelper helper, KBModel model, Module fromModule, Guid? type, string name)
			: this(helper, model, fromModule, name)
		{
			// A null or empty type leaves namespace and types null, so candidates come from every
			// type with no namespace filter; a type with no descriptor gets a null namespace.
			if (type != null && type != Guid.Empty)
			{
				m_Namespace = KBObjectDescriptor.Get(type.Value) != null ? KBObjectDescriptor.Get(type.Value).Namespace : null;
				m_Types = new Guid[] { type.Value };
			}
		}

		public ObjectNameResolve(IResolverHelper helper, KBModel model, Module fromModule, IEnumerable<Guid> types, string name)
			: this(helper, model, fromModule, name)
		{
			// The namespace stays null here, so non-global types are searched without a namespace.
			m_Types = types;
		}

		public ObjectNameResolve(IResolverHelper helper, KBModel model, Module fromModule, string @namespace, string name)
			: this(helper, model, fromModule, name)
		{
			m_Namespace = @namespace;
		}

		private ObjectNameResolve(IResolverHelper helper, KBModel model, Module fromModule, string name)
		{
			if (helper == null)
				throw new ArgumentNullException("helper");

			if (model == null)
				throw new ArgumentNullException("model");

			// A null starting module means resolving from the root, where every candidate counts
			// as inside the module tree.
			if (fromModule == null)
				fromModule = model.RootModule;

			m_Model = model;
			m_Helper = helper;
			m_FromModule = fromModule;
			m_Name = name;
		}

		public bool Resolve(out TResult result)
		{
			string moduleName;
			string name;
			// For "B.Obj" the candidates are objects named "Obj" whose module name is "B" or ends
			// in ".B".
			QualifiedName.Partition(m_Name, out moduleName, out name);

			List<TObject> possibles = ObjectsWithName(name);
			possibles = possibles.FindAll(o => HasModuleName(o, moduleName));
			// A lone candidate is accepted wherever it lives. Several candidates are first
			// narrowed to those whose module is the starting module, and if any exist, that set's
			// IsMatch is returned without looking further.
			if (possibles.Count != 0)
			{
				// Look for a single unique object
				if (possibles.Count == 1 && IsMatchOrAmbiguous(possibles, out result))
					return true;

				// If not found, look for an object in the current module
				if (IsMatchOrAmbiguous(possibles.FindAll(o => m_Helper.ModuleOf(m_Model, o) == m_FromModule), out result))
				{
					return result.IsMatch;
				}

				// Name cannot be resolved within current module, search it upwards
				Module searchModule = m_FromModule;
				// Each level up keeps candidates whose qualified name starts with that module's,
				// so submodules are included, and the first non-empty set decides. A root module
				// accepts every candidate, so reaching it ends the search with the whole list.
				while (searchModule != null)
				{
					// FindAll runs immediately, so the lambda sees the current value of
					// searchModule.
					if (IsMatchOrAmbiguous(possibles.FindAll(o => IsObjectInModuleTree(o, searchModule)), out result))
					{
						return result.IsMatch;
					}

					searchModule = searchModule.Module;
				}
			}

			// OK, not found
			result = m_Helper.CreateResult(m_Model, GetResultType(), m_Name, new List<TObject>());
			// Even when nothing matches, a result holding the requested name and an empty list is
			// produced, so the out value is never null on this path.
			return false;
		}

		private List<TObject> ObjectsWithName(string name)
		{
			return m_Helper.ObjectsWithName(m_Model, m_Namespace, m_Types, name).ToList();
		}

		private bool HasModuleName(TObject kbObject, string moduleName)
		{
			if (string.IsNullOrEmpty(moduleName))
				return true;

			QualifiedName name = m_Helper.QualifiedNameOf(m_Model, kbObject);
			// Whole-segment suffix match, case-insensitive, so a partial module path like "B"
			// matches module "A.B" but not "A.XB".
			return name.ModuleName.Equals(moduleName, StringComparison.InvariantCultureIgnoreCase) || name.ModuleName.EndsWith("." + moduleName, StringComparison.InvariantCultureIgnoreCase);
		}

		private bool IsObjectInModuleTree(TObject kbObject, Module module)
		{
			if (module.IsRoot)
				return true;
			// The root test comes first, so even a null object counts as inside the root.
			if (kbObject == null)
				return false;

			QualifiedName qn = m_Helper.QualifiedNameOf(m_Model, kbObject);
			QualifiedName moduleQn = module.QualifiedName;
			
			return qn.StartsWith(moduleQn);			
		}

		private bool IsMatchOrAmbiguous(IList<TObject> possibles, out TResult result)
		{
			if (possibles.Count >= 1)
			{
				// Any non-empty set yields a result; whether it is a unique match is left to the
				// result's IsMatch.
				result = m_Helper.CreateResult(m_Model, GetResultType(), m_Name, possibles);

				return true;
			}

			result = null;
			return false;
		}

		private Guid? GetResultType()
		{
			// A type is reported only when exactly one was requested; Count() enumerates the
			// sequence on each call.
			if (m_Types != null && m_Types.Count() == 1)
				return m_Types.ElementAt(0);

			return null;
		}
	}
}
