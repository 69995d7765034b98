/*
 * Static helpers the AST nodes use to find an object's variables part, compare attribute data
 * types, work out a method call's parameter and return types, and look up variables and attributes
 * by name. GetParamsTypes and TryGetType trim the node text the same way: they cut it at the first
 * "(" after the last ".", then ask the language manager's ResolveMethod and fall back to
 * GetFunction by object and part type. Only the first overload definition (index 0) is read, so
 * other overloads never affect the result.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.AST
{
	internal static class ASTNodesHelpers
	{
		internal static bool TryGetVariablesPart(KBObjectPart part, out VariablesPart variables)
		{
			return TryGetVariablesPart(part.KBObject, out variables);
		}

		/// <summary>
		/// Returns the first VariablesPart found in the object's parts; when there is none, the out
		/// value is null and the result is false.
		/// </summary>
		internal static bool TryGetVariablesPart(KBObject obj, out VariablesPart variables)
		{
			variables = null;
			foreach (KBObjectPart p in obj.Parts)
			{
				if (p is VariablesPart)
				{
					variables = p as VariablesPart;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// VARCHAR and LONGVARCHAR are both folded to CHARACTER before comparing, so VARCHAR
		/// against CHARACTER counts as compatible. Length, decimals and sign are not compared.
		/// </summary>
		internal static bool CompatibleTypes(AttCustomType t1, AttCustomType t2)
		{
			eDBType type1 = (eDBType)t1.DataType;
			eDBType type2 = (eDBType)t2.DataType;
			type1 = type1 == eDBType.VARCHAR || type1 == eDBType.LONGVARCHAR ? eDBType.CHARACTER : type1;
			type2 = type2 == eDBType.VARCHAR || type2 == eDBType.LONGVARCHAR ? eDBType.CHARACTER : type2;
			return type1 == type2;
		}

		internal static List<ElderenType> GetParamsTypes(AbstractNode node)
		{
			List<ElderenType> paramsTypes = new List<ElderenType>();
			// The parser context comes from the variables part when the node has one, otherwise
			// from the node's own part.
			var pi = new Jalnora.Architecture.Language.Parser.ParserInfo((KBObjectPart)node.VariablesPart ?? node.Part);
			var text = node.Text;
			// Example: "&x.Foo(1,2)" has its last "." at index 2 and a "(" at index 6, so text
			// becomes "&x.Foo". With no ".", the search starts at 0, and a "(" at index 0 is left
			// uncut.
			var point = text.LastIndexOf(".");
			point = point > 0 ? point : 0;
			if (text.IndexOf("(", point) > 0)
				text = text.Substring(0, text.IndexOf("(", text.IndexOf("(", point)));
			// A call named "udp" (any case) is resolved through its parent node's text, which is
			// trimmed again below.
			if (text.ToLower() == "udp")
			{
				text = node.Parent.Text;
			}
			point = text.LastIndexOf(".");
			point = point > 0 ? point : 0;
			if (text.IndexOf("(", point) > 0)
				text = text.Substring(0, text.IndexOf("(", text.IndexOf("(", point)));
			Jalnora.Architecture.Language.ILanguageManager langManager = UIServices.Language.CreateManager(node.Part.Model);
			IOverloadMethodInfo overloadFunction = langManager.ResolveMethod(node.Part.Model, pi, text);
			if (overloadFunction == null)
			{
				overloadFunction = langManager.GetFunction(node.Part.KBObject.Type, node.Part.Type, text);
			}

			if (overloadFunction != null)
			{
				IMethodInfo funcInfo = overloadFunction.GetDefinition(0);
				if (funcInfo != null)
				{
					foreach (IParameterInfo parametersType in funcInfo.Parameters)
					{
						// Null parameters and parameters without a type are skipped, so the list
						// can be shorter than the declared parameters. The collection flag is
						// carried over to each created type.
						if (parametersType != null && ((IMemberInfo)parametersType).Type != null)
						{
							ElderenType type = DataTypeProvider.CreateElderenType(new Jalnora.Common.Properties.PropertiesObject(), ((IMemberInfo)parametersType).Type);
							if (type != null && parametersType.IsCollection)
								type.IsCollection = true;

							if (type != null)
								paramsTypes.Add(type);
						}
					}
				}
			}
			return paramsTypes;
		}


		/// <summary>
		/// Resolves the type as a method first: its return type, or else the type of its last
		/// parameter. When no method matches, it resolves the text as a member instead. Any
		/// exception gives false and a null type. A method found without a first definition also
		/// gives false.
		/// </summary>
		internal static bool TryGetType(AbstractNode node, ParserInfo info, out ElderenType type)
		{
			try 
			{
				type = null;
				string text = node.Text;
				int point = text.LastIndexOf(".");
				point = point>0?point:0;
				if (text.IndexOf("(",point) > 0)
					text = text.Substring(0, text.IndexOf("(", text.IndexOf("(",point)));
				var langManager = UIServices.Language.CreateManager(node.Part.Model);
				var overloadFunction = langManager.ResolveMethod(node.Part.Model, info, text);
				if (overloadFunction == null)
				{
					overloadFunction = langManager.GetFunction(node.Part.KBObject.Type, node.Part.Type, text );
				}

				if (overloadFunction != null)
				{
					IMethodInfo funcInfo = overloadFunction.GetDefinition(0);
					if (funcInfo != null)
					{
						if (funcInfo.Type != null)
						{
							type = DataTypeProvider.CreateElderenType(new Jalnora.Common.Properties.PropertiesObject(), funcInfo.Type);
						}
						else
						{
							// The loop keeps only the last parameter, which serves as the type
							// when the method has no return type.
							IParameterInfo paramInfo = null;
							foreach (IParameterInfo p in funcInfo.Parameters)
							{
								paramInfo = p;
							}
							if (paramInfo != null && paramInfo.Type != null)
							{
								type = DataTypeProvider.CreateElderenType(new Jalnora.Common.Properties.PropertiesObject(), paramInfo.Type);
								if (paramInfo.IsCollection)
								{
									type.IsCollection = true;
								}
							}
						}
						// When the created type's Content is the int 22, it is replaced by a
						// CHARACTER collection of length 1024.
						if (type != null && type.Content is int && (int)type.Content == 22)
						{
							type = new ElderenType(new Jalnora.Common.Properties.PropertiesObject());
							type.DataType = eDBType.CHARACTER;
							type.IsCollection = true;
							type.Length = 1024;
						}
						return type != null;
					}
				}
				else
				{
					IMemberInfo memberInfo = langManager.ResolveMember(info, text);
					if (memberInfo != null && memberInfo.Type != null)
					{
						StructuredTypeInfo structInfo = memberInfo.Type as StructuredTypeInfo;
						// Members that are SDT items build their type from the item: nested GX_SDT
						// items use the entity's custom type, and other items copy type, length,
						// decimals, sign and collection flag.
						if (structInfo != null && structInfo.Item is SDTItem)
						{
							SDTItem itm = ((SDTItem)structInfo.Item);
							if (itm.Type == eDBType.GX_SDT)
							{
								SDTItemEntity entity = (SDTItemEntity)itm.Content;
								type = ElderenType.Create(new Jalnora.Common.Properties.PropertiesObject(), entity.CustomType);
								type.IsCollection = itm.IsCollection;
							}
							else
							{
								type = new ElderenType(new Jalnora.Common.Properties.PropertiesObject());
								type.DataType = itm.Type;
								type.Length = itm.Length;
								type.Decimals = itm.Decimals;
								type.Signed = itm.Signed;
								type.IsCollection = itm.IsCollection;
							}
						}
						else
						{
							type = DataTypeProvider.CreateElderenType(new Jalnora.Common.Properties.PropertiesObject(), memberInfo.Type);
						}
						return type != null;
					}
				}
			}
			catch
			{
				type = null;
			}

			return false;
		}


		/// <summary>
		/// Fails without a variable when the object has no variables part or no variable with that
		/// name.
		/// </summary>
		internal static bool TryGetVariable(KBObject obj, string varName, out Variable variable)
		{
			variable = null;
			VariablesPart variables;
			if (!TryGetVariablesPart(obj, out variables))
			{
				return false;
			}

			variable = variables.GetVariable(varName, false);
			return variable != null;
		}

		/// <summary>
		/// Looks for a model-wide attribute first. For a Transaction it then falls back to the
		/// attribute in its structure with that name.
		/// </summary>
		internal static bool TryGetAttribute(KBObject obj, string attName, out Attribute attribute)
		{
			attribute = Attribute.Get(obj.Model, attName);
			if (attribute != null)
				return true;

			if (obj is Transaction)
			{
				TransactionAttribute a = ((Transaction)obj).Structure.GetAttribute(attName);
				if (a != null && a.Attribute != null)
				{
					attribute = a.Attribute;
					return true;
				}
			}
			return false;
		}
	}
}
