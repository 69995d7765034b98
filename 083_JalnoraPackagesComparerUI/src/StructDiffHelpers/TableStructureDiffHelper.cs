/*
 * Builds the comparison tree for a table's structure by filtering, classifying and placing each
 * attribute of the part. Inferred attributes are skipped unless redundant, and non-redundant
 * formulas are grouped under a logical-attributes node. Every other kept attribute sits directly
 * under the root as a key, formula or plain item. Each row shows name, data type, description and
 * formula text, and carries name, description, type, nullability and redundancy as key-value
 * extended info. Icon keys are built by appending "Redundant" to a base key, matching the combined
 * keys registered in LoadNormalizedIcons.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Resources;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class TableStructureDiffHelper : StructDiffHelper<TableStructurePart>
	{
		private static class TableImage
		{
			public const string Root					= "StructureRoot";
			public const string LogicalAttributes		= "LogicalAttributes";
			public const string TableAttribute			= "TableAttribute";
			public const string TableAttributeKey		= "TableAttributeKey";
			public const string TableAttributeFormula	= "TableAttributeFormula";
			public const string Redundant				= "Redundant";
		}

		public override StructNodes GetNodes(TableStructurePart part)
		{
			StructNode rootNode			= new StructNode("TableStructurePart", "1", new[] { Messages.FormatStructureRootNameCellValue(part.Table.Name), string.Empty, part.Table.Description }, GetImage(TableImage.Root));
			// Created only when the first logical attribute is met, so a table with none has no
			// logical-attributes node at all.
			StructNode logicalsNode		= null;

			foreach (TableAttribute tableAttribute in part.Attributes)
			{
				// Default type for plain attributes and formulas that stay under the root; the
				// branches below override it for logical and key items.
				string nodeTypeString = "TableStructureCompositionItem";

				// Skips attributes that are inferred but not redundant; a redundant one is kept
				// even if inferred.
				if (!tableAttribute.IsInferred || tableAttribute.IsRedundant)
				{
					//Logical Attributes node
					StructNode auxiliarParentNode;
					string imageString;
					// Only non-redundant formulas count as logical; a redundant formula stays
					// under the root with the formula icon plus the redundant suffix.
					if (tableAttribute.IsFormula && !tableAttribute.IsRedundant)
					{
						if (logicalsNode == null)
						{
							logicalsNode = new StructNode("TableStructureLogicalComposition", "1", new[] { Messages.LogicalAttributesNameCellValue }, GetImage(TableImage.LogicalAttributes));
						}
						auxiliarParentNode = logicalsNode;
						imageString = TableImage.TableAttributeFormula;
						nodeTypeString = "TableStructureLogicalCompositionItem";
					}
					else
					{
						auxiliarParentNode = rootNode;

						//Key Attribute
						if (tableAttribute.IsKey)
						{
							imageString = TableImage.TableAttributeKey;
							nodeTypeString = "TableStructureKeyItem";
						}
						else
						{
							//Formula or other type attribute
							imageString = tableAttribute.IsFormula ? TableImage.TableAttributeFormula : TableImage.TableAttribute;
						}						
					}
					// E.g. a redundant formula gives "TableAttributeFormula" + "Redundant" =
					// "TableAttributeFormulaRedundant", one of the combined keys registered in
					// LoadNormalizedIcons.
					if (tableAttribute.IsRedundant) imageString += "Redundant";
					// Attribute node
					StructNode attributeNode = new StructNode(nodeTypeString, tableAttribute.Guid.ToString(), new[]	{ tableAttribute.Name, 
                                                                                            tableAttribute.Attribute.GetPropertyValue<string>("DataTypeString"), 
                                                                                            tableAttribute.Attribute.Description, 
                                                                                            tableAttribute.IsFormula ? tableAttribute.Attribute.Formula.ToString() : string.Empty }, GetImage(imageString));
					// The row above is keyed by the attribute GUID and leaves the formula cell
					// empty for non-formula attributes; its extended info comes from
					// GetTableAttInfo.
					attributeNode.ExtendedInfo = new KeyPairInfo(GetTableAttInfo(tableAttribute));
					auxiliarParentNode.Nodes.AddNode(attributeNode);
				}
			}

			// The logical node is appended after the loop, so it follows every attribute placed
			// directly under the root.
			if (logicalsNode != null)
			{
				rootNode.Nodes.AddNode(logicalsNode);
			}

			StructNodes nodes = new StructNodes();
			nodes.AddNode(rootNode);
			return nodes;
		}

		private static IEnumerable<KeyValuePair<string, string>> GetTableAttInfo(TableAttribute tblAtt)
		{
			yield return new KeyValuePair<string, string>("Name", tblAtt.Name);
			yield return new KeyValuePair<string, string>("Description", tblAtt.Attribute.Description);
			yield return new KeyValuePair<string, string>("Type", tblAtt.Attribute.Type.ToString());
			yield return new KeyValuePair<string, string>("Nullable", tblAtt.IsNullable.ToString());
			yield return new KeyValuePair<string, string>("Redundant", tblAtt.IsRedundant.ToString());
		}

		protected override DiffColumn[] CreateColumns()
		{
			return new[]
				       {
                           new DiffColumn("Name", Messages.MMName, 100),
				           new DiffColumn("Type", Messages.MMType, 80),
				           new DiffColumn("Description", Messages.MMDescription, 100),
                           new DiffColumn("Formula", Messages.MMFormula, 100)
			           };
		}

		protected override void LoadNormalizedIcons()
		{
			base.LoadNormalizedIcons();
			AddNormalizedIcon(TableImage.Root, Images.StructureRoot);
			AddNormalizedIcon(TableImage.LogicalAttributes, Images.LogicalAttributes);
			AddNormalizedIcon(TableImage.TableAttribute, Images.StructureItem);
			AddNormalizedIcon(TableImage.TableAttributeKey, Images.TableAttributeKey);
			AddNormalizedIcon(TableImage.TableAttributeFormula, Images.TableAttributeFormula);
			AddNormalizedIcon(TableImage.TableAttribute + TableImage.Redundant, Images.TableAttributeRedundant);
			AddNormalizedIcon(TableImage.TableAttributeFormula + TableImage.Redundant, Images.TableAttributeFormulaRedundant);
		}

		public override bool ShowLineByLineDiff
		{
			get { return true; }
		}
	}
}
