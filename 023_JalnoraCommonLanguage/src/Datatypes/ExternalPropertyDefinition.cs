/*
 * Presents one externally described property, read from an ExternalPropertyData record, as an
 * IPropertyDefinition belonging to a given parent class definition. Its modifier wrappers and its
 * resolved datatype are built on first use and then cached, while the class-definition lookup for
 * the type runs again on each read. Status, HasModifier and the modifier-value queries all read
 * the same lazily built modifier list, the last two through TypeHelper.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Datatypes.Internal;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Language.Datatypes.Serialization;
using CaldaTro.Common;

namespace Jalnora.Common.Language.Datatypes
{
	internal class ExternalPropertyDefinition : IPropertyDefinition
	{
		private readonly KBModel m_Model;
		private readonly IClassDefinition m_Parent;
		private ExternalPropertyData m_Data;
		private AttCustomType m_Datatype;
		/// <summary>
		/// Stays null until InternalModifiers first builds it; if Data or Data.Modifiers is null it
		/// is never built, so the check repeats on every access and Modifiers yields nothing.
		/// </summary>
		private ExternalModifierDefinition[] m_Modifiers;

		public ExternalPropertyDefinition(KBModel model, IClassDefinition parent, ExternalPropertyData data)
		{
			m_Model = model;
			m_Parent = parent;
			Data = data;
		}

		private ExternalPropertyData Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		private IModifierDefinition[] InternalModifiers
		{
			get
			{
				if (m_Modifiers == null && Data != null && Data.Modifiers != null)
				{
					// The array holds one ExternalModifierDefinition per data entry, in the same
					// order as Data.Modifiers.
					m_Modifiers = new ExternalModifierDefinition[Data.Modifiers.Length];
					for (int i = 0; i < Data.Modifiers.Length; i++)
					{
						m_Modifiers[i] = new ExternalModifierDefinition(Data.Modifiers[i]);
					}
				}
				return m_Modifiers;
			}
		}

		public string Name
		{
			get { return Data.Name; }
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			// The full name is left to BaseInfo.FullName, which receives this object, with
			// Namespace always null.
			get { return BaseInfo.FullName(this); }
		}

		public PEMType PEMType
		{
			get { return PEMType.Property; }
		}

		public ITypedObjectInfo Type
		{
			get
			{
				// Only the datatype resolution is cached; if DatatypesManager.GetType returns
				// null, resolution is tried again on the next read.
				if (m_Datatype == null)
				{
					m_Datatype = DatatypesManager.GetType(m_Model, Data.Type);
				}
				// The provider lookup runs on every read, and the result is cast to
				// IClassDefinition, so any object info that is not a class definition comes back
				// as null.
				return DataTypeProvider.GetProvider(m_Model).GetObjectInfo(m_Model, m_Datatype) as IClassDefinition;
			}
		}

		public string TypeName
		{
			get
			{
				// Each read of Type repeats the provider lookup, so this getter performs it twice
				// when the type exists.
				if (this.Type != null)
					return this.Type.Name;
				else
					return null;
			}
		}

		public string Signature
		{
			get { return Name; }
		}

		public MemberStatus Status
		{
			get
			{
				// A property counts as deprecated only when it carries a modifier named
				// "deprecated"; any other modifier set gives Normal.
				if (HasModifier("deprecated"))
				{
					return MemberStatus.Deprecated;
				}
				return MemberStatus.Normal;
			}
		}

		public IClassDefinition Parent
		{
			get { return m_Parent; }
		}

		public IClassDefinition Datatype
		{
			// Type already returns an IClassDefinition or null, so this cast adds no further
			// filtering.
			get { return this.Type as IClassDefinition; }
		}

		public IEnumerable<IModifierDefinition> Modifiers
		{
			// As an iterator, this reads InternalModifiers only when enumeration starts, so the
			// wrappers are created on the first enumeration rather than at construction.
			get
			{
				if (InternalModifiers != null)
				{
					foreach (IModifierDefinition modifier in InternalModifiers)
					{
						yield return modifier;
					}
				}
			}
		}

		public bool HasModifier(string name)
		{
			return TypeHelper.HasModifier(Modifiers, name);
		}

		public string GetModifierValue(string name)
		{
			// Returns the first value produced by GetModifierValues, or null when the modifier has
			// no values or is absent.
			foreach (string value in GetModifierValues(name))
			{
				return value;
			}
			return null;
		}

		public IEnumerable<string> GetModifierValues(string name)
		{
			foreach (string value in TypeHelper.GetModifierValues(Modifiers, name))
			{
				yield return value;
			}
		}
	}
}
