using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using CaldaTro.Common;

namespace Jalnora.Aldanix.BL.KBConversion
{
	class MethodsReplacer : TextReplacer
	{
		/// <summary>
		/// Leading spaces are captured so generated extra lines keep the same indentation.
		/// </summary>
		static Regex s_Regex = new Regex(@"(?<spaces>( |\t)*)&(?<var>(\w+))\.(?<method>(\w+))\s*\(", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex
		{
			get { return s_Regex; }
		}

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			replacement = null;
			bool resultMatchFound = false;
		
			string varName = match.Groups["var"].ToString();
			
			Variable var = this.VarsHelper.VariablesPart.GetVariable(varName);
			
			string methodName = match.Groups["method"].ToString();

			if (var != null && IsWorkflow90Variable(this.WapiInfo, var))
			{
				// Attribute Collections are ignored by this method replacer, since they are replaced in the collections
				// assignment and length property replacers, and don't have methods.
				
				int typeId = GetVariableTypeId(var);
				
				if (typeId != 59)
				{
					// Find calls on collection variables (type id 57) are left as written.
					if (typeId != (int)WorkflowTypeId.Collection || !methodName.ToLower().StartsWith("find")) // collection var
					{
						Gx90WapiDataType dataType = this.WapiInfo.DataTypes[GetVariableTypeId(var)];
						
						// Method lookup uses the name as written before any rename.
						if (dataType.Methods.ContainsKey(methodName))
						{
							Gx90WapiMethod method = dataType.Methods[methodName];

							// For variables based on domains, the 'value' method is called as GetValue.
							if (typeId == 58)
							{
								if (methodName.ToLower() == "value")
									methodName = "GetValue";
							}
							
							IList<string> mthParameters;
							
							// Moves position past the closing parenthesis, so the whole call is
							// replaced.
							ParseMethodParameters(match.Index + match.Length, out mthParameters, out position);

							StringBuilder sb = new StringBuilder();

							// Append all the preceeding spaces to the result
							sb.Append(match.Groups["spaces"].ToString());

							int parameterCount;

							// With 9.0 we need to put any returned values in a parameter
							if (method.ReturnType != null)
							{
								// When the method returns a value, its last argument (or the one
								// before it if an error is also returned) becomes the assignment
								// target. E.g. with a value and an error, &w.M(&a, &r, &e) becomes
								// &r = &w.M(&a) and then &e = &w.Error.
								parameterCount = mthParameters.Count - 1;

								// Too few arguments make this index negative and the lookup
								// throws.
								if (method.ReturnsError)
									parameterCount--;

								// Place the return code in the last parameter (in case the method returns an error, it will appear at the last parameter)
								sb.Append(mthParameters[parameterCount] + " = &" + varName + "." + methodName + "(");

								for (int index = 0; index < parameterCount; index++)
								{
									sb.Append(mthParameters[index]);

									if (index < parameterCount - 1)
										sb.Append(", ");
								}

								sb.Append(")");
							}
							else
							{
								sb.Append("&" + varName + "." + methodName + "(");

								parameterCount = mthParameters.Count;

								if (method.ReturnsError)
									parameterCount--;

								for (int index = 0; index < parameterCount; index++)
								{
									sb.Append(mthParameters[index]);

									if (index < parameterCount - 1)
										sb.Append(", ");
								}

								sb.Append(")");
							}

							// Any errors that may have occured when invoking the method are placed in the last parameter (except for
							// lists, values and setError methods, which won't return any errors at all).
							if (method.ReturnsError)
							{
								sb.AppendLine();
								sb.Append(match.Groups["spaces"].ToString());
								sb.Append(mthParameters[mthParameters.Count - 1] + " = &" + varName + ".Error");
							}

							replacement = sb.ToString();
							resultMatchFound = true;
						}
					}
				}
			}

			return resultMatchFound;
		}
	}
}
