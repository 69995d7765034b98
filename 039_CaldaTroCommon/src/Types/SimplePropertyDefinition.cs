using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// A property known only by its name (a value of an enumerated domain, a runtime property of
	/// a control); it has no type of its own.
	/// </summary>
	public class SimplePropertyDefinition : IPropertyInfo
	{
		readonly string m_Name;

		public SimplePropertyDefinition(string name)
		{
			m_Name = name;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Namespace
		{
			get { return null; }
		}

		public string FullName
		{
			get { return BaseInfo.FullName(this); }
		}

		public PEMType PEMType
		{
			get { return PEMType.Property; }
		}

		public ITypedObjectInfo Type
		{
			get { return null; }
		}

		public string TypeName { get; set; }

		public string Signature
		{
			get { return m_Name; }
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Default; }
		}
	}
}
