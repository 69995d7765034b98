/*
 * Describes a subtype group object in the knowledge base model and finds groups by the attributes
 * they hold. Lookups start from an attribute's incoming references and keep those coming from
 * groups. Each candidate's primary-key subtypes, taken from GroupMember.SubtypesOf on its
 * GroupStructure part, are then compared with the given attribute list. The static finders differ
 * only in that comparison and in whether they return a list, the first match or a lazy sequence.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using CaldaTro.Common.Parts;
using System.Runtime.InteropServices;
using Jalnora.Common.Helpers.Xml;
using System.Xml.Schema;
using Jalnora.Architecture.Language;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Rules;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Actions;
using Jalnora.Common.Properties;
using Jalnora.Common.Util;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Collections;
using Jalnora.Common.Collections;
using Convert = Jalnora.Common.Helpers.Convert;
using Jalnora.Common.Helpers.Security;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Common.Framework.MRU;
using Jalnora.Udm.Framework.ExternalMembers;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Group
	/// </summary>
	[Guid("87313F43-5EB2-41d7-9B8C-E8D9F5BF9588")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "Group", "Group", "CaldaTro.Common.Resources.Images, Group", Namespace = "SubtypeGroups", Flags = 0, Description="Subtype Group", ModuleAssociation = ModuleAssociation.Module)]
	[ObjectPropertyDefinition("GRP", DefinitionLoader = "CaldaTro.Resolvers.GRPDefinitionLoader, CaldaTro.Resolvers")]
	[KBObjectComposition(true, typeof(GroupStructurePart))]
	public class Group : KBObject, IAttributeContainer
	{
		public Group(KBModel model)
			: base(model, typeof(Group).GUID)
		{
		}

		#region Build Helper API
		new public static Group Create(KBModel model)
		{
			return KBObject.Create<Group> (model);
		}

		new public static Group Get(KBModel model, int id)
		{
			return model.GetObjects<Group>().Get (id);
		}
		new public static Group Get(KBModel model, QualifiedName name)
		{
			return model.GetObjects<Group>().Get (name);
		}
		/// <summary>
		/// Returns null when the name cannot be resolved from fromModule, instead of throwing.
		/// </summary>
		new public static Group ResolveName(Module fromModule, string name)
		{
			ResolveResult result;
			if (fromModule.Model.GetObjects<Group>().ResolveName(fromModule, name, out result))
				return (Group)result.Match;
			return null;
		}

		new public static Group Get(KBModel model, Guid guid)
		{
			return model.GetObjects<Group>().Get (guid);
		}
		new public static IEnumerable<Group> GetAll(KBModel model)
		{
			return model.GetObjects<Group>();
		}
		
		#endregion

		#region Properties

		/// <summary>
		/// Returns null when the part is missing or of another type, because of the as cast.
		/// </summary>
		public GroupStructurePart GroupStructure
		{
			get { return Parts[PartType.GroupStructure] as GroupStructurePart; }
		}

		#region Static API

		/// <summary>
		/// Gets all the subtype groups for a certain attribute. (where attribute is the SuperType)
		/// </summary>
		/// <param name="att"></param>
		/// <returns></returns>
		public static List<Group> GetWithAttribute(Attribute att)
		{
			List<Group> groups = new List<Group>();

			// Each reference from a group adds one entry, looked up by the referring object's id;
			// references from other object classes are skipped.
			foreach(EntityReference reference in att.GetReferencesTo())
			{
				if(reference.From.Type == ObjClass.Group)
				{
					groups.Add(Group.Get(att.Model, reference.From.Id));
				}
			}

			return groups;
		}

		/// <summary>
		/// Gets all the subtype groups where the primary key contains the passed attributes.
		/// </summary>
		/// <param name="atts"></param>
		/// <returns></returns>
		public static IList<Group> GetWithPrimaryAttributes(IList<Attribute> atts)
		{
			List<Group> groups = new List<Group>();

			// Null or empty input gives an empty list. Only groups that reference the first
			// attribute are tried, and each is kept when ListUtils.ContainsAll(subtypes, atts)
			// holds for its primary-key subtypes.
			if(atts != null && atts.Count > 0)
			{
				foreach(Group candidateGroup in Group.GetWithAttribute(atts[0]))
				{
					IList<Attribute> subtypes = GroupMember.SubtypesOf(candidateGroup.GroupStructure.PrimaryKey);

					if(ListUtils.ContainsAll(subtypes, atts))
					{
						groups.Add(candidateGroup);
					}
				}
			}

			return groups;
		}


	/// <summary>
		/// Gets all the subtype groups of a structure.
		/// </summary>
		/// <returns></returns>
    public static IEnumerable<Group> GetFromStructure (IList<Attribute> keyAtts, IList<Attribute> allStructureAtts) 
    {
        // Runs lazily, so nothing is read until the result is enumerated. Null or empty keyAtts
        // yields nothing, and an empty or null structure list falls back to the key list. Every
        // key attribute is scanned in turn with no de-duplication, so a group found through two
        // key attributes is yielded twice. The ContainsAll arguments here put the structure list
        // first, the reverse of GetWithPrimaryAttributes.
        if (keyAtts != null && keyAtts.Count > 0) {
            if (allStructureAtts == null || allStructureAtts.Count ==0 ) {allStructureAtts = keyAtts;}
            foreach (Attribute att in keyAtts) {
                foreach (Group candidateGroup in GetWithAttribute (att)) {
                    IList<Attribute> subtypes = GroupMember.SubtypesOf (candidateGroup.GroupStructure.PrimaryKey);
                    if (ListUtils.ContainsAll (allStructureAtts, subtypes)) {
                        yield return candidateGroup;
                    }

                }
            }
        }
    }
    
		/// <summary>
		/// Gets the subtype group that exactly has a specific primary key.
		/// </summary>
		/// <param name="atts"></param>
		/// <returns></returns>
		public static Group GetWithPrimaryKey(IList<Attribute> atts)
		{
			if(atts != null && atts.Count > 0)
			{
				// Works like GetWithPrimaryAttributes but returns the first candidate whose
				// subtypes ListUtils.SameElements matches with atts, or null when none does or
				// atts is null or empty.
				foreach(Group candidateGroup in Group.GetWithAttribute(atts[0]))
				{
					IList<Attribute> subtypes = GroupMember.SubtypesOf(candidateGroup.GroupStructure.PrimaryKey);

					if (ListUtils.SameElements(subtypes, atts))
					{
						 return candidateGroup;
					}
				}
			}

			return null;
		}
		#endregion

		public List<IKBObject> GetAttributes()
		{
			List<IKBObject> lstSubtypeGroupAttributes = new List<IKBObject>();
			// Adds two entries per member, subtype then supertype, so 3 members give 6 items; an
			// attribute used by several members appears once per use.
			foreach (GroupMember member in GroupStructure.Members)
			{
				lstSubtypeGroupAttributes.Add(member.Subtype);
				lstSubtypeGroupAttributes.Add(member.Supertype);
			}
			return lstSubtypeGroupAttributes;
		}
		#endregion
	}
}
