using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// One way of calling a program (call, udp ...): the language's definition of that method,
	/// shared by every parm rule signature of the program. Each signature becomes a
	/// ParmMethodWrapper through AddDefinition.
	/// </summary>
	public class ProgramMethodWrapper
	{
		readonly string m_Name;
		readonly string m_Namespace;

		public ProgramMethodWrapper(KBModel model, string name, string nameSpace)
		{
			Model = model;
			m_Name = name;
			m_Namespace = nameSpace;
		}

		public ProgramMethodWrapper(KBModel model, KBObject program, IMethodInfo data)
			: this(model, data.Name, data.Namespace)
		{
			Program = program;
			Data = data;
		}

		public string Name { get { return m_Name; } }
		public string Namespace { get { return m_Namespace; } }
		public KBModel Model { get; private set; }

		/// <summary>
		/// The program called; null for a member that is no KB object.
		/// </summary>
		public KBObject Program { get; private set; }

		/// <summary>
		/// The language's definition of the method; null when the signature alone defines it.
		/// </summary>
		public IMethodInfo Data { get; private set; }

		/// <summary>
		/// A udp returns the value of the program's last parameter.
		/// </summary>
		public bool ReturnLastParameter
		{
			get { return string.Compare(Name, "udp", true) == 0; }
		}

		/// <summary>
		/// The method as called with one parm rule signature.
		/// </summary>
		public ParmMethodWrapper AddDefinition(RuleDefinition definition, TokensIds cmdToken)
		{
			return new ParmMethodWrapper(this, definition, cmdToken);
		}
	}
}
