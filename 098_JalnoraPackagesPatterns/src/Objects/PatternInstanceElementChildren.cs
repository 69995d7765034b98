/*
 * Holds the child elements of one pattern instance element and keeps them in line with that
 * element's specification. The constructor and FromXml create one child for every child spec that
 * is neither optional nor multiple. Add, insert and load re-sort the children by their position in
 * the spec unless the spec's children type is Mixed. A successful add, insert, remove or move
 * reports a command object to the owning instance part through OnInstanceChanged, and those
 * commands undo and redo by calling back into these same methods. Validation checks each child and
 * then rejects duplicate key values within each child spec.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Objects
{
	public class PatternInstanceElementChildren : BaseCollection<PatternInstanceElement>
	{
		/// <summary>
		/// The owning element; its Specification drives every spec lookup here and its InstancePart
		/// receives every change notification.
		/// </summary>
		private readonly PatternInstanceElement m_Element;

		internal PatternInstanceElementChildren(PatternInstanceElement elem)
		{
			m_Element = elem;
			// Runs during construction, so a new element already holds its mandatory single
			// children; base.Add is used, so no command is raised for them.
			InitializeChildren();
		}

		private void InitializeChildren()
		{
			// We initialize mandatory elements
			foreach (SpecificationChildElement elemSpec in m_Element.Specification.ChildrenElements)
			{
				// Only required, single-occurrence children are created automatically; optional or
				// repeatable ones are left for AddNewElement.
				if (!elemSpec.Optional && !elemSpec.Multiple)
					base.Add(new PatternInstanceElement(m_Element.InstancePart, elemSpec.Name, elemSpec.SpecificationType, m_Element));
			}
		}

		internal PatternInstanceElement Element
		{
			get { return m_Element; }
		}

		/// <summary>
		/// Linear scan that compares keyValue with each child's KeyValue by Equals and skips
		/// children whose KeyValue is null; unlike FindKey it ignores child names and the key
		/// attribute's EqualValues.
		/// </summary>
		internal bool ContainsKey(object keyValue)
		{
			if (keyValue == null)
				throw new ArgumentNullException("keyValue");

			foreach (PatternInstanceElement e in this)
			{
				if (e.KeyValue != null)
				{
					if (keyValue.Equals(e.KeyValue))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns the first child with this name; CanAddNewElement relies on it yielding null when
		/// no child matches.
		/// </summary>
		public PatternInstanceElement this[string name]
		{
			get
			{
				return FindElement(name);
			}
		}

		private PatternInstanceElement FindElement(string name)
		{
			return Find(delegate(PatternInstanceElement element)
					{
						return element.Name == name;
					});
		}

		/// <summary>
		/// Each child is written helper.GetElementCount times, and each copy is serialised afresh
		/// into its own XML element, so a count of 0 leaves the child out and a count of 2 writes
		/// it twice.
		/// </summary>
		internal void ToXml(System.Xml.XmlElement parent, SerializationFormat format, IPatternCustomSerialization helper)
		{
			foreach (PatternInstanceElement childElement in this)
			{
				int count = helper.GetElementCount(childElement);

				for (int i = 0; i < count; i++)
				{
					System.Xml.XmlElement xmlChildElement = parent.OwnerDocument.CreateElement(childElement.Name);
					childElement.ToXml(xmlChildElement, format, helper);

					parent.AppendChild(xmlChildElement);
				}
			}
		}

		/// <summary>
		/// Rebuilds the list from parent's element children: clears it, creates one instance per
		/// XML child whose name the spec declares, skips unknown names, restores any missing
		/// mandatory single children and sorts; none of this raises change commands.
		/// </summary>
		internal void FromXml(System.Xml.XmlElement parent, SerializationFormat format)
		{
			base.Clear();

			foreach (System.Xml.XmlElement child in parent.SelectNodes("*"))
			{
				SpecificationChildElement specChildElement = m_Element.Specification.TryFindChildElement(child.Name);
				if (specChildElement != null)
				{
					PatternInstanceElement childInstance;

					// When the child type names a CustomAttributesFrom attribute, the value of
					// that attribute on the XML child is passed to the constructor; otherwise the
					// plain constructor is used.
					if (specChildElement.SpecificationType == null || string.IsNullOrEmpty(specChildElement.SpecificationType.CustomAttributesFrom))
					{
						childInstance = new PatternInstanceElement(m_Element.InstancePart, specChildElement.Name, specChildElement.SpecificationType, m_Element);
					}
					else
					{
						string customAttributesFrom = child.GetAttribute(specChildElement.SpecificationType.CustomAttributesFrom);
						childInstance = new PatternInstanceElement(m_Element.InstancePart, specChildElement.Name, specChildElement.SpecificationType, m_Element, customAttributesFrom);
					}
					// The child loads its own content before it is added to this list.
					childInstance.FromXml(child, format);

					base.Add(childInstance);
				}
			}

			foreach (SpecificationChildElement specChildElement in m_Element.Specification.ChildrenElements)
			{
				// Same rule as InitializeChildren, so XML that lacks a required single child still
				// yields that child.
				if (!specChildElement.Optional && !specChildElement.Multiple)
					if (Element.SelectElements(specChildElement.Name).Count == 0)
						base.Add(new PatternInstanceElement(m_Element.InstancePart, specChildElement.Name, specChildElement.SpecificationType, m_Element));
			}

			// Sorting comes last because the XML may list children in any order.
			SortChildren();
		}

		/// <summary>
		/// Returns false if any child fails or if two children of one keyed child spec share a key
		/// value; errors go to output.
		/// </summary>
		internal bool ValidateData(Jalnora.Common.Diagnostics.OutputMessages output, IPatternValidator validator)
		{
			bool ok = true;
			foreach (PatternInstanceElement child in this)
			{
				// &= keeps calling ValidateData after a failure, so every child reports its own
				// errors.
				ok &= child.ValidateData(output, validator);
			}

			if (ok)
			{
				// The key check runs only when every child passed.
				foreach (SpecificationChildElement childSpecElem in Element.Specification.ChildrenElements)
				{
					if (childSpecElem.SpecificationType.KeyAttribute != null)
					{
						// A new dictionary for each child spec, so equal keys under different
						// child names are not duplicates. Example: two Level children both keyed A
						// give one error for the second one, and the first stays in the
						// dictionary.
						Dictionary<object, PatternInstanceElement> keys = new Dictionary<object, PatternInstanceElement>();
						foreach (PatternInstanceElement childElem in Element.SelectElements(childSpecElem))
						{
							if (keys.ContainsKey(childElem.KeyValue))
							{
								ok = false;
								// The error position uses the validator's part when a validator is
								// given, else this element's instance part.
								Jalnora.Architecture.Common.Objects.KBObjectPart elemPart = validator == null ? Element.InstancePart :
																									 validator.GetPositionPart(Element, null);
								output.Add(new Jalnora.Common.Diagnostics.OutputError(
												Patterns.Resources.Messages.FormatDuplicateChildKeyValue(childSpecElem.Name, childSpecElem.SpecificationType.KeyAttribute.Name, childElem.KeyValueString, Element.Name),
												new PatternElementPosition(elemPart, childElem)));
							}
							else
								keys.Add(childElem.KeyValue, childElem);
						}
					}
				}
			}

			return ok;
		}

		/// <summary>
		/// Lists the child specs that CanAddNewElement still accepts and whose
		/// CheckConditionCanAddIf holds for this element.
		/// </summary>
		public IList<SpecificationChildElement> GetChildElementsToAdd()
		{
			List<SpecificationChildElement> elementsToAdd = new List<SpecificationChildElement>();
			foreach (SpecificationChildElement sce in m_Element.Specification.ChildrenElements)
			{
				if (CanAddNewElement(sce) && sce.CheckConditionCanAddIf(Element))
					elementsToAdd.Add(sce);
			}
			return elementsToAdd;
		}

		public PatternInstanceElement AddNewElement(string name)
		{
			return AddNewElement(name, null, null);
		}

		public PatternInstanceElement AddNewElement(string name, KBObject sourceObject)
		{
			return AddNewElement(name, sourceObject, null);
		}

		/// <summary>
		/// Creates the child, throwing if the spec forbids it. It then applies every initialization
		/// whose Type equals the source object's TypeDescriptor, in the order of Initialization,
		/// and attaches the child through AddElement so it is sorted and reported.
		/// </summary>
		public PatternInstanceElement AddNewElement(string name, KBObject sourceObject, string attFrom)
		{
			PatternInstanceElement newElement = CreateChildElement(name, attFrom);
			if (sourceObject != null)
			{
				foreach (SpecificationTypeInitialization init in newElement.Specification.Initialization)
				{
					if (init.Type == sourceObject.TypeDescriptor)
					{
						newElement.InitializeFrom(init, sourceObject);
					}
				}
			}
			AddElement(newElement);
			return newElement;
		}

		public PatternInstanceElement CreateChildElement(string name)
		{
			return CreateChildElement(name, null);
		}

		/// <summary>
		/// Builds the child with this element as parent but does not attach it; throws
		/// PatternInstanceException when CanAddNewElement rejects the spec.
		/// </summary>
		private PatternInstanceElement CreateChildElement(string name, string attFrom)
		{
			SpecificationChildElement elementSpec = m_Element.Specification.FindChildElement(name);
			if (!CanAddNewElement(elementSpec))
				throw new PatternInstanceException(Patterns.Resources.Messages.FormatElementCannotBeAdded(name, Element.Name));

			return new PatternInstanceElement(m_Element.InstancePart, elementSpec.Name, elementSpec.SpecificationType, m_Element, attFrom);
		}

		/// <summary>
		/// HasChildElement is checked first so FindChildElement is only called for names the spec
		/// declares.
		/// </summary>
		internal bool CanAddNewElement(string childName)
		{
			return m_Element.Specification.HasChildElement(childName)
					&& CanAddNewElement(m_Element.Specification.FindChildElement(childName));
		}

		/// <summary>
		/// A single-occurrence child is refused once one with its name exists, and under a Choice
		/// parent any child with another name blocks the add. Example: Choice over A and B with
		/// children [A]: B is refused, and A is allowed only if A is Multiple.
		/// </summary>
		private bool CanAddNewElement(SpecificationChildElement sce)
		{
			if (sce == null)
				return false;

			if (!sce.Multiple)
			{
				if (FindElement(sce.Name) != null)
					return false;
			}

			if (sce.ParentType.ChildrenType == ChildrenType.Choice)
			{
				if (this.Any(delegate(PatternInstanceElement child)
						{
							return child.Name != sce.Name;
						}))
				{
					return false;
				}
			}

			return true;
		}

		public void AddElement(PatternInstanceElement element)
		{
			// The element must have been created with this collection's owner as its parent, as
			// CreateChildElement does; otherwise a GxException is thrown.
			if (element.Parent != Element)
				throw new Jalnora.Common.Diagnostics.GxException(Patterns.Resources.Messages.FormatElementCannotBeAdded(element.Name, Element.Name));

			base.Add(element);
			SortChildren();

			// Reported after sorting; AddElementCommand.Unexecute removes by reference, so the
			// sorted index does not matter.
			m_Element.InstancePart.OnInstanceChanged(new AddElementCommand(m_Element, element));
		}

		/// <summary>
		/// The requested position is recorded in the command, but the sort that follows may move
		/// the element when the spec orders children.
		/// </summary>
		internal void InsertElement(int position, PatternInstanceElement element)
		{
			base.Insert(position, element);
			SortChildren();

			m_Element.InstancePart.OnInstanceChanged(new InsertElementCommand(m_Element, element, position));
		}

		/// <summary>
		/// An element not in the list is ignored and raises no command; the recorded index lets
		/// RemoveElementCommand.Unexecute reinsert it in the same place.
		/// </summary>
		public void RemoveElement(PatternInstanceElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			int pos = base.IndexOf(element);
			if (pos != -1)
			{
				base.Remove(element);

				m_Element.InstancePart.OnInstanceChanged(new RemoveElementCommand(m_Element, element, pos));
			}
		}

		/// <summary>
		/// Only targets from 0 to Count-1 are applied, and no sort follows. Example: moving C to 0
		/// in [A,B,C] gives [C,A,B] and records old 2, new 0.
		/// </summary>
		public void MoveElement(PatternInstanceElement ec, int newPosition)
		{
			int lastPosition = base.IndexOf(ec);
			if (newPosition >= 0 && newPosition <= base.Count - 1)
			{
				base.Remove(ec);
				base.Insert(newPosition, ec);
				m_Element.InstancePart.OnInstanceChanged(new MoveElementCommand(m_Element, ec, lastPosition, newPosition));
			}
		}

		/// <summary>
		/// Returns null for an empty name, a null key, or a spec lookup that yields null or has no
		/// key attribute; otherwise returns the first child of that spec whose KeyValue matches by
		/// the key attribute's EqualValues.
		/// </summary>
		internal PatternInstanceElement FindKey(string name, object keyValue)
		{
			if (string.IsNullOrEmpty(name) || keyValue == null)
				return null;

			SpecificationChildElement sce = Element.Specification.FindChildElement(name);
			if (sce == null || sce.SpecificationType.KeyAttribute == null)
				return null;

			SpecificationAttribute keyAttrSpec = sce.SpecificationType.KeyAttribute;
			foreach (PatternInstanceElement childElem in Element.SelectElements(sce))
			{
				object childElemKeyValue = childElem.KeyValue;
				if (childElemKeyValue != null && keyAttrSpec.EqualValues(keyValue, childElemKeyValue))
					return childElem;
			}
			return null;
		}

		/// <summary>
		/// Mixed children keep their insertion order; any other children type is stable-sorted, so
		/// children with the same name keep their relative order.
		/// </summary>
		private void SortChildren()
		{
			if (m_Element.Specification.ChildrenType != ChildrenType.Mixed)
			{
				StableSort(new ChildrenComparer(this));
			}
		}

		/// <summary>
		/// Orders two children by the index of their names in the spec's ChildrenElements, and
		/// equal names compare as 0. A name missing from the spec gets -1 and sorts first. Example:
		/// with spec [Title, Field, Action], Action (2) against Title (0) returns 2, so Action goes
		/// after Title.
		/// </summary>
		private sealed class ChildrenComparer : IComparer<PatternInstanceElement>
		{
			private readonly PatternInstanceElementChildren m_List;
			private readonly SpecificationType m_Specification;

			internal ChildrenComparer(PatternInstanceElementChildren list)
			{
				m_List = list;
				m_Specification = list.Element.Specification;
			}

			public int Compare(PatternInstanceElement x, PatternInstanceElement y)
			{
				if (x.Name != y.Name)
				{
					int xIndex = -1;
					int yIndex = -1;

					// If a name appears more than once in the spec, the last matching index wins.
					for (int i = 0; i < m_Specification.ChildrenElements.Length; i++)
					{
						if (m_Specification.ChildrenElements[i].Name == x.Name)
							xIndex = i;
						if (m_Specification.ChildrenElements[i].Name == y.Name)
							yIndex = i;
					}

					return xIndex - yIndex;
				}

				return 0;
			}
		}
	}
}
