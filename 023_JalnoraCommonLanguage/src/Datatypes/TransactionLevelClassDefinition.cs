/*
 * Wraps a transaction level so the language layer can treat it as a non-public class definition
 * with no namespace, whose name, full name, type name and signature all come from the level's
 * name. Each child level shows up as a property of the same wrapper type, built on demand by
 * GetPEMsByType with the same manager. That lets callers walk a level hierarchy the same way they
 * browse the members of a class. The wrapper reports itself as a final property whose type is
 * itself, with no typed object, modifiers or ids.
 */
namespace Jalnora.Common.Language.Datatypes
{
	using System;
	using System.Collections.Generic;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Types;
	using Jalnora.Architecture.Datatypes;
	using Jalnora.Architecture.Language;

	internal class TransactionLevelClassDefinition : BaseClassDefinition, IPropertyInfo, IMemberInfo, IBaseInfo, IMemberInfo2
	{
		/// <summary>
		/// Fixed GUID shared by every instance and reported as AssociatedObjectType, so all
		/// transaction levels map to one entity type.
		/// </summary>
		private static Guid TrnLevelClass = new Guid("{B762C6A6-33C2-44fb-8812-9D729E0FD05A}");

		public TransactionLevelClassDefinition(DatatypesManager manager, TransactionLevel level):
			base(manager)
		{
			Level = level;
		}

		internal TransactionLevel Level
		{
			get;
			set;
		}

		#region ILanguageMemberInfo Members

		public override string Name
		{
			get { return Level.Name; }
		}

		public override string Namespace
		{
			get { return String.Empty; }
		}

		public override string FullName
		{
			get { return Name; }
		}

		public override bool IsPublic
		{
			get { return false; }
		}

		#endregion

		#region ILanguageMemberGroupInfo Members

		/// <summary>
		/// Only a request for properties, or for Unknown, yields anything. It gives one new wrapper
		/// per child level, so a level with no children gives an empty sequence.
		/// </summary>
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			if (type == PEMType.Property || type == PEMType.Unknown)
			{
				foreach (TransactionLevel level in Level.Levels)
				{
					yield return new TransactionLevelClassDefinition(m_Manager, level);
				}
			}
		}
		#endregion

		#region ILanguageVarInfo Members

		public override object TypedObject
		{
			get { return null; }
		}

		public override IEnumerable<Architecture.Language.Datatypes.External.IModifierDefinition> Modifiers
		{
			get { yield break; }
		}

		public override int Id
		{
			get { return 0; }
		}

		public override int AttributeId
		{
			get { return 0; }
		}

		/// <summary>
		/// Lets runtime-control code tell transaction levels apart from other class definitions,
		/// since Id and AttributeId are both 0 here.
		/// </summary>
		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.TransactionLevelType; }
		}

		#endregion

		#region IPropertyInfo Members

		public PEMType PEMType
		{
			get { return PEMType.Property; }
		}

		/// <summary>
		/// Explicit implementation: the member's type is the wrapper itself, so asking for a
		/// property's type returns a definition whose members are the next level down.
		/// </summary>
		ITypedObjectInfo IMemberInfo.Type
		{
			get { return this; }
		}

		#endregion

		#region ITypeInfo Members

		public string TypeName
		{
			get { return Name; }
		}

		#endregion

		#region IExtendedLanguageElementInfo Members

		public string Signature
		{
			get { return Name; }
		}

		#endregion

		#region IMemberInfo2 Members

		public MemberStatus Status
		{
			get { return MemberStatus.Final; }
		}

		#endregion

		#region IHasAssociatedEntityType Members

		public Guid AssociatedObjectType
		{
			get { return TrnLevelClass; }
		}

		#endregion
	}
}
