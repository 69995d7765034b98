/*
 * Defines the structured data type object, made of a structure part and a documentation part. It
 * exposes structured type info and call signatures through an ObjectInterfaceHelper that reads the
 * structure part. It keeps the name of the structure's root element equal to the object's own
 * name, both when Name changes while parts are loaded and before every save. Its unique-name check
 * also rejects names already taken in the Domain namespace, except during an import whose settings
 * set ConvertingFrom90.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using System.ComponentModel.Design;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "SDT", "SDT", "CaldaTro.Common.Resources.Images, SDT", Flags=ObjectTypeFlags.None, Description="Structured Data Type", ModuleAssociation=ModuleAssociation.Regular, ModuleInterfaceType=ModuleInterfaceType.Type)]
	[Guid("447527B5-9210-4523-898B-5DCCB17BE60A")]
	[ObjectPropertyDefinition("SDT", DefinitionLoader="CaldaTro.Resolvers.SDTDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(SDTStructurePart), typeof(DocumentationPart))]
	public class SDT : KBObject, IStructuredTypeInfoContainer, ICallableInfo
	{
		/// <summary>
		/// The property key is shared as a constant so SignificantNameLength and any outside code
		/// read the same setting.
		/// </summary>
		public const string SignificantNameProperty = "OBJNAME_LEN";

		ObjectInterfaceHelper m_InterfaceHelper;

		public SDT(KBModel model)
			: base(model, typeof(SDT).GUID)
		{
			Initialize();
		}

		public static SDT Create(KBModel model)
		{
			return Create<SDT>(model);
		}
		public static SDT Get(KBModel model, int id) { return model.GetObjects<SDT>().Get(id); }
		public static SDT Get(KBModel model, QualifiedName name) { return model.GetObjects<SDT>().Get(name); }
        public static SDT ResolveName(Module fromModule, string name) {
            Jalnora.Architecture.Common.Objects.ResolveResult result;
            bool found = fromModule.Model.GetObjects<SDT>().ResolveName(fromModule, name, out result);
            return found?(SDT)result.Match:null;
        }

		public static SDT Get(KBModel model, Guid guid) { return model.GetObjects<SDT>().Get(guid); }
		public static IEnumerable<SDT> GetAll(KBModel model) { return model.GetObjects<SDT>(); }

		public SDTStructurePart SDTStructure { get { return Parts[PartType.SDTStructure] as SDTStructurePart; } }
		public DocumentationPart Documentation { get { return Parts[PartType.Documentation] as DocumentationPart; } }

		void Initialize()
		{
			// The signature factory reads the structure part with no extra dependency parts, the
			// second factory returns null because this type offers no public methods, and the
			// third builds the structured-types helper, passing it the property name
			// ExternalNamespace.
			m_InterfaceHelper = new ObjectInterfaceHelper(this,
				() => new ParmSignaturesHelper(this, PartType.SDTStructure, Enumerable.Empty<Guid>()),
				() => null,
				() => new SdtTypesHelper(this, PartType.SDTStructure, new string[] { "ExternalNamespace" }));
		}

		public IEnumerable<StructuredTypeInfo> GetStructuredTypes()
		{
			return m_InterfaceHelper.GetStructuredTypes();
		}
		/// <summary>
		/// The allLevels flag is passed to the helper unchanged.
		/// </summary>
		public IEnumerable<StructuredTypeInfo> GetStructuredTypes(bool allLevels)
		{
			return m_InterfaceHelper.GetStructuredTypes(allLevels);
		}

		IEnumerable<EntityKey> IStructuredTypeInfoContainer.GetStructuredTypesDependencies()
		{
			return m_InterfaceHelper.GetStructuredTypesDependencies();
		}

        IEnumerable<Signature> ICallableInfo.GetSignatures()
        {
			return m_InterfaceHelper.GetSignatures();
		}

		IEnumerable<EntityKey> ICallableInfo.GetSignatureDependencies()
		{
			return m_InterfaceHelper.GetSignatureDependencies();
		}

		public override int SignificantNameLength
		{
			get { return Model.GetPropertyValue<int>(SignificantNameProperty); }
		}

		// Sincronizacion entre objeto y su root SDT
		protected override void OnPropertyValueChanged(Jalnora.Common.Properties.PropertyValueChangedArgs args)
		{
			base.OnPropertyValueChanged(args);

			// The root is updated here only if parts are already loaded; otherwise the rename
			// reaches the root through OnBeforeSaveEntity at save time.
			if (args.Name == "Name" && IsPartsLoaded)
			{
				SetRootName();
			}
		}

		protected override void OnBeforeSaveEntity(Jalnora.Udm.Framework.EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);
			// Runs on every save after the base handler, so the root name is corrected before the
			// entity is persisted even if no property event synced it.
			SetRootName();
		}

		private void SetRootName()
		{
			// If there is no root, nothing happens. The part is marked dirty only when the names
			// differ: an object renamed to Customer whose root is still OldName gets a root named
			// Customer and a dirty structure part, while equal names leave the part untouched.
			if (SDTStructure.Root != null && Name != SDTStructure.Root.Name)
			{
				SDTStructure.Root.Name = Name;
				SDTStructure.Dirty = true;
			}
		}

		/// <summary>
		/// Checks the name twice with the same significant length, first in the requested namespace
		/// and then in the Domain namespace, so an SDT cannot share a name with a Domain.
		/// conflictingEntity comes from whichever check failed.
		/// </summary>
		protected override bool ValidateUniqueName(string name, string nmspc, int significantLength, out Jalnora.Udm.Framework.Entity conflictingEntity)
		{
			if (!base.ValidateUniqueName(name, nmspc, significantLength, out conflictingEntity))
			{
				return false;
			}

			// During an import whose settings set ConvertingFrom90, the Domain check is skipped
			// and only the first check applies.
			if (BLServices.KnowledgeManager.GetIsImporting(KB) && BLServices.KnowledgeManager.GetCurrentImport(KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
			{
				return true;
			}

			// The Domain namespace is taken from its registered object descriptor, not from this
			// object.
			string domainNamespace = KBObjectDescriptor.Get(ObjClass.Domain).Namespace;

			if (!base.ValidateUniqueName(name, domainNamespace, significantLength, out conflictingEntity))
			{
				return false;
			}

			return true;
		}
	}
}
