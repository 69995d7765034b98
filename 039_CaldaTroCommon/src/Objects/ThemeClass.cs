/*
 * Models a theme class, a theme style object with a hidden "External class" flag and a parent that
 * may come from a stored folder id. Validation requires every class that is not predefined to have
 * a parent. Save refuses to store predefined classes unless the InternalOperation flag is set.
 * InternalSave and InternalDelete set that flag only around the wrapped call. Static helpers find
 * classes by name, guid or id, list every class or only the roots, and build new unsaved classes
 * from theme types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using System.Runtime.InteropServices;
using CaldaTro.Common.Entities;
using System.Linq;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common;
using CaldaTro.Common;

namespace CaldaTro.Common.Objects
{
	[KBObjectComposition(false)]
	[Guid("D4876646-98DD-419b-8C1C-896F83C48368")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "ThemeClass", "ThemeClass", "CaldaTro.Common.Resources.Images, Theme", Namespace = "ThemeClasses", NamespaceDescription = "Theme classes", Flags = ObjectTypeFlags.ReferenceProcedure | ObjectTypeFlags.CannotBeChild, SupportDefault = false, ModuleAssociation = ModuleAssociation.Multiple, CacheType = ObjectCacheType.Always)]
	public class ThemeClass : ThemeStyleKBObject, ICallableInfo
	{
		/// <summary>
		/// The getter, the setter and the property definition below all use this name.
		/// </summary>
		private const string PROP_EXTERNAL_THEME_CLASS = "ExternalThemeClass";

		public ThemeClass(KBModel model) : base(model, typeof(ThemeClass).GUID)
		{
			this.m_InterfaceHelper = new ObjectInterfaceHelper(this);
		}

		public bool ExternalClass
		{
			get { return GetPropertyValue<bool>(PROP_EXTERNAL_THEME_CLASS); }
			// The setter writes only when the value changes, so assigning the current value leaves
			// the property untouched.
			set { if (value != ExternalClass) SetPropertyValue(PROP_EXTERNAL_THEME_CLASS, value); }
		}

		protected override void ExtendObjectPropertyDefinition(Jalnora.Common.Properties.PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			// The property is declared hidden from browsing with a default of false.
			PropDefinition interfaceType = new PropDefinition(PROP_EXTERNAL_THEME_CLASS, typeof(bool));
			interfaceType.DisplayName = "External class";
			interfaceType.Attributes = new System.Attribute[] { BrowsableAttribute.No };
			interfaceType.DefaultValue = false;
			propDefinition.Add(interfaceType);
		}
				
		public ThemeClass Parent
		{
			get
			{
				// The base parent is used first. For a class that is not predefined and has no
				// base parent, the stored FolderId is tried, and 0 means there is none.
				KBObject theme = base.Parent;
				if (theme == null && !IsPredefined)
				{
					int folderId = GetStoredPropertyValue<int>("FolderId");
					if (folderId != 0)
					{
						// This resolves through ThemeClass.Get(KBModel, int). The final "as" cast
						// turns any parent that is not a ThemeClass into null.
						theme = Get(Model, folderId);
					}
				}
				return theme as ThemeClass;
			}
			set { base.Parent = value; }
		}

		/// <summary>
		/// Save reads this flag, and ExecuteInternalOperation sets it only while its action runs.
		/// </summary>
		internal bool InternalOperation
		{
			get;
			set;
		}

		public override bool ValidateData(OutputMessages output)
		{
			// Predefined classes pass without a parent. Any other class without a ParentKey adds
			// an error and fails.
			if (!IsPredefined)
			{
				if (EntityKey.IsNullOrEmpty(ParentKey))
				{
					output.Add(new OutputError(Messages.FormatThemeClassNotPredefinedWithoutParent(Name))); //Error
					return false;
				}
			}
			return true;
		}

		public override void Save(KBObjectSavePreferences preferences)
		{
			// A predefined class may be saved only through InternalSave, which sets
			// InternalOperation first.
			if (IsPredefined && !InternalOperation)
				throw new GxException(Messages.FormatThemeClassPredefinedCannotBeModified(this.Name));
			
			base.Save(preferences);
		}

		internal void InternalSave(KBObjectSavePreferences preferences)
		{
			ExecuteInternalOperation(() => Save(preferences));
		}

		internal void InternalSave()
		{
			InternalSave(new KBObjectSavePreferences());
		}

		/// <summary>
		/// Deletes the class as an internal operation, so predefined classes can be removed too.
		/// </summary>
		internal void InternalDelete()
		{
			ExecuteInternalOperation(Delete);
		}

		/// <summary>
		/// The finally block resets the flag even if the action throws, so later public saves of
		/// predefined classes are blocked again.
		/// </summary>
		private void ExecuteInternalOperation(Action action)
		{
			InternalOperation = true;
			try
			{
				action();
			}
			finally
			{
				InternalOperation = false;
			}
		}

		/// <summary>
		/// Both ICallableInfo members delegate to the helper built in the constructor.
		/// </summary>
		IEnumerable<Signature> ICallableInfo.GetSignatures() { return this.m_InterfaceHelper.GetSignatures(); }
		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies() { return this.m_InterfaceHelper.GetSignatureDependencies(); }

		readonly ObjectInterfaceHelper m_InterfaceHelper;
		
		public static IEnumerable<ThemeClass> GetRoots(KBModel model)
		{
			// A root is a class whose ParentKey is null or empty.
			return ThemeClass.GetAll(model).Where(entity => EntityKey.IsNullOrEmpty(entity.ParentKey));
		}

		public static IEnumerable<ThemeClass> GetAll(KBModel model)
		{
			return ThemeClass.GetAll<ThemeClass>(model);
		}

		public static ThemeClass Get(KBModel model, string name)
		{
			return ThemeClass.GetByName<ThemeClass>(model, name);
		}

		public static ThemeClass Get(KBModel model, Guid guid)
		{
			return model.GetObjects<ThemeClass>().Get(guid);
		}

		public static ThemeClass Get(KBModel model, int id)
		{
			return model.GetObjects<ThemeClass>().Get(id);
		}

		public static ThemeClass Create(KBModel model, string themeType, string internalType, string name)
		{
			return Create(model, new string[] { themeType }, internalType, name);
		}

		/// <summary>
		/// The class is built but not saved, and each theme type is added in the order given.
		/// </summary>
		public static ThemeClass Create(KBModel model, IEnumerable<string> themeTypes, string internalType, string name)
		{
			ThemeClass themeClass = new ThemeClass(model);
			themeClass.Name = name;
			themeClass.InternalType = internalType;
			foreach (string themeType in themeTypes)
				themeClass.AddThemeType(themeType);
			return themeClass;
		}
	}
}
