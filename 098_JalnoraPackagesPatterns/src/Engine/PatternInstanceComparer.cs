/*
 * Walks two pattern instances' element trees in parallel from their roots and records the
 * differences as delta operations. The operations are attribute changes, added or removed
 * children, opaque changes to unkeyed child lists, and reorders. Each operation is built against
 * the source element, so it describes how the source turns into dest. Two matched elements of
 * different types throw GxException. EqualValues is also used outside this class to compare one
 * property's values.
 */
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Specification;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnora.Packages.Patterns.Engine
{
	public static class PatternInstanceComparer
	{
		/// <summary>
		/// For each element, its attribute changes come first, then its children's operations, in
		/// specification order.
		/// </summary>
		public static IList<IDeltaOperation> CompareInstances(PatternBase source, PatternBase dest)
		{
			BaseCollection<IDeltaOperation> operations = new BaseCollection<IDeltaOperation>();
			CompareElements(source.PatternPart.RootElement, dest.PatternPart.RootElement, operations);
			return operations;
		}

		private static void CompareElements(PatternInstanceElement source, PatternInstanceElement dest, BaseCollection<IDeltaOperation> operations)
		{
			if (source.Type != dest.Type)
			{
				throw new GxException(Messages.FormatCannotCompareDifferentElements(source.Name,
															 dest.Name,
															 source.Type,
															 dest.Type));
			}

			CompareElementAttributes(source, dest, operations);

			CompareElementChildren(source, dest, operations);
		}

		/// <summary>
		/// A property left at its default on both sides is skipped. If only dest sets "X", both
		/// values are read, and when the source default differs from "X" a
		/// ChangeAttributeValueCommand(source, name, default, "X") is added.
		/// </summary>
		private static void CompareElementAttributes(PatternInstanceElement source, PatternInstanceElement dest, BaseCollection<IDeltaOperation> operations)
		{
			foreach (string propName in ComparablePropertiesOf(source.Specification))
			{
				if (!source.Attributes.IsPropertyDefault(propName) ||
					!dest.Attributes.IsPropertyDefault(propName))
				{
					object sourceValue = source.Attributes.GetPropertyValue(propName);
					object destValue = dest.Attributes.GetPropertyValue(propName);
					if (!EqualValues(source.Specification, propName, sourceValue, destValue))
					{
						operations.Add(new ChangeAttributeValueCommand(source, propName, sourceValue, destValue));
					}
				}
			}
		}

		/// <summary>
		/// Yields the specification attribute names first and then any custom property names,
		/// without removing duplicates.
		/// </summary>
		private static IEnumerable<string> ComparablePropertiesOf(SpecificationType type)
		{
			foreach (SpecificationAttribute attr in type.Attributes)
			{
				yield return attr.Name;
			}
			if (type.CustomPropertyDefinition != null)
			{
				foreach (PropDefinition def in type.CustomPropertyDefinition.Properties)
				{
					yield return def.Name;
				}
			}
		}

		/// <summary>
		/// A property that is a specification attribute is compared by the attribute's own equality
		/// rule; any other name, such as a custom property, falls back to object.Equals.
		/// </summary>
		internal static bool EqualValues(SpecificationType type, string propName, object value1, object value2)
		{
			SpecificationAttribute attribute = type.TryFindAttribute(propName);
			if (attribute != null)
			{
				return attribute.EqualValues(value1, value2);
			}

			return object.Equals(value1, value2);
		}

		private static void CompareElementChildren(PatternInstanceElement source, PatternInstanceElement dest, BaseCollection<IDeltaOperation> operations)
		{
			// Stays true unless an unkeyed multiple child has elements on either side; single and
			// keyed children never clear it.
			bool empty = true;
			// Operations for the children collect here and are appended after every child has been
			// visited, so any reorder operation comes last.
			BaseCollection<IDeltaOperation> childOperations = new BaseCollection<IDeltaOperation>();

			foreach (SpecificationChildElement child in source.Specification.ChildrenElements)
			{
				if (!child.Multiple)
				{
					PatternInstanceElement sourceChild = source.Children[child.Name];
					PatternInstanceElement destChild = dest.Children[child.Name];
					CompareElementChild(source, dest, sourceChild, destChild, childOperations);
				}
				else if (child.SpecificationType.KeyAttribute != null)
				{
					// Keyed children are matched by key value. The source pass covers matched and
					// removed children, and the dest pass handles only keys missing from the
					// source, meaning additions.
					foreach (PatternInstanceElement sourceChild in source.SelectElements(child))
					{
						PatternInstanceElement destChild = dest.Children.FindKey(child.Name, sourceChild.KeyValue);
						CompareElementChild(source, dest, sourceChild, destChild, childOperations);
					}
					foreach (PatternInstanceElement destChild in dest.SelectElements(child))
					{
						PatternInstanceElement sourceChild = source.Children.FindKey(child.Name, destChild.KeyValue);
						if (sourceChild == null)
						{
							CompareElementChild(source, dest, sourceChild, destChild, childOperations);
						}
					}
				}
				else
				{
					//No key
					PatternInstanceElementCollection sourceChildren = new PatternInstanceElementCollection(source.SelectElements(child));
					// Unkeyed lists can't be matched item by item, so both are serialized to XML
					// and compared as text; any difference becomes one UnknownChangeCommand for
					// the whole child.
					PatternInstanceElementCollection destChildren = new PatternInstanceElementCollection(dest.SelectElements(child));
					if (sourceChildren.Count + destChildren.Count != 0)
					{
						empty = false;
					}
					string sourceString = sourceChildren.ToXmlString(SerializationFormat.Internal);
					string destString = destChildren.ToXmlString(SerializationFormat.Internal);
					if (sourceString != destString)
					{
						childOperations.Add(new UnknownChangeCommand(source, child, sourceString, destString));
					}
				}
			}

			// The order is checked only when the children are mixed or some multiple child is
			// order relevant.
			if (empty) //Are all children empty?
			{
				//Check that ordering didn't change
				if (source.Specification.ChildrenType == ChildrenType.Mixed ||
					source.Specification.ChildrenElements.Any(delegate(SpecificationChildElement c)
					{
						return c.Multiple && c.OrderRelevant;
					}))
				{
					CompareElementChildOrder(source, dest, childOperations);
				}
			}

			operations.AddRange(childOperations);
		}

		/// <summary>
		/// When both children are null nothing is recorded. An addition clones the dest child under
		/// the source parent, and a removal keeps the child's current index.
		/// </summary>
		private static void CompareElementChild(PatternInstanceElement source, PatternInstanceElement dest, PatternInstanceElement sourceChild, PatternInstanceElement destChild, BaseCollection<IDeltaOperation> operations)
		{
			if (sourceChild == null && destChild != null)
			{
				operations.Add(new AddElementCommand(source, destChild.CreateClone(source)));
			}
			else if (sourceChild != null && destChild == null)
			{
				operations.Add(new RemoveElementCommand(source, sourceChild, sourceChild.Index));
			}
			else if (sourceChild != null && destChild != null)
			{
				CompareElements(sourceChild, destChild, operations);
			}
		}

		private static void CompareElementChildOrder(PatternInstanceElement source, PatternInstanceElement dest, BaseCollection<IDeltaOperation> operations)
		{
			ElementOrderHelper.Order sourceOrder = ElementOrderHelper.GetChildrenOrder(source);
			ElementOrderHelper.Order destOrder = ElementOrderHelper.GetChildrenOrder(dest);
			// The children's order as computed by ElementOrderHelper is compared; when it differs,
			// a single reorder operation holds both orders.
			if (!sourceOrder.Equals(destOrder))
			{
				operations.Add(new ReorderElementsCommand(source, sourceOrder, destOrder));
			}
		}
	}
}
