/*
 * Checks the arguments of a function call against the method's parameter descriptions in two
 * passes. ValidateParameters first validates each argument expression itself, passing the expected
 * expression type when the matching parameter supplies one. It then runs the private
 * ValidateParametersType, which checks each argument's type and value range and finally the
 * argument count against MinParameterCount and MaxParameterCount. Both passes clear
 * IgnoreUnknownUserObject from data.Flags while they work and restore the saved flags afterwards.
 * Errors go through OutputHelper and are folded into the returned result.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Datatypes;
using Jalnora.Common.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Validators
{
	class FunctionParametersValidator
	{
		public static bool ValidateParameters(string functionName, int functionRow, int functionChar, IParserObjectBase parameters, IMethodInfo functionInfo, IParserData data)
		{
			bool valid = true;
			// When IgnoreUnknownUserObject is set, counting starts at 1 instead of 0 below, so
			// each argument is matched one parameter slot later: the first argument gets parameter
			// index 1.
			bool ignoreUnknownUserObject = (data.Flags & ParserDataFlags.IgnoreUnknownUserObject) != 0;
			// ValidatingRule is removed while the arguments are validated and re-added with value
			// true at the end; its original value is not kept.
			bool popValidatingRuleContext = data.Context.ContainsKey("ValidatingRule");
			if (popValidatingRuleContext)
				data.Context.Remove("ValidatingRule");
			List<IParameterInfo> methodInfoParameters = null;
			IParserObjectBaseCollection paramCollection = null;
			ParserDataFlags flags = data.Flags;
			if (ignoreUnknownUserObject)
				data.Flags &= ~ParserDataFlags.IgnoreUnknownUserObject;
			// With no method information there is nothing to match against, so the arguments are
			// validated as one object and the type pass at the end is skipped.
			if (functionInfo == null)
			{
				if (parameters != null)
					valid = parameters.Validate(data);
			}
			else
			{
				// Arguments are normalized to a collection: a collection is used as is, a list
				// object contributes its Items, and any other single object (or a list with null
				// Items) is wrapped in a new one-element collection.
				paramCollection = parameters as IParserObjectBaseCollection;
				if (paramCollection == null && parameters != null)
				{
					if (parameters is IParserListObject)
					{
						paramCollection = ((IParserListObject)parameters).Items;
					}
					if (paramCollection == null)
					{
						paramCollection = new BLObjectBaseCollection();
						paramCollection.Add(parameters);
					}
				}

				methodInfoParameters = new List<IParameterInfo>();
				if (functionInfo.Parameters != null)
				{
					foreach (IParameterInfo parameterInfo in functionInfo.Parameters)
					{
						methodInfoParameters.Add(parameterInfo);
					}
				}

				ExpressionType paramType;

				int itemCount = ignoreUnknownUserObject ? 1 : 0;
				int expectedParamCount = methodInfoParameters.Count;
				IParameterInfo parameterInfo2 = null;
				if (paramCollection != null)
				{
					foreach (IParserObjectBase paramValue in paramCollection)
					{
						itemCount++;
						// Past the declared parameters, a function with unlimited arguments
						// (MaxParameterCount -1) keeps reusing the last matched parameter
						// description. For a limited function parameterInfo2 is reset to null
						// before the type lookup.
						if (itemCount > expectedParamCount)
						{
							if (functionInfo.MaxParameterCount == -1)
							{
								// Unlimited parameters
							}
							else
							{
								// Too many parameters
								parameterInfo2 = null;
							}
						}
						else
						{
							// Read expected parameter
							parameterInfo2 = methodInfoParameters[itemCount - 1];
						}

						// A parameter with a typed value supplies its expected type directly.
						// Otherwise DatatypesManager derives one, and None means the argument is
						// validated without a type.
						paramType = ExpressionType.None;
						if (parameterInfo2 is IGxTypedObjectInfo)
						{
							paramType = (ExpressionType)((IGxTypedObjectInfo)parameterInfo2).Value;
							valid = paramValue.Validate(data, paramType) && valid;
						}
						else
						{
							paramType = DatatypesManager.GetExpressionType(parameterInfo2 as IParameterDefinition, ExpressionType.None);
							if (paramType == ExpressionType.None)
							{
								valid = paramValue.Validate(data) && valid;
							}
							else
							{
								valid = paramValue.Validate(data, paramType) && valid;
							}
						}
					}
				}
			}
			// The flags are restored before the type pass, which saves and clears them again on
			// its own.
			data.Flags = flags;
			if (popValidatingRuleContext)
				data.Context.Add("ValidatingRule", true);

			if (functionInfo != null)
				valid = ValidateParametersType(functionName, functionRow, functionChar, 
					paramCollection, functionInfo, methodInfoParameters, data) && valid;
			if (methodInfoParameters!=null)
				methodInfoParameters.Clear();
			return valid;
		}

		/// <summary>
		/// Entry point for the type pass alone: it returns true when there is no method info and
		/// wraps a single non-collection argument into a collection. Unlike ValidateParameters, it
		/// does not unpack list objects.
		/// </summary>
		public static bool ValidateParametersType(string functionName, int functionRow, int functionChar, IParserObjectBase parameters, IMethodInfo functionInfo, IParserData data)
		{
			if (functionInfo == null)
				return true;

			bool valid = true;
			IParserObjectBaseCollection paramCollection = parameters as IParserObjectBaseCollection;

			if (paramCollection == null && parameters != null)
			{
				paramCollection = new BLObjectBaseCollection();
				paramCollection.Add(parameters);
			}

			List<IParameterInfo> methodInfoParameters = new List<IParameterInfo>();
			if (functionInfo.Parameters != null)
			{
				foreach (IParameterInfo parameterInfo in functionInfo.Parameters)
				{
					methodInfoParameters.Add(parameterInfo);
				}
			}
			valid = ValidateParametersType(functionName, functionRow, functionChar,
					paramCollection, functionInfo, methodInfoParameters, data);

			methodInfoParameters.Clear();
			return valid;
		}

		static bool ValidateParametersType(string functionName, int functionRow, int functionChar, IParserObjectBaseCollection paramCollection, IMethodInfo functionInfo, List<IParameterInfo> functionInfoParams, IParserData data)
		{
			bool valid = true;
			ParserDataFlags flags = data.Flags;
			bool ignoreUnknownUserObject = (data.Flags & ParserDataFlags.IgnoreUnknownUserObject) != 0;
			if (ignoreUnknownUserObject)
				data.Flags &= ~ParserDataFlags.IgnoreUnknownUserObject;

			// While a rule is being validated, SubmitValidation is also cleared for this pass; the
			// flags saved above are restored at the end.
			if (data.Context.ContainsKey("ValidatingRule"))
			{
				data.Flags &= ~ParserDataFlags.SubmitValidation;
			}
			// When the loop finishes, itemCount holds the number of counted arguments, plus one
			// when IgnoreUnknownUserObject was set.
			int itemCount = ignoreUnknownUserObject ? 1 : 0; // To check min and max params count
			int methodInfoParamsCount = functionInfoParams.Count;

			IParameterInfo parameterInfo = null;
			if (paramCollection != null)
			{
				int paramIndex = 0;
				foreach (IParserObjectBase paramValue in paramCollection)
				{
					itemCount++;
					// With a limited maximum, the loop stops at the first surplus argument,
					// leaving itemCount one past the declared count for the max check. Example:
					// two declared parameters, max 2, three arguments; the third raises itemCount
					// to 3, the loop breaks, and 3 > 2 yields SRC0301.
					if (itemCount > methodInfoParamsCount)
					{
						if (functionInfo.MaxParameterCount == -1)
						{
							// Unlimited parameters
						}
						else
						{
							// Too many parameters
							break;
						}
					}
					else
					{
						paramIndex = itemCount - 1;
						parameterInfo = functionInfoParams[paramIndex];
					}

					// List items are unwrapped to their Content; a null Content counts as an
					// omitted argument.
					IParserObjectBase paramValue2 = paramValue;

					if (paramValue is IParserListItem)
						paramValue2 = ((IParserListItem)paramValue).Content;

					// An omitted argument is examined only when it is a required leading one (not
					// optional and within MinParameterCount) or the last one; other omitted
					// arguments are skipped silently.
					if (paramValue2 != null || (functionInfoParams[paramIndex].IsOptional == false && itemCount <= functionInfo.MinParameterCount)
						|| itemCount >= paramCollection.Count)
					{
						// An omitted argument gets SRC0209 when it is required, otherwise SRC0274
						// when it is the last one; either way its type checks are skipped.
						if (paramValue2 == null)
						{
							if (functionInfoParams[paramIndex].IsOptional == false &&
									itemCount <= functionInfo.MinParameterCount)
							{
								valid = OutputHelper.WriteErrorOrWarning(data, paramValue.Row, paramValue.CharPosition,
									Jalnora.Common.Language.Resources.Messages.FormatSRC0209_FirstArgumentMustBeSpecified(functionInfo.Name, itemCount)) && valid;
							}
							else if (itemCount >= paramCollection.Count)
							{
								valid = OutputHelper.WriteErrorOrWarning(data, paramValue.Row, paramValue.CharPosition, 
									Jalnora.Common.Language.Resources.Messages.SRC0274_ExpectingLastArgument) && valid;
							}
							continue;
						}

						// The expected type comes from the parameter's typed value or, failing
						// that, from DatatypesManager; with neither, the argument is not
						// type-checked.
						IGxTypedObjectInfo gxTypeParameterInfo = parameterInfo as IGxTypedObjectInfo;
						ParserTypeInfo expectedParameterTypeInfo = null;

						if (gxTypeParameterInfo != null)
						{
							expectedParameterTypeInfo = new ParserTypeInfo((ExpressionType)gxTypeParameterInfo.Value);
						}
						else
						{
							ExpressionType paramType = DatatypesManager.GetExpressionType(parameterInfo as IParameterDefinition, ExpressionType.None);
							if (paramType != ExpressionType.None)
								expectedParameterTypeInfo = new ParserTypeInfo(paramType);
						}

						if (expectedParameterTypeInfo != null)
						{
							// Compare expression with Parser Paramater Info -> Apply Expression.TypeInfo to set the checking
							bool paramOk = true;
							// A type mismatch becomes only an SRC0207 warning when String is among
							// the expected types, the argument and its attribute-name target carry
							// the Code values tested below, and the attribute Id is positive. Any
							// other mismatch is reported as SRC0201.
							if (!paramValue.ValidateType(expectedParameterTypeInfo))
							{
								if ((((((expectedParameterTypeInfo.ExpectedType & ExpressionType.String) != 0) &&
									((long)paramValue.Code == 4096)) &&
									((((IParserObjectPEM)paramValue).Target is IParserAttributeName) &&
									((long)((IParserObjectPEM)paramValue).Target.Code == 65536))) &&
									(((IParserAttributeName)((IParserObjectPEM)paramValue).Target).Id > 0)))
								{
									data.WriteWarning(paramValue.Row, paramValue.CharPosition, Jalnora.Common.Language.Resources.Messages.FormatSRC0207_InvalidFunctionArgument(
										NameHelper.GetExpressionText(paramValue), functionName));
								}
								else
									paramOk = false;
							}

							if (!paramOk)
							{
								valid = OutputHelper.WriteErrorOrWarning(data, paramValue.Row, paramValue.CharPosition,
									Jalnora.Common.Language.Resources.Messages.FormatSRC0201_InvalidArgumentType(functionName, itemCount)) && valid;
							}
							else
							{
								// Only arguments whose type passed are checked against the range
								// the typed parameter gives for the unwrapped argument's Code.
								if (gxTypeParameterInfo != null)
								{
									string message = null;
									if (!ValueRangeValidator.Validate(gxTypeParameterInfo.GetRangeForValue((int)paramValue2.Code), paramValue2 as IValueRangeValue, out message))
									{
										valid = OutputHelper.WriteErrorOrWarning(data, paramValue2.Row, paramValue2.CharPosition,
											message) && valid;
									}
								}
							}
						}
					}
				}
			}
			// Check min and max params count
			if (itemCount < functionInfo.MinParameterCount)
			{
				// Being one argument short is tolerated for a function without a return type when
				// the context flag is true. Example: MinParameterCount 3, Type null, two
				// arguments, flag true, so no SRC0299 is written.
				if (!(itemCount == (functionInfo.MinParameterCount - 1) && functionInfo.Type == null &&
						SupportReturnLastParameter((Dictionary<string, object>)data.Context)))
				{
					valid = OutputHelper.WriteErrorOrWarning(data, functionRow, functionChar, 
						Jalnora.Common.Language.Resources.Messages.FormatSRC0299_InvalidArgumentMinCount(functionName, functionInfo.MinParameterCount)) && valid;
				}
			}
			else if (functionInfo.MaxParameterCount != -1)
			{
				if (itemCount > functionInfo.MaxParameterCount)
				{
					valid = OutputHelper.WriteErrorOrWarning(data, functionRow, functionChar, 
						Jalnora.Common.Language.Resources.Messages.FormatSRC0301_InvalidArgumentCount(functionName, functionInfo.MaxParameterCount)) && valid;
				}
				else if (itemCount == functionInfo.MaxParameterCount && functionInfo.Type == null)
				{
					SupportReturnLastParameter((Dictionary<string, object>)data.Context);
				}
			}

			data.Flags = flags;
			return valid;
		}

		/// <summary>
		/// True only when the key is present and its value is the boolean true.
		/// </summary>
		static private bool SupportReturnLastParameter(Dictionary<string, object> context)
		{
			return context.ContainsKey("Context_Function_Validation_Returns_Last_Parameter") && (bool)context["Context_Function_Validation_Returns_Last_Parameter"];
		}
	}
}
