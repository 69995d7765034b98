/*
 * Defines the language model object, made of an LNG structure part, a theme-dependent images part
 * and a documentation part. Objects are created and looked up by id, Guid or name through the
 * model's Language collection, with names qualified by ObjClass.Language. Name checks reject a
 * fixed set of reserved codes before the usual base uniqueness check runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Xml;
using System.IO; 
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Common.Collections;
using CaldaTro.Common.Collections;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors.SDT;
using System.Xml.Schema;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Error;
using CaldaTro.Common.Entities;
using Jalnora.Common.Util;
using Jalnora.Architecture.Common.Descriptors.Preferences;
using Jalnora.Common.Helpers.Serializer;
using static CaldaTro.Common.Objects.FormulaSerializer;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Metadata;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Objects
{
	[Guid("88313F43-5EB2-0000-0028-E8D9F5BF9588")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Language", "Language", "CaldaTro.Common.Resources.Images, Language", Flags = 0, ModuleAssociation = ModuleAssociation.Other)]
	[ObjectPropertyDefinition("LNG", DefinitionLoader = "CaldaTro.Resolvers.LNGDefinitionLoader, CaldaTro.Resolvers")]
    [KBObjectComposition(true, typeof(LNGStructurePart), typeof(ThemeDependantImagesVirtualPart), typeof(DocumentationPart))]
	public class Language : KBObject
	{
		#region Constructors
		public Language(KBModel model) : base(model, typeof(Language).GUID) {}
		#endregion
		#region Build Helper API

		new public static Language Create(KBModel model)
		{
			return KBObject.Create<Language>(model);
		}

		new public static Language Get(KBModel model, int id)
		{
			return model.GetObjects<Language>().Get(id);
		}
		new public static Language Get(KBModel model, string name)
		{
			QualifiedName qName = new QualifiedName(ObjClass.Language, name);
			// Builds the qualified name with the Language class, so a name is looked up only among
			// languages.
			return model.GetObjects<Language>().Get(qName);
		}
		public static EntityKey GetKey(KBModel model, string name)
		{
			QualifiedName qName = new QualifiedName(ObjClass.Language, name);
			return model.GetObjects<Language>().GetKey(qName);
		}
		new public static Language Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Language>().Get(guid);
		}
		new public static IEnumerable<Language> GetAll(KBModel model)
		{
			return model.GetObjects<Language>();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each part property returns null when the part is missing or of another type, because of
		/// the as cast.
		/// </summary>
		public LNGStructurePart LNGStructure { get { return Parts[PartType.LNGStructure] as LNGStructurePart; } }
		public ThemeDependantImagesVirtualPart ThemeDependantImagesVirtualPart { get { return Parts[PartType.ThemeDependantImagesVirtualPart] as ThemeDependantImagesVirtualPart; } }
		public DocumentationPart Documentation { get { return Parts[PartType.Documentation] as DocumentationPart; } }
		#endregion

        public override int SignificantNameLength
        {
            get
            {
                // Language names use the model's general object-name length limit, read on each
                // access.
                return Model.GetPropertyValue<int>("OBJNAME_LEN");
            }
        }

		protected override bool ValidateUniqueName(string name, string nmspc, int significantLength, out Entity conflictingEntity)
		{
			// ToLower uses the current culture; lowering first makes eng, ENG and Eng all count as
			// the same reserved code.
			string tmpname = name.ToLower();
			if (tmpname == "eng" || tmpname == "spa" || tmpname == "por" || tmpname == "ita" ||
				tmpname == "chs" || tmpname == "cht"|| tmpname == "jap")
				throw new Jalnora.Udm.Framework.Exceptions.EntityInvalidNameException(string.Format(Messages.ReservedLanguageName, name));

			// Names outside the seven reserved codes fall through to the base check, which also
			// assigns conflictingEntity.
			return base.ValidateUniqueName(name, nmspc, significantLength, out conflictingEntity);
		}

	}
}
