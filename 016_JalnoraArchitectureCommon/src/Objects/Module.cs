/*
 * Models the KB's module hierarchy: a Module is a KB object whose parent key may only point at
 * another module, and whose contents are read through the model's child lookups. GetRoot finds,
 * creates or repairs the root module, identified by ROOT_GUID. It saves the root when needed and
 * caches it in the model's "RootModule" property, so later calls skip the lookup. The root is
 * guarded throughout: it cannot be deleted or given a parent, and its name may not contain a dot.
 * ModuleNone, returned by GetNone, stands for having no module and refuses every change.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Attributes;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Environment;
using Jalnora.Architecture.Common.Collections.Generic;
using Jalnora.Architecture.Common.Collections.Specialized;
using Jalnora.Architecture.Common.Modules;
using System.Linq;
using Jalnora.Architecture.Common.Resources;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Architecture.Common.Resolvers;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Represents a Module in the KB.
	/// </summary>
	[Guid("C88FFFCD-B6F8-0000-8FEC-00B5497E2117")]
	[KBObjectDescriptor("", "Module", "Module", "Jalnora.Architecture.Common.Resources.Icons,Module", Namespace = NAMESPACE, Flags = ObjectTypeFlags.NoCreatable | ObjectTypeFlags.NoFolder)]
	public class Module : KBObject, IDescriptive, IKBObjectParent, IKBObject, IPropertyBag
	{
		internal const string NAMESPACE = "Objects";

		internal static readonly Guid ROOT_GUID = new Guid("AFA47377-41D5-4AE8-9755-6F53150AA361");

		internal const string ROOT_NAME = "Root Module";

		/// <summary>
		/// Static, so one lock serves every model; it stops two threads from both finding no root
		/// and creating one.
		/// </summary>
		private static object s_GetRootLock = new object();

		public Module(KBModel model)
			: base(model, KBObjectClasses.Module)
		{
		}

        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);
            PropDefinition propDef;
            // Only these two properties get the resolver; a definition that lacks either one is
            // skipped, not created.
            foreach (string propertyName in new string[] { "Name", "Description" })
            {
                propDef = propDefinition.GetPropDefinition(propertyName);
                if (propDef != null)
                {
                    propDef.Resolvers.Add(new ModuleRootPropertyReadOnlyResolver());
                }
            }
        }

		public static Module Get(KBModel model, int id)
		{
			return model.GetObjects<Module>().Get(id);
		}

		public static Module Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<Module>().Get(name);
		}

		public static IEnumerable<Module> GetAll(KBModel model)
		{
			return model.GetObjects<Module>();
		}

		public static Module GetRoot(KBModel model)
		{
			lock (s_GetRootLock)
			{
				// Once a root has been stored below, later calls return it without touching the
				// object store.
				object rootModule = model.GetPropertyValue("RootModule");
				if (rootModule != null)
					return (Module)rootModule;

				// Looked up by the fixed Guid rather than by name, so a root stored under another
				// name is still found and renamed below.
				Module root = (Module)model.Objects.Get(ROOT_GUID);
				if (root == null)
				{
						// A new in-memory root gets the fixed Guid so that IsRoot is true for it.
						root = new Module(model);
						root.Guid = ROOT_GUID;
						root.UserName = "EXAMPLE\\ModuleOwner";
				}
				if (root.Name != ROOT_NAME)
				{
					root.Name = ROOT_NAME;
				}
				// Virtual models never save here; in other models the root is saved only when its
				// Mode is not Default, with read-only saving allowed just for this call.
				if (!model.IsVirtual && root.Mode != Jalnora.Common.Mode.Default)
				{
					bool saveInReadOnly = root.Model.AllowSaveInReadOnly;
					try
					{
						root.Model.AllowSaveInReadOnly = true;
						// An internal save: the packages' before-save handlers ask for the root module (through a qualified
						// name) and would make it again, since it is cached only below.
						root.Flags.InternalSave = true;
						root.Save(new KBObjectSavePreferences { AllowSaveInNoDesign = true });
						root.Flags.InternalSave = false;
					}
					finally
					{
						// Restored in finally, so a failing Save does not leave read-only saving
						// switched on.
						root.Model.AllowSaveInReadOnly = saveInReadOnly;
					}
				}
				// Cached even when it was not saved, as in a virtual model, so the same instance
				// is returned from then on.
				model.SetPropertyValue("RootModule", root);
				return root;
			}
		}

		/// <summary>
		/// Gets an special instance of KBModule that represents the lack of a module.
		/// </summary>
		internal static Module GetNone(KBModel model)
		{
			return new ModuleNone(model);
		}

		public override void Delete()
		{
			// The check runs before the base delete, so nothing is touched for the root.
			if (this.IsRoot)
				throw new InvalidOperationException(Messages.FormatModuleRootCannotBeDeleted(Name));
#pragma warning disable 618
			base.Delete();
#pragma warning restore 618
		}

		public static bool CanAccess(Module module, KBObject obj)
		{
			// Calls the instance method, so a null module throws NullReferenceException.
			return module.CanAccess(obj);
		}

		/// <summary>
		/// Gets an enumeration of KBObjects inside this module and subodules.
		/// </summary>
		public IEnumerable<KBObject> Members
		{
			get
			{
				// Direct children come first. A child that is not a module is followed by all its
				// descendants, while a child module is yielded alone and its contents are not
				// walked.
				foreach (KBObject child in Model.Objects.GetChildren(this))
				{
					yield return child;
					if (child.Type != KBObjectClasses.Module)
					{
						foreach (KBObject children in Model.Objects.GetAllChildren(child))
						{
							yield return children;
						}
					}
				}
			}
		}

		public IEnumerable<Module> Submodules
		{
			// Modules whose EntityParent reference points at this one, each reloaded by Id through
			// Get.
			get { return GetReferencesTo(Jalnora.Udm.Framework.References.CrossKinds.EntityParent).Where(r => r.From.Type == KBObjectClasses.Module).Select(r => Module.Get(Model, r.From.Id)); }
		}

		public IEnumerable<KBObject> GetMembers(params Guid[] types)
		{
			// Filters Members, so it uses the same traversal; with no types given, nothing
			// matches.
			return Members.Where<KBObject>(obj => types.Contains(obj.Type));
		}

		/// <summary>
		/// Gets all objects that belong to this module.
		/// </summary>
		public IEnumerable<KBObject> GetAllMembers()
		{
			return Model.Objects.GetAllChildren(this);
		}

		/// <summary>
		/// Gets the objects that belongs to this module as root.
		/// </summary>
		public IEnumerable<KBObject> Objects
		{
			get { return Model.Objects.GetChildren(this); }
		}

		/// <summary>
		/// Specifies if this object is a root module.
		/// </summary>
		public bool IsRoot
		{
			get { return this.Guid.Equals(ROOT_GUID); }
		}

		internal virtual bool IsNone
		{
			get { return false; }
		}

        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "<Pending>")]
        protected override bool ValidateNameString(string name)
        {
            if (IsRoot)
            {
                // The root skips the base rule and only rejects a dot, since GetFullyQualifiedName
                // joins names with '.'.
                return !name.Contains(".");
            }
            return base.ValidateNameString(name);
        }

		public string DisplayName
		{
			get
			{
				// The root shows a localized label instead of its stored name; other modules show
				// their full dotted path.
				return IsRoot ? Messages.ModuleRoot : ObjectModuleHelper.FullyQualifiedName(this);
			}
		}

        /// <summary>
        /// Gets or sets the parent module that contains this object.
        /// It is the parent of this object in the entity model.
        /// </summary>
        public override EntityKey ParentKey
        {
            get
            {
                return base.ParentKey;
            }
            set
            {
                // Null is always accepted and clears the parent; a non-null key is rejected for
                // the root and for any type that is not a module.
                if (value != null && this.Guid == ROOT_GUID)
                {
                    throw new ArgumentException(Messages.FormatModuleRootCannotHaveParent(value));
                }

                if (value != null && value.Type != KBObjectClasses.Module)
                {
                    throw new ArgumentException(Messages.FormatModuleParentMustBeModule(QualifiedName, value));
                }
                base.ParentKey = value;
            }
        }

		internal virtual string GetFullyQualifiedName(KBObject kbObject)
		{
			// Example: object 'Invoice' in module 'Sales.Billing' gives 'Sales.Billing.Invoice';
			// in the root it is just 'Invoice', so the root's name never appears in paths.
			return IsRoot ? kbObject.Name : ObjectModuleHelper.FullyQualifiedName(this) + "." + kbObject.Name;
		}

        #region IDescriptive Members

        string IDescriptive.Description
        {
            get
            {
                // The short name, not the full path that DisplayName gives.
                if (!IsRoot)
                {
                    return Name;
                }
                else
                {
                    return Messages.ModuleRoot;
                }
            }
        }

        #endregion IDescriptive Members

		Guid IKBObject.Type
		{
			get { return base.Type; }
		}

		int IKBObject.Id
		{
			get { return base.Id; }
		}
	}

	internal sealed class ModuleNone : Module
	{
		internal ModuleNone(KBModel model)
			: base(model)
		{
			Guid = Guid.Empty;
		}

		internal override bool IsNone
		{
			get { return true; }
		}

		#region KBObject overrides

		/// <summary>
		/// These overrides keep the none module inert: it has no module, parent or path, and
		/// setting Module or ParentKey, saving or deleting throws InvalidOperationException.
		/// </summary>
		public override Module Module
		{
			get
			{
				return null;
			}
			set
			{
				throw new InvalidOperationException();
			}
		}

		public override EntityKey ParentKey
		{
			get { return null; }
			set { throw new InvalidOperationException(); }
		}

		internal override string GetFullyQualifiedName(KBObject kbObject)
		{
			// An object with no module is named by its own name alone.
			return kbObject.Name;
		}

		public override void Save()
		{
			throw new InvalidOperationException();
		}

		public override void Delete()
		{
			throw new InvalidOperationException();
		}

		public override QualifiedName QualifiedName
		{
			get { return new QualifiedName(string.Empty); }
		}

		#endregion KBObject overrides
	}
}
