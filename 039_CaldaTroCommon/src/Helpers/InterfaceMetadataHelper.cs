/*
 * Writes an XML description of a callable KB object's interface to a file named after its
 * qualified name under the environment's Metadata\Interfaces folder. GenerateMetadata walks each
 * signature and pairs its parameters by position with their extended definitions. WriteParameter
 * describes native types as a property list and structured types by recursing through transaction
 * levels or SDT levels down to leaf items. If a structure reference cannot be read, or any
 * exception occurs, writing stops and the partial file is deleted.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.SemanticModel;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.SDT;
using static CaldaTro.Common.CustomTypes.RuleDefinition;

namespace CaldaTro.Common.Helpers
{
	public static class InterfaceMetadataHelper
	{
		public static void GenerateMetadata(KBModel model, Jalnora.Udm.Framework.EntityKey key)
		{
			KBObject kbObject = model.Objects.Get(key);
			string outputPath = GetOutputPath(model);
			string text = Path.Combine(outputPath, kbObject.GetSignificantQualifiedNameString() + ".xml");
			ICallableInfo callableInfo = kbObject as ICallableInfo;
			// Stays true unless a parameter fails or an exception is caught; its final value
			// decides whether the file is kept.
			bool flag = true;
			try
			{
				// CloseOutput makes disposing the XmlWriter also close the StreamWriter, so the
				// file is released before the delete check below.
				using (XmlWriter xmlWriter = XmlWriter.Create(new StreamWriter(text, false, Encoding.UTF8), new XmlWriterSettings
				{
					Encoding = Encoding.UTF8,
					Indent = true,
					CloseOutput = true
				}))
				{
					xmlWriter.WriteStartDocument();
					using (XmlCloserHelper.Write("CallableObject", xmlWriter))
					{
						xmlWriter.WriteAttributeString("guid", kbObject.Guid.ToString());
						xmlWriter.WriteAttributeString("name", kbObject.GetSignificantQualifiedNameString());
						xmlWriter.WriteAttributeString("description", kbObject.Description);
						xmlWriter.WriteAttributeString("namespace", model.GetAs<GxModel>().GetEnvironmentNamespace());
						foreach (Signature signature in callableInfo.GetSignatures())
						{
							using (XmlCloserHelper.Write("Signature", xmlWriter))
							{
								xmlWriter.WriteAttributeString("name", signature.Data.Name);
								// The environment attribute is written only for signatures limited
								// to certain environments, as text such as "Win|Web".
								if (signature.Data.Environment != ParserEnvironments.AllEnvs)
								{
									xmlWriter.WriteAttributeString("environment", InterfaceMetadataHelper.GetSignatureEnvironment(signature.Data.Environment));
								}
								// Walks parameters and their definitions in step, pairing the n-th
								// Parameter with the n-th ParameterDefinition.
								using (IEnumerator<ParameterDefinition> parameterDefinitions = signature.Data.GetParameters().GetEnumerator())
								{
									foreach (Parameter parameter in signature.Parameters)
									{
										parameterDefinitions.MoveNext();
										flag = InterfaceMetadataHelper.WriteParameter(model, parameter, parameterDefinitions.Current, xmlWriter);
										if (!flag)
										{
											break;
										}
									}
								}
							}
							// Leaves the signature loop as well, since the file will be deleted
							// anyway.
							if (!flag)
							{
								break;
							}
						}
					}
					xmlWriter.WriteEndDocument();
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				flag = false;
			}
			// Runs after the writer has been disposed, so the file is already closed when it is
			// deleted.
			if (!flag && File.Exists(text))
			{
				File.Delete(text);
			}
		}

		/// <summary>
		/// Returns false only when a non-native type has no readable structure reference. A
		/// structure of any other kind leaves an empty Parameter element and still returns true.
		/// </summary>
		private static bool WriteParameter(KBModel model, Parameter parameter, ParameterDefinition extendedParameter, XmlWriter writer)
		{
			using (XmlCloserHelper.Write("Parameter", writer))
			{
				writer.WriteAttributeString("name", parameter.Name);
				// IN is the default and is left out of the XML; any other accessor is written as
				// "inout" or "out".
				if (parameter.Accessor != ParameterAccess.PARM_IN)
				{
					writer.WriteAttributeString("accessor", InterfaceMetadataHelper.GetParameterAccessor(parameter.Accessor));
				}
				if (extendedParameter.IsCollection)
				{
					writer.WriteAttributeString("collection", "true");
				}
				// Whether a type is native is judged from the definition's type, but the written
				// properties come from parameter.Object.
				eDBType dataType = (eDBType)extendedParameter.Type.DataType;
				if (InterfaceMetadataHelper.IsNativeType(model, dataType))
				{
					using (XmlCloserHelper.Write("Field", writer))
					{
						InterfaceMetadataHelper.WriteBasicType(model, parameter.Object, writer);
					}
				}
				else
				{
					StructureTypeReference structureTypeReference = StructureTypeReference.Deserialize(extendedParameter.Type);
					if (structureTypeReference == null)
					{
						return false;
					}
					// flag and dataType are passed by reference to GetItem and are not read
					// afterwards here.
					bool flag = false;
					// A transaction is written from its root level, which gets no collection
					// attribute.
					if (structureTypeReference.Type == ObjClass.Transaction)
					{
						CaldaTro.Common.Objects.Transaction transaction = CaldaTro.Common.Objects.Transaction.Get(model, structureTypeReference.Id);
						TransactionLevel transactionLevel = (TransactionLevel)StructureInfoProvider.GetItem(transaction, structureTypeReference, ref flag, ref dataType);
						InterfaceMetadataHelper.WriteTransactionLevel(transactionLevel, writer, true);
					}
					else if (structureTypeReference.Type == ObjClass.SDT || structureTypeReference.Type == typeof(SDTLevelEntity).GUID)
					{
						SDTLevel sDTLevel = (SDTLevel)StructureInfoProvider.GetItem(model, structureTypeReference, ref flag, ref dataType);
						// A new set for each parameter tracks the SDT levels on the current path,
						// so a self-referencing type cannot recurse forever.
						InterfaceMetadataHelper.WriteSDTLevel(sDTLevel, writer, new HashSet<SDTLevel>(), true);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Type is always written. Length is written only for the types HasLength lists, Signed
		/// only when true, and Decimals only when above zero. Example: a signed numeric of length
		/// 10 with 2 decimals gives four Property elements.
		/// </summary>
		private static void WriteBasicType(KBModel model, ITypedObject typedObject, XmlWriter writer)
		{
			using (XmlCloserHelper.Write("Properties", writer))
			{
				InterfaceMetadataHelper.WriteProperty("Type", InterfaceMetadataHelper.GetNativeType(model, typedObject.Type), writer);
				if (InterfaceMetadataHelper.HasLength(typedObject.Type))
				{
					InterfaceMetadataHelper.WriteProperty("Length", typedObject.Length.ToString(), writer);
				}
				if (typedObject.Signed)
				{
					InterfaceMetadataHelper.WriteProperty("Signed", "True", writer);
				}
				if (typedObject.Decimals > 0)
				{
					InterfaceMetadataHelper.WriteProperty("Decimals", typedObject.Decimals.ToString(), writer);
				}
			}
		}

		/// <summary>
		/// Nested levels are always marked as collections. Leaf items are cast to transaction
		/// attributes and written with their attribute's description and basic type.
		/// </summary>
		private static void WriteTransactionLevel(TransactionLevel level, XmlWriter writer, bool rootLevel)
		{
			using (XmlCloserHelper.Write("Field", writer))
			{
				writer.WriteAttributeString("name", level.Name);
				writer.WriteAttributeString("description", level.Description);
				if (!rootLevel)
				{
					writer.WriteAttributeString("collection", "true");
				}
				using (XmlCloserHelper.Write("Fields", writer))
				{
					foreach (IStructureItem current in level.Items)
					{
						if (current.IsLeafItem)
						{
							using (XmlCloserHelper.Write("Field", writer))
							{
								TransactionAttribute transactionAttribute = (TransactionAttribute)current;
								writer.WriteAttributeString("name", transactionAttribute.Name);
								writer.WriteAttributeString("description", transactionAttribute.Attribute.Description);
								InterfaceMetadataHelper.WriteBasicType(transactionAttribute.Model, transactionAttribute.Attribute, writer);
							}
						}
						else
						{
							InterfaceMetadataHelper.WriteTransactionLevel((TransactionLevel)current, writer, false);
						}
					}
				}
			}
		}

		/// <summary>
		/// levels holds the levels being written on the current recursion path. If Add fails, the
		/// level is already open higher up, so it is skipped to break the cycle. Removing it at the
		/// end lets a sibling branch write the same level again. With writeHeader false, no Field
		/// or Fields wrapper is written and the items go straight into the caller's element; using
		/// on null does nothing.
		/// </summary>
		private static void WriteSDTLevel(SDTLevel level, XmlWriter writer, HashSet<SDTLevel> levels, bool writeHeader)
		{
			if (levels.Add(level))
			{
				using (writeHeader ? XmlCloserHelper.Write("Field", writer) : null)
				{
					if (writeHeader)
					{
						writer.WriteAttributeString("name", level.Name);
						writer.WriteAttributeString("description", level.Description);
						if (level.IsCollection)
						{
							writer.WriteAttributeString("collection", "true");
						}
					}
					using (writeHeader ? XmlCloserHelper.Write("Fields", writer) : null)
					{
						foreach (IStructureItem current in level.Items)
						{
							if (current.IsLeafItem)
							{
								using (XmlCloserHelper.Write("Field", writer))
								{
									SDTItem sDTItem = (SDTItem)current;
									writer.WriteAttributeString("name", sDTItem.Name);
									writer.WriteAttributeString("description", sDTItem.Description);
									if (sDTItem.IsCollection)
									{
										writer.WriteAttributeString("collection", "true");
									}
									CaldaTro.Common.CustomTypes.AttCustomType propertyValue = sDTItem.GetPropertyValue<CaldaTro.Common.CustomTypes.AttCustomType>("ATTCUSTOMTYPE");
									eDBType dataType = (eDBType)propertyValue.DataType;
									// An item of SDT type opens a Fields element and writes the
									// referenced level inside it. That level gets its own Field
									// header only if it is a collection; otherwise its items
									// appear directly in this Fields element.
									if (dataType == eDBType.GX_SDT)
									{
										StructureTypeReference structureTypeReference = StructureTypeReference.Deserialize(propertyValue);
										bool flag = false;
										SDTLevel sDTLevel = (SDTLevel)StructureInfoProvider.GetItem(sDTItem.Model, structureTypeReference, ref flag, ref dataType);
										using (XmlCloserHelper.Write("Fields", writer))
										{
											InterfaceMetadataHelper.WriteSDTLevel(sDTLevel, writer, levels, sDTLevel.IsCollection);
										}
									}
									else
									{
										InterfaceMetadataHelper.WriteBasicType(sDTItem.Model, sDTItem, writer);
									}
								}
							}
							else
							{
								InterfaceMetadataHelper.WriteSDTLevel((SDTLevel)current, writer, levels, true);
							}
						}
					}
				}
				levels.Remove(level);
			}
		}

		/// <summary>
		/// Produces a Property element holding a Name child and a Value child, each containing
		/// plain text.
		/// </summary>
		private static void WriteProperty(string name, string value, XmlWriter writer)
		{
			using (XmlCloserHelper.Write("Property", writer))
			{
				using (XmlCloserHelper.Write("Name", writer))
				{
					writer.WriteString(name);
				}
				using (XmlCloserHelper.Write("Value", writer))
				{
					writer.WriteString(value);
				}
			}
		}

		private static string GetNativeType(KBModel model, eDBType type)
		{
			return BasicDataTypeInfo.Types(model)[type].Name;
		}

		/// <summary>
		/// Requires both a standard type and an entry in the model's type table, the same table
		/// GetNativeType reads from.
		/// </summary>
		private static bool IsNativeType(KBModel model, eDBType type)
		{
			return BasicDataTypeInfo.IsStandardType(type) && BasicDataTypeInfo.Types(model).ContainsKey(type);
		}

		private static bool HasLength(eDBType type)
		{
			switch (type)
			{
			case eDBType.NUMERIC:
			case eDBType.CHARACTER:
			case eDBType.DATE:
			case eDBType.LONGVARCHAR:
			case eDBType.INT:
			case eDBType.DATETIME:
			case eDBType.VARCHAR:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException for any other value.
		/// </summary>
		public static string GetParameterAccessor(ParameterAccess accessor)
		{
			switch (accessor)
			{
			case ParameterAccess.PARM_INOUT:
				return "inout";
			case ParameterAccess.PARM_IN:
				return "in";
			case ParameterAccess.PARM_OUT:
				return "out";
			default:
				throw new ArgumentOutOfRangeException("accessor");
			}
		}

		/// <summary>
		/// Appends the name of each of the four environments whose bits are all set in environment,
		/// joined by "|"; the closure changes separator after the first match. Example: Win32 and
		/// Web set gives "Win|Web"; none of them set gives an empty string.
		/// </summary>
		private static string GetSignatureEnvironment(ParserEnvironments environment)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string separator = "";
			Action<ParserEnvironments, string> action = delegate(ParserEnvironments env, string str)
			{
				if ((environment & env) == env)
				{
					stringBuilder.Append(separator).Append(str);
					separator = "|";
				}
			};
			action(ParserEnvironments.Win32, "Win");
			action(ParserEnvironments.Web, "Web");
			action(ParserEnvironments.Text, "Text");
			action(ParserEnvironments.BC, "BC");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The path is relative to the environment's full path, and the folder is created if it
		/// does not exist.
		/// </summary>
		private static string GetOutputPath(KBModel model)
		{
			string text = Path.Combine(KBModelHelper.GetFullPath(model.GetAs<GxModel>().Environment), "Metadata\\Interfaces");
			if (!Directory.Exists(text))
			{
				Directory.CreateDirectory(text);
			}
			return text;
		}
	}
}
