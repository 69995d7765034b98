/*
 * Converts a data selector structure part to and from UTF-8 XML bytes under a DPStructure root
 * that holds the variables XML, a Parameters element and one root Level. ToByteArray writes
 * parameters and then the root level's attributes, conditions and orders. Each item refers to a
 * model attribute or a structure variable by id, and expression text passes through
 * SourceHelper.ToStorage into CDATA. FromByteArray loads the variables before anything else,
 * because parameters and ordered variables are looked up by id in structure.Variables. It then
 * clears and rebuilds the parameters and root items, throwing GxException on missing ids, unknown
 * ids or unexpected element names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Parts
{
	internal class DPStructureConverter
	{
		/// <summary>
		/// Written on every Condition element. On reading, the CDATA body is parsed only when
		/// Version equals this value; any other or missing Version falls back to a Source
		/// attribute.
		/// </summary>
		private const int CurrCondVersion = 1;
		/// <summary>
		/// The same encoder turns the writer's text into bytes and turns the bytes back into text
		/// for LoadXml, so the two directions stay symmetric.
		/// </summary>
		private static readonly Encoding m_Encoding = new UTF8Encoding();

		public static void ToByteArray(DataSelectorStructurePart structure, out byte[] data)
		{
			using (StringWriter sw = new StringWriter())
			{
				using (XmlTextWriter xtw = new XmlTextWriter(sw))
				{
					xtw.WriteStartDocument();
					xtw.WriteStartElement("DPStructure");
					
					// The variables XML comes back as a string, so it is parsed into a throwaway
					// document and its first node is copied into the writer. FromByteArray later
					// finds it again by the path DPStructure/Variables.
					string varXml = VariableTransformation.ToXml(structure.Variables);
					XmlDocument xmldocument = new XmlDocument();
					xmldocument.LoadXml(varXml);
					xtw.WriteNode(xmldocument.FirstChild.CreateNavigator(), false);

					SerializeParameters(structure.Parameters, xtw);
					SerializeLevel(structure.Root, xtw);
					xtw.WriteEndElement();
					xtw.WriteEndDocument();
				}

				// Read only after the inner using has disposed the XmlTextWriter, so every element
				// is flushed and closed in the string.
				data = m_Encoding.GetBytes(sw.ToString());
			}
		}

		private static void SerializeParameters(IEnumerable<DataSelectorParameter> parameters, XmlWriter xtw)
		{
			xtw.WriteStartElement("Parameters");
			foreach (DataSelectorParameter parameter in parameters)
			{
				SerializeParameter(parameter, xtw);
			}
			xtw.WriteEndElement();
		}

		/// <summary>
		/// Chooses by the declared ContentType rather than by the runtime type of Content. A
		/// parameter whose ContentType is neither Attribute nor Variable writes nothing and is
		/// absent from the output.
		/// </summary>
		private static void SerializeParameter(DataSelectorParameter parameter, XmlWriter xtw)
		{
			Type contentType = parameter.ContentType;
			
			if (contentType == typeof(CaldaTro.Common.Objects.Attribute))
				SerializeAttribute(parameter.Content as CaldaTro.Common.Objects.Attribute, xtw);
			else if (contentType == typeof(Variable))
				SerializeVariable(parameter.Content as Variable, xtw);
		}

		/// <summary>
		/// The root level has no parent and gets no Name or Description. Items that are not
		/// conditions, orders or attributes are skipped. Items are written in list order, although
		/// the reader moves orders to the end.
		/// </summary>
		private static void SerializeLevel(DataSelectorLevel level, XmlWriter xtw)
		{
			xtw.WriteStartElement("Level");
			if (level.Parent != null)
			{
				xtw.WriteAttributeString("Name", level.Name);
				xtw.WriteAttributeString("Description", level.Description);
			}

			foreach (IStructureItem item in level.Items)
			{
				if (item is DataSelectorCondition)
					SerializeCondition(item as DataSelectorCondition, xtw);
				else if (item is DataSelectorOrderItem)
					SerializeOrder(item as DataSelectorOrderItem, xtw);
				else if (item is DataSelectorAttribute)
					SerializeAttribute(item as DataSelectorAttribute, xtw);
			}
			xtw.WriteEndElement();
		}

		private static void SerializeCondition(DataSelectorCondition condition, XmlWriter xtw)
		{
			xtw.WriteStartElement("Condition");
			// The reader does not read this Name; it names the rebuilt condition after its source
			// text instead.
			xtw.WriteAttributeString("Name", condition.Name);
			xtw.WriteAttributeString("Version", CurrCondVersion.ToString());
			ParserInfo pi = new ParserInfo(condition.Structure.KBObject, ParserType.Expression);
			// The condition source is turned into a string by its type converter and then into
			// storage form, using an expression parser bound to the structure's KB object. It goes
			// into CDATA so the reader can take it back from InnerText.
			xtw.WriteCData(SourceHelper.ToStorage(new DataSelectorConditionSourceTypeConverter().ConvertTo(condition.Source, typeof(string)) as string, pi));
			xtw.WriteEndElement();
		}

		private static void SerializeOrder(DataSelectorOrderItem order, XmlWriter xtw)
		{
			xtw.WriteStartElement("Order");
			foreach (DataSelectorOrderedItem orderItem in order.Order.OrderedItems)
			{
				SerializeOrderedItem(orderItem, xtw);
			}

			// An empty or null condition writes no OrderCondition element. The reader then leaves
			// the source null and tries a ConditionalSource attribute instead.
			if (!string.IsNullOrEmpty(order.Order.ConditionSource))
			{
				ParserInfo pi = new ParserInfo(order.Structure.KBObject, ParserType.Expression);
				xtw.WriteStartElement("OrderCondition");
				xtw.WriteCData(SourceHelper.ToStorage(order.Order.ConditionSource, pi));
				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();
		}

		private static void SerializeOrderedItem(DataSelectorOrderedItem orderItem, XmlWriter xtw)
		{
			xtw.WriteStartElement("OrderedItem");
			// The order direction is stored as the enum's integer value and cast back to
			// eDataSelectorOrderType on reading.
			xtw.WriteAttributeString("Type", ((int)orderItem.Type).ToString());
			CaldaTro.Common.Objects.Attribute attribute = orderItem.OrderedItem as CaldaTro.Common.Objects.Attribute;
			if (attribute != null)
			{
				xtw.WriteAttributeString("OrderedItemType", "Attribute");
				xtw.WriteAttributeString("OrderedItemId", attribute.Id.ToString());
			}
			else
			{
				Variable variable = orderItem.OrderedItem as Variable;
				xtw.WriteAttributeString("OrderedItemType", "Variable");
				xtw.WriteAttributeString("OrderedItemId", variable.Id.ToString());
			}
			xtw.WriteEndElement();
		}

		/// <summary>
		/// Level attributes are unwrapped to their model attribute, so they produce the same
		/// Attribute element as attribute parameters. Only the parent element (Parameters or Level)
		/// tells them apart.
		/// </summary>
		private static void SerializeAttribute(DataSelectorAttribute attribute, XmlWriter xtw)
		{
			SerializeAttribute(attribute.Attribute, xtw);
		}

		private static void SerializeAttribute(Entity attribute, XmlWriter xtw)
		{
			xtw.WriteStartElement("Attribute");
			xtw.WriteAttributeString("Id", attribute.Id.ToString());
			xtw.WriteEndElement();
		}

		private static void SerializeVariable(Variable variable, XmlWriter xtw)
		{
			xtw.WriteStartElement("Variable");
			xtw.WriteAttributeString("Id", variable.Id.ToString());
			xtw.WriteEndElement();
		}
		
		/// <summary>
		/// Null or empty data leaves the structure untouched. Variables are restored first: the
		/// DPStructure/Variables subtree is copied into a standalone document string for
		/// VariableTransformation. A missing VariablesPart is created first so there is a target to
		/// fill.
		/// </summary>
		public static void FromByteArray(DataSelectorStructurePart structure, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(m_Encoding.GetString(data));

				if(structure.Variables == null)
					structure.Variables = new VariablesPart(structure.KBObject);

				using (StringWriter sw = new StringWriter())
				{
					using (XmlTextWriter xtw = new XmlTextWriter(sw))
					{
						xtw.WriteStartDocument();
						xtw.WriteNode(doc.SelectSingleNode("DPStructure/Variables").CreateNavigator(), false);
						xtw.WriteEndDocument();
					}
					VariableTransformation.Deserialize(sw.ToString(), structure.Variables);
				};


				// Clearing makes a load replace the current contents instead of appending to them.
				// If a later step throws, the lists keep only what was added before the exception.
				structure.Parameters.Clear();
				structure.Root.Items.Clear();

				DeserializeParameters(structure, doc.SelectSingleNode("DPStructure/Parameters"));
				DeserializeLevel(structure.Root, doc.SelectSingleNode("DPStructure/Level"));
			}
		}

		private static void DeserializeParameters(DataSelectorStructurePart structure, XmlNode node)
		{
			// Each child keeps its document order in Parameters. An Attribute needs a nonzero Id
			// that exists in the model. A Variable needs an Id that exists in the structure's
			// variables, and zero is not rejected before the lookup.
			foreach (XmlNode child in node.SelectNodes("*"))
			{
				DataSelectorParameter ds;
				XmlDocumentHelper helper = new XmlDocumentHelper(child);
				switch (child.Name)
				{
					case "Attribute":
						int id;
						if (!helper.ReadAttribute("Id", out id) || id == 0)
							throw new GxException(Messages.MEMissingAttInDataSelectorDefinition);

						CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(structure.KBObject.Model, id);
						if (att == null)
							throw new GxException(Messages.FormatMEAttInDataSelectorDefinitionNotExist(id));

						ds = new DataSelectorParameter(structure, att);
						break;
					case "Variable":
						int varId;
						// Every path through this case either breaks with ds assigned or throws,
						// which is what lets ds be used after the switch.
						if (helper.ReadAttribute("Id", out varId))
						{
							Variable var = structure.Variables.GetVariable(varId);
							if (var == null)
								throw new GxException(Messages.FormatMEVariableInDataSelectorDefinitionNotExist(varId));

							ds = new DataSelectorParameter(structure, var);
							break;
						}
						else
							throw new GxException(Messages.MEMissingVariableIdInDataSelectorDefinition);
					default:
						throw new GxException(Messages.FormatMEUnexpectedParameterInDataSelectorDefinition(child.Name));
				}

				structure.Parameters.Add(ds);
			}
		}

		private static void DeserializeLevel(DataSelectorLevel level, XmlNode node)
		{
			XmlDocumentHelper helper = new XmlDocumentHelper(node);

			string value;
			// Name and Description are read only for non-root levels, matching the writer. Missing
			// attributes keep the level's current values.
			if (level.Parent != null)
			{
				if (helper.ReadAttribute("Name", out value))
					level.Name = value;
				if (helper.ReadAttribute("Description", out value))
					level.Description = value;
			}

			List<XmlNode> orders = new List<XmlNode>();
			foreach (XmlNode child in node.SelectNodes("*"))
			{
				// Orders are held back and added after all other items. For example, saved
				// Attribute, Order, Condition loads as Attribute, Condition, Order.
				if(child.Name == "Order")
				{
					orders.Add(child);
					continue;
				}

				IStructureItem levelItem = DeserializeLevelItem(level, child);
				// A null item (an empty order, or a Level or Variable child) is dropped.
				if (levelItem != null)
					level.Items.Add(levelItem);
			}

			foreach (XmlNode child in orders)
			{
				IStructureItem levelItem = DeserializeLevelItem(level, child);
				if (levelItem != null)
					level.Items.Add(levelItem);
			}
		}

		private static IStructureItem DeserializeLevelItem(DataSelectorLevel parentLevel, XmlNode node)
		{
			XmlDocumentHelper helper = new XmlDocumentHelper(node);

			switch (node.Name)
			{
				case "Attribute":
					{
						int id;
						if (!helper.ReadAttribute("Id", out id) || id == 0)
							throw new GxException(Messages.MEMissingAttInDataSelectorDefinition);

						CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(parentLevel.Structure.KBObject.Model, id);
						if (att == null)
							throw new GxException(Messages.FormatMEAttInDataSelectorDefinitionNotExist(id));

						DataSelectorAttribute dsAtt = new DataSelectorAttribute(parentLevel, att);
						return dsAtt;
					}
				case "Condition":
					{
						int ver;
						string source;
						// Version 1 reads the source from the element text through
						// SourceHelper.FromStorage. Without a Version, or with another number, the
						// source must come from a Source attribute, or the method throws.
						if (helper.ReadAttribute("Version", out ver) && ver == CurrCondVersion)
						{
							ParserInfo pi = new ParserInfo(parentLevel.Structure.KBObject, ParserType.Expression);
							source = SourceHelper.FromStorage(node.InnerText, pi);
						}
						else if (!helper.ReadAttribute("Source", out source))
							throw new GxException(Messages.MEMissingConditionSourceInDataSelectorDefinition);

						DataSelectorCondition dsCondition = new DataSelectorCondition(parentLevel, source);
						// The condition's name is set to its source text, not to the Name
						// attribute that was written.
						dsCondition.Name = source;
						return dsCondition;
					}
				case "Order":
					{
						List<DataSelectorOrderedItem> items = new List<DataSelectorOrderedItem>();

						string orderSource = null;

						// Only OrderedItem and OrderCondition children are used; any other child
						// node is ignored.
						foreach (XmlNode nodeItem in node.ChildNodes)
						{
							XmlDocumentHelper newhelper = new XmlDocumentHelper(nodeItem);
							switch (nodeItem.Name)
							{
								case "OrderedItem":
									int type;
									// The integer is cast to eDataSelectorOrderType without a
									// range check.
									if (!newhelper.ReadAttribute("Type", out type))
										throw new GxException(Messages.MEMissingOrderedItemTypeInDataSelectorDefinition);

									string orderedItemType;
									if (!newhelper.ReadAttribute("OrderedItemType", out orderedItemType))
										throw new GxException(Messages.MEMissingOrderedItemTypeInDataSelectorDefinition);

									switch (orderedItemType)
									{
										case "Attribute":
											int orderedItemId;

											// Attribute ids of zero are rejected here, while
											// variable ids below are only checked by the lookup.
											if (!newhelper.ReadAttribute("OrderedItemId", out orderedItemId) || orderedItemId == 0)
												throw new GxException(Messages.MEMissingOrderedItemIdInDataSelectorDefinition);

											CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(parentLevel.Structure.KBObject.Model, orderedItemId);
											if (att == null)
												throw new GxException(Messages.FormatMEAttCouldNotBeFoundInDataSelectorDefinition(orderedItemId));

											items.Add(new DataSelectorOrderedItem(att, (eDataSelectorOrderType)type));
											break;
										case "Variable":
											int orderedVarId;
											if (!newhelper.ReadAttribute("OrderedItemId", out orderedVarId))
												throw new GxException(Messages.MEMissingOrderedItemIdInDataSelectorDefinition);

											Variable variable = parentLevel.Structure.Variables.GetVariable(orderedVarId);
											if (variable == null)
												throw new GxException(Messages.FormatMEVariableInDataSelectorDefinitionNotExist(orderedVarId));

											items.Add(new DataSelectorOrderedItem(variable, (eDataSelectorOrderType)type));
											break;
										default:
											throw new GxException(Messages.FormatMEUnexpectedOrderedItemTypeInDataSelectorDefinition(orderedItemType));
									}
									break;
								case "OrderCondition":
									ParserInfo pi = new ParserInfo(parentLevel.Structure.KBObject, ParserType.Expression);
									orderSource = SourceHelper.FromStorage(nodeItem.InnerText, pi);
									break;
							}
						}

						// An order with no ordered items returns null, and the caller does not
						// add it.
						if (items.Count == 0)
							return null;

						DataSelectorOrder order = new DataSelectorOrder(items);

						// Falls back to a ConditionalSource attribute on the Order element when
						// there is no OrderCondition child. If both are absent, the condition
						// source stays null.
						if (orderSource == null)
							helper.ReadAttribute("ConditionalSource", out orderSource);

						order.ConditionSource = orderSource;
						DataSelectorOrderItem dsOrder = new DataSelectorOrderItem(parentLevel, order);
						return dsOrder;
					}
				// Nested levels and variable elements produce no item, so this format rebuilds
				// only the root level's own items.
				case "Level":
				case "Variable":
					return null;
				default:
					throw new GxException(Messages.FormatMEUnexpectedItemInDataSelectorDefinition(node.Name));
			}
		}
	}
}
