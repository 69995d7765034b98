/*
 * Presents one callable method whose details come from an owning ProgramMethodWrapper and a parser
 * RuleDefinition. When the owner has Data, most members defer to it. Otherwise the parameters,
 * type and counts are built from the rule's parameter definitions. Data parameters marked
 * "tip_overwrite" are replaced by the rule's parameters. Modifiers merge the Data's modifiers with
 * ones added locally through AddModifier.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Language.Helpers;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Common.Language.Datatypes
{
	public class ParmMethodWrapper : IMethodDefinition, IMemberDefinition, IMethodInfo, IMemberInfo, IBaseInfo, IMemberInfo2
	{
		/// <summary>
		/// Parameter bounds used only when Owner.Data is null; they stay at 0 and -1 until LoadInfo
		/// fills them.
		/// </summary>
		int m_Min = 0;
		int m_Max = -1;
		public ParmMethodWrapper(ProgramMethodWrapper parent, RuleDefinition def)
			: this(parent, def, Architecture.Language.TokensIds.Invalid)
		{
		}

		readonly List<IModifierDefinition> m_Modifiers = new List<IModifierDefinition>();
		/// <summary>
		/// A command token is recorded as an "iscommand" modifier whose value is the token's enum
		/// name.
		/// </summary>
		public ParmMethodWrapper(ProgramMethodWrapper parent, RuleDefinition def, Architecture.Language.TokensIds cmdToken)
		{
			Owner = parent;
			Rule = def;

			if (Architecture.Language.TokensIdsManager.IsCommandId(cmdToken))
			{
				AddModifier("iscommand", cmdToken.ToString());
			}
		}

		internal ProgramMethodWrapper Owner { get; private set; }
		RuleDefinition Rule { get; set; }
		bool Loaded { get; set; }

		internal string OverrideName { get; set; }

		#region IMethodDefinition Members

		/// <summary>
		/// A non-empty OverrideName takes precedence over the owner's name.
		/// </summary>
		public string Name
		{
			get
			{
				if (String.IsNullOrEmpty(OverrideName))
					return Owner.Name;
				else
					return OverrideName;
			}
		}

		public string Namespace
		{ 
			get { return Owner.Namespace; } 
		}
		public string FullName
		{ get { return BaseInfo.FullName(this); } }

		public PEMType PEMType
		{
			get
			{ 
				if (Owner.Data == null)
					return PEMType.Parm; 
				else
					return Owner.Data.PEMType; 
			}
		}

		/// <summary>
		/// Resolution order: a Data type name wins; otherwise, with ReturnLastParameter, the type
		/// comes from the parameters. A direct parameter type (res) is preferred over a rule type
		/// (attType), which is only converted through the model's DataTypeProvider as a fallback.
		/// </summary>
		ITypedObjectInfo Architecture.Datatypes.IMemberInfo.Type
		{
			get
			{
				string typeName = Owner.Data != null ? Owner.Data.TypeName : null;
				KBModel model = Owner.Model;
				AttCustomType attType = null;
				ITypedObjectInfo res = null;
				if (!String.IsNullOrEmpty(typeName))
				{
					attType = DatatypesManager.GetType(model, typeName);
				}
				else if (Owner.ReturnLastParameter)
				{
					if (Owner.Data != null)
					{
						foreach (IParameterInfo param in Owner.Data.Parameters)
						{
							IMemberDefinition md = param as IMemberDefinition;
							if (md != null && md.HasModifier("tip_overwrite"))
							{
								// Only the last rule parameter's type survives this loop.
								foreach (RuleDefinition.ParameterDefinition parameterDef in Rule.GetParameters())
								{
									attType = parameterDef.Type;
								}
							}
							else
							{
								// Later non-overwrite parameters replace earlier ones, so the last
								// one's type is kept.
								res = param.Type;
							}
						}
					}
					else
					{
						foreach (RuleDefinition.ParameterDefinition parameterDef in Rule.GetParameters())
						{
							attType = parameterDef.Type;
						}
					}
				}

				if (res == null && attType != null)
				{
					res = CaldaTro.Common.Types.DataTypeProvider.GetProvider(model).GetObjectInfo(model, attType);
				}
				return res;
			}
		}

		public string TypeName
		{
			get 
			{
				ITypedObjectInfo o = (this as IMemberInfo).Type;
				if (o != null)
					return o.Name;
				else
					return null;
			}
		}

		public string Signature
		{
			get 
			{
				string additionalData = null;
				// Only a rule whose environment is not exactly all four flags gets a prefix. For
				// BussinesComponent|Web the result is "[BC][Web] <signature>". Appending to the
				// null string starts it at the first tag. An environment with no flags leaves it
				// null and adds no prefix.
				if (Rule.Environment != (Architecture.Language.Parser.ParserEnvironments.BussinesComponent
						| Architecture.Language.Parser.ParserEnvironments.Text
						| Architecture.Language.Parser.ParserEnvironments.Web
						| Architecture.Language.Parser.ParserEnvironments.WinForm
						))
				{
					if ((Rule.Environment & Architecture.Language.Parser.ParserEnvironments.BussinesComponent) != 0)
						additionalData += "[BC]";
					if ((Rule.Environment & Architecture.Language.Parser.ParserEnvironments.Text) != 0)
						additionalData += "[Text]";
					if ((Rule.Environment & Architecture.Language.Parser.ParserEnvironments.Web) != 0)
						additionalData += "[Web]";
					if ((Rule.Environment & Architecture.Language.Parser.ParserEnvironments.WinForm) != 0)
						additionalData += "[Win]";
				}

				if (additionalData != null)
					return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}",
						additionalData, TypeMethodHelper.GetMethodSignature(this));
				else
					return TypeMethodHelper.GetMethodSignature(this);
			}
		}
		/// <summary>
		/// Data's count wins when present; otherwise the value is computed once from Parameters.
		/// </summary>
		public int MinParameterCount 
		{
			get 
			{ 
				if (Owner.Data != null) return Owner.Data.MinParameterCount;
				LoadInfo();
				return m_Min;
			} 
		}
		public int MaxParameterCount
		{ 
			get 
			{
				if (Owner.Data != null) return Owner.Data.MaxParameterCount;
				LoadInfo();
				return m_Max; 
			} 
		}
		void LoadInfo()
		{
			if (!Loaded)
			{
				// Set before the calculation, so CalculateMethodParameters runs at most once per
				// instance.
				Loaded = true;
				TypeMethodHelper.CalculateMethodParameters(Parameters, ref m_Max, ref m_Min);
			}
		}
		/// <summary>
		/// Each enumeration rebuilds the list and creates new ParmParameterWrapper objects, so the
		/// wrappers are not shared between calls.
		/// </summary>
		public IEnumerable<IParameterInfo> Parameters
		{
			get 
			{
				List<IParameterInfo> list = new List<IParameterInfo>();

				if (Owner.Data != null)
				{
					foreach (IParameterInfo parm in Owner.Data.Parameters)
					{
						IMemberDefinition param = parm as IMemberDefinition;
						// One overwrite parameter expands into every rule parameter. Any
						// "ExpressionType" values are copied onto each new wrapper.
						if (param != null && param.HasModifier("tip_overwrite"))
						{
							IEnumerable<string> types = null;

							if (param.HasModifier("ExpressionType"))
								types = param.GetModifierValues("ExpressionType");

							foreach (RuleDefinition.ParameterDefinition parameterDef in Rule.GetParameters())
							{
								ParmParameterWrapper pm = new ParmParameterWrapper(Owner.Model, parameterDef);
								if (types != null)
									pm.AddModifier("ExpressionType", types);
								list.Add(pm);
							}
						}
						else
							list.Add(parm);
					}
				}
				else
				{
					foreach (RuleDefinition.ParameterDefinition parameterDef in Rule.GetParameters())
					{
						list.Add(new ParmParameterWrapper(Owner.Model, parameterDef));
					}
				}

				int i = 0;
				// The trailing parameter is hidden when it serves as the return value:
				// ReturnLastParameter, Data present and Data.Type null. For example, 3 collected
				// parameters yield 2.
				int count = list.Count - (Owner.ReturnLastParameter && Owner.Data != null && Owner.Data.Type == null ? 1:0);
				for (; i < count; ++i)
				{
					yield return list[i];
				}
			}
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Public;}
		}

		public Architecture.Language.Datatypes.External.IClassDefinition Parent
		{
			get 
			{
				IMemberDefinition v = Owner.Data as IMemberDefinition;
				if (v != null)
					return v.Parent;
				else
					return null;
			}
		}

		public Architecture.Language.Datatypes.External.IClassDefinition Datatype
		{
			get
			{
				IMemberDefinition v = Owner.Data as IMemberDefinition;
				if (v != null)
					return v.Datatype;
				else
					return null;
			}
		}

		/// <summary>
		/// Data modifiers come first, so GetModifierValue returns a Data value before a locally
		/// added one with the same name.
		/// </summary>
		public IEnumerable<IModifierDefinition> Modifiers
		{
			get
			{
				IMemberDefinition md = Owner.Data as IMemberDefinition;
				if (md != null)
				{
					foreach (IModifierDefinition mod in md.Modifiers)
						yield return mod;
				}

				foreach (IModifierDefinition mod in m_Modifiers)
					yield return mod;
			}
		}

		public bool HasModifier(string name)
		{
			return TypeHelper.HasModifier(Modifiers,name);
		}

		public string GetModifierValue(string name)
		{
			return TypeHelper.GetModifierFirstValue(Modifiers, name);
		}

		public IEnumerable<string> GetModifierValues(string name)
		{
			foreach (string val in TypeHelper.GetModifierValues(Modifiers, name))
				yield return val;
		}

		/// <summary>
		/// A name already present in either source is ignored, so the first value added wins. A
		/// null value creates the modifier with no values assigned.
		/// </summary>
		public void AddModifier(string name, string value)
		{
			if (!HasModifier(name))
			{
				Serialization.ExternalModifierData data = new Common.Language.Datatypes.Serialization.ExternalModifierData();
				data.Name = name;
				if (value != null)
					data.Values = new string[] { value };

				m_Modifiers.Add(new ExternalModifierDefinition(data));
			}
		}

		#endregion

		#region IAssociatedType Members
		/// <summary>
		/// Returns the program entity's type GUID only when that entity's name equals this method's
		/// FullName; otherwise Guid.Empty.
		/// </summary>
		public Guid AssociatedObjectType
		{
			get
			{
				if (Owner != null && Owner.Program != null && (Owner.Program as Entity).Name == this.FullName)
					return (Owner.Program as Entity).Type;
				else
					return Guid.Empty;
			}
		}
		#endregion
	}
}
