/*
 * Defines the Menu object type, made of a menu part and a documentation part, with the usual
 * static create, get and resolve helpers over the model's Menu collection. It implements the
 * callable and public-methods interfaces, but each of those four methods is an empty iterator. As
 * a result a menu reports no signatures, no public methods and no dependencies. Its descriptor
 * sets a Base module association and a compatibility prefix of B, and the class declares no fields
 * of its own.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Common.Attributes;
using Jalnora.Common.Collections;
using Jalnora.Common.Collections.Generic;
using Jalnora.Common.Collections.ObjectModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.IO.Streams;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Dependencies;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Menu", "Menu", "CaldaTro.Common.Resources.Images, Menu",
		Flags = Jalnora.Architecture.Common.ObjectTypeFlags.NONE,
		ModuleAssociation = Jalnora.Architecture.Common.ModuleAssociation.Base, CompatibilityPrefix = "B")]
	[KBObjectComposition(singleton : true , types :
		new Type [] 
			{
		   typeof(MenuPart),
		typeof(DocumentationPart)
	}
)]
	[ObjectPropertyDefinitionAttribute("MNU", DefinitionLoader  = "CaldaTro.Resolvers.MNUDefinitionLoader, CaldaTro.Resolvers")]
	[System.Runtime.InteropServices.GuidAttribute("7CA8524C-8B34-44b7-98D9-9821B45B50E5")]	
	public  class Menu  : KBObject , ICallableObject, ICallableInfo, IPublicMethodsInfo 
	{
		// yield break makes each of these return an empty sequence rather than null, so callers
		// can enumerate without a null check.
		public IEnumerable<Signature> GetSignatures()
		{
			yield break;
		}
		public IEnumerable<EntityKey> GetSignatureDependencies()
		{
			yield break;
		}
		public IEnumerable<Signature> GetPublicMethods()
		{
			yield break;
		}
		public IEnumerable<EntityKey> GetPublicMethodDependencies()
		{
			yield break;
		}                    
		// No Initialize step, since the class holds no fields that need setting up.
		public Menu(KBModel model) : base(model, typeof(Menu).GUID)
		{   
		}
		public static Menu Create(KBModel model)
		{
			return Create<Menu>(model);
		}
		public static Menu Get(KBModel model, int id)
		{
			return model.GetObjects<Menu>().Get(id);
		}
		public static Menu Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<Menu>().Get(name);
		}
		// Null when the name cannot be resolved from the module; otherwise the match is cast to
		// Menu.
		public static Menu ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<Menu>().ResolveName(fromModule, name, out result))
			{
				return (Menu)result.Match;
			}
			return null;
		}
		public static Menu Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Menu>().Get(guid);
		}
		public static IEnumerable<Menu> GetAll(KBModel model)
		{
			return model.GetObjects<Menu>();
		}
		// Reads the PartType.MenuStructure key and casts the result to MenuPart; it is null if
		// that part is absent or of another type.
		public MenuPart MenuStructure
		{
			get
			{
				return Parts[PartType.MenuStructure] as MenuPart;
			}
		}
		public DocumentationPart Documentation
		{
			get
			{
				return Parts[PartType.Documentation] as DocumentationPart;
			}
		}
	}
}
