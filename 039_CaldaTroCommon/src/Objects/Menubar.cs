/*
 * Defines the Menubar knowledge-base object type, which is registered through its descriptor and
 * composition attributes and made of a menubar structure, variables, events and documentation
 * part. Static helpers create instances and look them up in a model's typed object collection by
 * id, qualified name, guid or module-relative name. Instance properties fetch each part from the
 * object's part table by its PartType key.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Collections;

using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using System.Runtime.InteropServices;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// The composition attribute lists the four part types that the accessors below read. Each
	/// accessor casts with "as", so it yields null if the stored part is of another type.
	/// </summary>
	[KBObjectDescriptor("B054AC6E-F020-4186-8795-F5CAAE4EAB54",
			"Menubar", "Menubar",
			"CaldaTro.Common.Resources.Images, Menubar",
			Flags = 0,
			ModuleAssociation = ModuleAssociation.Owned,
			CompatibilityPrefix = "M")]
	[Guid("28ECA899-04C7-4114-9556-5879B0A6414C")]
	[ObjectPropertyDefinition("MBR",
	  DefinitionLoader = "CaldaTro.Resolvers.MBRDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(MenubarPart), typeof(VariablesPart), typeof(EventsPart), typeof(DocumentationPart))]
	public class Menubar : KBObject
	{
		//Constructors
		public Menubar(KBModel model) : base(model, typeof(Menubar).GUID) { }

		//Static crud
		public static Menubar Create(KBModel model)
		{
			// The new object comes from the generic KBObject factory for the given model.
			return KBObject.Create<Menubar>(model);
		}

		public static Menubar Get(KBModel model, int id)
		{
			return model.GetObjects<Menubar>().Get(id);
		}

		public static Menubar Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<Menubar>().Get(name);
		}

		public static Menubar ResolveName(Module fromModule, string name)
		{
			ResolveResult res;
			// The name is resolved relative to fromModule. res.Match is read only when resolution
			// succeeds, and otherwise the method returns null.
			if (fromModule.Model.GetObjects<Menubar>().ResolveName(fromModule, name, out res))
				return (Menubar)res.Match;

			return null;
		}

		public static Menubar Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Menubar>().Get(guid);
		}

		public static IEnumerable<Menubar> GetAll(KBModel model)
		{
			return model.GetObjects<Menubar>();
		}

		public MenubarPart MenubarStructure
		{
			get { return Parts[PartType.MenubarStructure] as MenubarPart; }
		}

		public VariablesPart Variables
		{
			get	{ return this.Parts[PartType.Variables] as VariablesPart; }
		}

		public EventsPart Events
		{
			get
			{ return this.Parts[PartType.Events] as EventsPart; }
		}

		public DocumentationPart Documentation
		{
			get
			{ return this.Parts[PartType.Documentation] as DocumentationPart; }
		}
	}
}
