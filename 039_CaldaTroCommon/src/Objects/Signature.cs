/*
 * Builds a lazily cached list of typed parameters from a rule definition attached to a knowledge
 * base object, and reports which object keys those parameters refer to. On first access to the
 * count or the enumeration, each parameter definition is resolved to one of three things: a
 * variable of the parent, a model object found by key, or a domain. The parent supplies the model
 * and parts used for that resolution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;
using CaldaTro.Common.CustomTypes;
using static CaldaTro.Common.CustomTypes.RuleDefinition;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects
{
	public class Signature
	{
		public Signature(KBObject obj, RuleDefinition definition)
		{
			Parent = obj;
			Data = definition;
		}

		private KBObject Parent
		{
			get;
			set;
		}

		public int ParametersCount
		{
			get
			{
				return ParametersList.Count;
			}
		}

		/// <summary>
		/// Null until first read. It is only ever assigned in ParametersList, so the list is never
		/// rebuilt and later changes to Data or to the parent's variables are not reflected.
		/// </summary>
		private List<Parameter> m_Parameters;
		private List<Parameter> ParametersList
		{
			get
			{
				if (m_Parameters == null)
				{
					m_Parameters = new List<Parameter>();
					ITypedObject parameterTyped;
					// Precedence: a var parameter is looked up by name among the parent's
					// variables, otherwise an object key wins over a domain. A definition matching
					// none of these keeps a null type.
					foreach (ParameterDefinition parameterDefinition in Data.GetParameters())
					{
						parameterTyped = null;
						if (parameterDefinition.IsVar)
						{
							parameterTyped = GetVariable(parameterDefinition.Name);
						}
						else if (parameterDefinition.ObjectKey != null)
						{
							parameterTyped = Parent.Model.Objects.Get(parameterDefinition.ObjectKey) as ITypedObject;
						}
						else if (parameterDefinition.BasedOnDomain != 0)
						{
							parameterTyped = CaldaTro.Common.Objects.Domain.Get(Parent.Model, parameterDefinition.BasedOnDomain);
						}
						// Unresolved parameters still get an entry with a null type, so
						// ParametersCount equals the number of definitions. The flag is true only
						// when the resolved object is an Attribute.
						m_Parameters.Add(new Parameter(parameterDefinition.Name, parameterTyped, parameterTyped != null && parameterTyped is CaldaTro.Common.Objects.Attribute, parameterDefinition.AccessType));
					}
				}
				return m_Parameters;
			}
		}

		public IEnumerable<Parameter> Parameters
		{
			get
			{
				return ParametersList;
			}
		}


		public RuleDefinition Data
		{
			get;
			private set;
		}

		/// <summary>
		/// Search the given variable name within the defined variables.
		/// </summary>
		/// <param name="name">Variable name to search for.</param>
		/// <returns>Tha iVariable if found, otherwise null</returns>
		protected virtual Variable GetVariable(string name)
		{
			// When the parent has no variables part this returns null, so a var parameter ends up
			// with a null type.
			VariablesPart variables = Parent.Parts.Get<VariablesPart>();
			if (variables != null)
				return variables.GetVariable(name);
			return null;
		}

		public IEnumerable<EntityKey> GetDependencies()
		{
			// Reads the definition directly instead of the cached list, and skips parameters with
			// no key or with a key whose Id is 0.
			return from parameter in Data.GetParameters() where (parameter.ObjectKey != null && parameter.ObjectKey.Id != 0) select parameter.ObjectKey;
		}
	}
}
