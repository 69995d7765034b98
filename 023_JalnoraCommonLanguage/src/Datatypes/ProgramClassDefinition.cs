using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// A program seen as a class: the members of the language's program class (type id 250),
	/// whose methods (call, udp ...) take the parameters of the program's parm rules, one method
	/// per signature.
	/// </summary>
	public class ProgramClassDefinition : BaseClassDefinition
	{
		/// <summary>
		/// Type id of the language's class for programs.
		/// </summary>
		internal const int ProgramClassTypeId = 250;

		readonly KBObject m_Program;
		readonly IParserData m_ValidationData;

		public ProgramClassDefinition(DatatypesManager manager, KBObject program, IParserData validationData, bool isCurrentObject)
			: base(manager)
		{
			m_Program = program;
			m_ValidationData = validationData;
			IsCurrentObject = isCurrentObject;
		}

		/// <summary>
		/// The program is the object being parsed.
		/// </summary>
		public bool IsCurrentObject { get; private set; }

		ExternalClassDefinition ProgramClass
		{
			get { return m_Manager.GetClassByTypeId(ProgramClassTypeId); }
		}

		public override string Name { get { return m_Program.Name; } }
		public override string Namespace { get { return string.Empty; } }
		public override string FullName { get { return Name; } }
		public override bool IsPublic { get { return true; } }

		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			ExternalClassDefinition programClass = ProgramClass;
			if (programClass == null)
				yield break;

			foreach (IMemberInfo member in programClass.GetPEMsByType(type, modifier, flags))
			{
				IMethodInfo method = member as IMethodInfo;
				ICallableInfo callable = m_Program as ICallableInfo;
				if (method == null || callable == null)
				{
					yield return member;
					continue;
				}

				ProgramMethodWrapper wrapper = new ProgramMethodWrapper(m_Manager.Model, m_Program, method);
				bool signed = false;
				foreach (Signature signature in callable.GetSignatures())
				{
					signed = true;
					yield return wrapper.AddDefinition(signature.Data, TokensIds.Invalid);
				}
				// A program without parm rules is called with no parameters.
				if (!signed)
					yield return wrapper.AddDefinition(new RuleDefinition(m_Program.Name), TokensIds.Invalid);
			}
		}

		public override object TypedObject { get { return m_Program; } }

		public override IEnumerable<IModifierDefinition> Modifiers
		{
			get
			{
				ExternalClassDefinition programClass = ProgramClass;
				return programClass != null ? programClass.Modifiers : new IModifierDefinition[0];
			}
		}

		public override int Id { get { return m_Program.Id; } }
		public override int AttributeId { get { return 0; } }
		public override RuntimeControlType Type { get { return RuntimeControlType.CallableObject; } }

		/// <summary>
		/// The parse the definition was asked for; null outside a parse.
		/// </summary>
		protected IParserData ValidationData { get { return m_ValidationData; } }
	}
}
