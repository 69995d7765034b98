using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// An object named as a member (a program, an external object or an SDT inside a module, or
	/// a program referenced rather than called). Its type is the object seen as a class.
	/// </summary>
	public class ProgramPropertyWrapper : IPropertyInfo, IMemberInfo2
	{
		readonly IParserData m_ValidationData;

		public ProgramPropertyWrapper(IParserData validationData, KBObject obj)
		{
			m_ValidationData = validationData;
			Current = obj;
		}

		/// <summary>
		/// The object referenced.
		/// </summary>
		public KBObject Current { get; private set; }

		public string Name { get { return Current.Name; } }
		public string Namespace { get { return string.Empty; } }
		public string FullName { get { return Name; } }

		public PEMType PEMType { get { return PEMType.Property; } }

		public ITypedObjectInfo Type
		{
			get
			{
				DatatypesManager manager = DatatypesManager.GetManager(Current.Model);
				if (Current is ExternalObject || Current.Type == CaldaTro.Common.ObjClass.SDT)
					return new ModulableObjectClassDefinition(manager, Current, m_ValidationData);
				return new ProgramClassDefinition(manager, Current, m_ValidationData, false);
			}
		}

		public string TypeName { get { return Name; } }
		public string Signature { get { return Name; } }
		public MemberStatus Status { get { return MemberStatus.Active; } }
	}
}
