using System;
using System.Collections.Generic;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Language.Datatypes.Serialization;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// A class read from a type file (CExternalClassDefinition): its properties, methods and
	/// events, and those of its base class. Members carrying the "static" modifier are the
	/// class's static members.
	/// </summary>
	public class ExternalClassDefinition : BaseClassDefinition
	{
		readonly Guid m_RefId;
		readonly ExternalClassData m_Data;
		ExternalPropertyDefinition[] m_Properties;
		ExternalMethodDefinition[] m_Methods;
		ExternalEventDefinition[] m_Events;
		IModifierDefinition[] m_Modifiers;

		public ExternalClassDefinition(DatatypesManager manager, Guid refId, ExternalClassData data)
			: base(manager)
		{
			m_RefId = refId;
			m_Data = data;
		}

		/// <summary>
		/// The key the manager keeps the class under.
		/// </summary>
		public Guid RefId { get { return m_RefId; } }

		public override string Name { get { return m_Data.Name; } }
		public override string Namespace { get { return m_Data.Namespace; } }

		public override string FullName
		{
			get { return string.IsNullOrEmpty(Namespace) ? Name : Namespace + "." + Name; }
		}

		public override bool IsBasicType { get { return m_Data.IsBaseType; } }

		/// <summary>
		/// A class with the "private" modifier is not offered by name to the user.
		/// </summary>
		public override bool IsPublic { get { return !Modifiers.HasModifier("private"); } }

		/// <summary>
		/// The number in the "typeid" modifier; 0 when the class has none.
		/// </summary>
		public int TypeId
		{
			get
			{
				int id;
				return int.TryParse(Modifiers.GetModifierFirstValue("typeid"), out id) ? id : 0;
			}
		}

		internal override string GetTypeId()
		{
			return Modifiers.GetModifierFirstValue("typeid") ?? string.Empty;
		}

		/// <summary>
		/// A class declared with no members at all, only to reserve its name.
		/// </summary>
		public bool EmptyClass
		{
			get { return IsEmpty(m_Data.Properties) && IsEmpty(m_Data.Methods) && IsEmpty(m_Data.Events); }
		}

		internal ExternalPropertyDefinition[] InternalProperties
		{
			get
			{
				if (m_Properties == null && m_Data.Properties != null)
				{
					m_Properties = new ExternalPropertyDefinition[m_Data.Properties.Length];
					for (int i = 0; i < m_Properties.Length; i++)
						m_Properties[i] = new ExternalPropertyDefinition(m_Manager.Model, this, m_Data.Properties[i]);
				}
				return m_Properties;
			}
		}

		internal ExternalMethodDefinition[] InternalMethods
		{
			get
			{
				if (m_Methods == null && m_Data.Methods != null)
				{
					m_Methods = new ExternalMethodDefinition[m_Data.Methods.Length];
					for (int i = 0; i < m_Methods.Length; i++)
						m_Methods[i] = new ExternalMethodDefinition(m_Manager.Model, this, m_Data.Methods[i]);
				}
				return m_Methods;
			}
		}

		internal ExternalEventDefinition[] InternalEvents
		{
			get
			{
				if (m_Events == null && m_Data.Events != null)
				{
					m_Events = new ExternalEventDefinition[m_Data.Events.Length];
					for (int i = 0; i < m_Events.Length; i++)
						m_Events[i] = new ExternalEventDefinition(m_Manager.Model, this, m_Data.Events[i]);
				}
				return m_Events;
			}
		}

		public override IEnumerable<IModifierDefinition> Modifiers
		{
			get
			{
				if (m_Modifiers == null)
				{
					ExternalModifierData[] data = m_Data.Modifiers ?? new ExternalModifierData[0];
					m_Modifiers = new IModifierDefinition[data.Length];
					for (int i = 0; i < data.Length; i++)
						m_Modifiers[i] = new ExternalModifierDefinition(data[i]);
				}
				return m_Modifiers;
			}
		}

		/// <summary>
		/// The class's own members of the kind asked for (None and All ask for every kind), then its
		/// base class's. Static asks for the members with the "static" modifier, InstanceMember for
		/// the others; any other modifier takes both.
		/// </summary>
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			bool every = type == PEMType.None || type == PEMType.All;
			if (type == PEMType.Property || every)
				foreach (ExternalPropertyDefinition property in InternalProperties ?? new ExternalPropertyDefinition[0])
					if (Fits(property.Modifiers, modifier))
						yield return property;
			if (type == PEMType.Method || every)
				foreach (ExternalMethodDefinition method in InternalMethods ?? new ExternalMethodDefinition[0])
					if (Fits(method.Modifiers, modifier))
						yield return method;
			if (type == PEMType.Event || every)
				foreach (ExternalEventDefinition ev in InternalEvents ?? new ExternalEventDefinition[0])
					if (Fits(ev.Modifiers, modifier))
						yield return ev;

			ExternalClassDefinition baseClass = string.IsNullOrEmpty(m_Data.BaseClassName) ? null : m_Manager.GetClass(m_Data.BaseClassName);
			if (baseClass != null && baseClass != this)
				foreach (IMemberInfo member in baseClass.GetPEMsByType(type, modifier, flags))
					yield return member;
		}

		public override object TypedObject { get { return null; } }

		public override int Id { get { return TypeId; } }

		public override int AttributeId { get { return 0; } }

		/// <summary>
		/// The control type named by the "controltype" modifier of a control's class.
		/// </summary>
		public override RuntimeControlType Type
		{
			get
			{
				RuntimeControlType type;
				string name = Modifiers.GetModifierFirstValue("controltype");
				return name != null && Enum.TryParse(name, true, out type) ? type : default(RuntimeControlType);
			}
		}

		static bool Fits(IEnumerable<IModifierDefinition> modifiers, PEMModifier modifier)
		{
			if (modifier == PEMModifier.Static)
				return modifiers.HasModifier("static");
			if (modifier == PEMModifier.InstanceMember)
				return !modifiers.HasModifier("static");
			return true;
		}

		static bool IsEmpty(Array members)
		{
			return members == null || members.Length == 0;
		}
	}
}
