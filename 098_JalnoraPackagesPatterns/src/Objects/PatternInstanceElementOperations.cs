/*
 * Defines command objects for changes to a pattern instance tree; the children collection creates
 * the add, insert, remove and move commands when it reports changes through OnInstanceChanged.
 * Each command keeps the elements and values it needs to Execute and Unexecute itself, by calling
 * back into the children collection or into the element's Attributes. The delta variants can also
 * AdaptTo another pattern instance: OperationHelper finds the element with the same Path there.
 * They also answer IsSafeToExecute before they are applied.
 */
using System;
using System.IO;
using Jalnora.Common;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Objects
{
	// Operation Helpers
	#region IOperationFactory Satellite Functions

	internal static class OperationHelper
	{
		/// <summary>
		/// Looks up foreignElement's Path in the other instance's PatternPart and returns a result
		/// only when exactly one element matches; zero or several matches give null.
		/// </summary>
		public static PatternInstanceElement LocateCorrespondingElement(PatternBase instance, PatternInstanceElement foreignElement)
		{
			var located = instance.PatternPart.SelectElements(foreignElement.Path);
			if (located.Count == 1)
				return located[0];
			return null;
		}

		/// <summary>
		/// Clones foreignElement through CreateClone under the element that matches its parent in
		/// instance; returns null when that parent cannot be located uniquely.
		/// </summary>
		public static PatternInstanceElement CloneElement(PatternBase instance, PatternInstanceElement foreignElement)
		{
			PatternInstanceElement localParentToBe = LocateCorrespondingElement(instance, foreignElement.Parent);
			if (localParentToBe != null)
			{
				return foreignElement.CreateClone(localParentToBe);
			}
			return null;
		}
	}

	#endregion

	public class AddElementCommand : IOrphanDeltaOperation
	{
		private readonly PatternInstanceElement m_Parent;
		private readonly PatternInstanceElement m_Child;

		internal AddElementCommand(PatternInstanceElement parent, PatternInstanceElement child)
		{
			m_Parent = parent;
			m_Child = child;
		}

		public void Execute()
		{
			// AddElement re-sorts and raises a new AddElementCommand through OnInstanceChanged;
			// Unexecute likewise raises a RemoveElementCommand.
			m_Parent.Children.AddElement(m_Child);
		}

		public void Unexecute()
		{
			m_Parent.Children.RemoveElement(m_Child);
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		/// <summary>
		/// Reports the parent's path, whereas RemoveElementCommand reports the child's path.
		/// </summary>
		public string Location
		{
			get { return m_Parent.Path; }
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationAddElement(m_Child, m_Parent, m_Parent.Path);
		}

		public PatternInstanceElement Parent
		{
			get { return m_Parent; }
		}

		public PatternInstanceElement Child
		{
			get { return m_Child; }
		}

		public Mode Mode
		{
			get { return Mode.Add; }
		}

		/// <summary>
		/// Needs both the matching parent and a clone of the child made under it; if either is
		/// missing, null is returned.
		/// </summary>
		public IDeltaOperation AdaptTo(PatternBase instance)
		{
			PatternInstanceElement instanceParent = OperationHelper.LocateCorrespondingElement(instance, m_Parent);
			PatternInstanceElement instanceChild = OperationHelper.CloneElement(instance, m_Child);
			if (instanceParent != null && instanceChild != null)
			{
				return new AddElementCommand(instanceParent, instanceChild);
			}
			return null;
		}

		/// <summary>
		/// Rejects the add when the target spec forbids another child of this name, or when any
		/// existing child, whatever its name, has an equal KeyValue.
		/// </summary>
		public bool IsSafeToExecute()
		{
			// Strong check
			if (!m_Parent.Children.CanAddNewElement(m_Child.Name))
				return false;

			// Very strong check
			if (m_Child.KeyValue != null
				&& m_Parent.Children.ContainsKey(m_Child.KeyValue))
			{
				return false;
			}

			return true;
		}
	}

	public class InsertElementCommand : IOperation
	{
		private readonly PatternInstanceElement m_Parent;
		private readonly PatternInstanceElement m_Child;
		private readonly int m_Position;

		internal InsertElementCommand(PatternInstanceElement parent, PatternInstanceElement child, int position)
		{
			m_Parent = parent;
			m_Child = child;
			m_Position = position;
		}

		public void Execute()
		{
			// The position is the requested index; the sort inside InsertElement may place the
			// child elsewhere, and undo removes it by reference.
			m_Parent.Children.InsertElement(m_Position, m_Child);
		}

		public void Unexecute()
		{
			m_Parent.Children.RemoveElement(m_Child);
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationInsertElement(m_Child, m_Parent, m_Position);
		}
	}

	public class RemoveElementCommand : IOrphanDeltaOperation
	{
		private readonly PatternInstanceElement m_Parent;
		private readonly PatternInstanceElement m_Child;
		private readonly int m_Position;

		internal RemoveElementCommand(PatternInstanceElement parent, PatternInstanceElement child, int position)
		{
			m_Parent = parent;
			m_Child = child;
			m_Position = position;
		}

		public void Execute()
		{
			m_Parent.Children.RemoveElement(m_Child);
		}

		public void Unexecute()
		{
			// Undo reinserts at the recorded index, and InsertElement then re-sorts.
			m_Parent.Children.InsertElement(m_Position, m_Child);
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		public string Location
		{
			get { return m_Child.Path; }
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationRemoveElement(m_Child, m_Parent, m_Parent.Path);
		}

		public PatternInstanceElement Parent
		{
			get { return m_Parent; }
		}

		public PatternInstanceElement Child
		{
			get { return m_Child; }
		}

		public Mode Mode
		{
			get { return Mode.Remove; }
		}

		public IDeltaOperation AdaptTo(PatternBase instance)
		{
			PatternInstanceElement instanceParent = OperationHelper.LocateCorrespondingElement(instance, m_Parent);
			// The child is located rather than cloned, because it must already exist in the target
			// to be removed; the original position is reused unchanged.
			PatternInstanceElement instanceChild = OperationHelper.LocateCorrespondingElement(instance, m_Child);
			if (instanceParent != null && instanceChild != null)
			{
				return new RemoveElementCommand(instanceParent, instanceChild, m_Position);
			}
			return null;
		}

		public bool IsSafeToExecute()
		{
			// RemoveElement ignores an element that is not present, so there is nothing to guard.
			return true;
		}
	}

	// PRIVATE

	#region MoveElementCommand

	internal class MoveElementCommand : IOperation
	{
		private readonly PatternInstanceElement m_Parent;
		private readonly PatternInstanceElement m_Child;
		private readonly int m_OldPosition;
		private readonly int m_NewPosition;

		internal MoveElementCommand(PatternInstanceElement parent, PatternInstanceElement child, int oldPosition, int newPosition)
		{
			m_Parent = parent;
			m_Child = child;
			m_OldPosition = oldPosition;
			m_NewPosition = newPosition;
		}

		public void Execute()
		{
			// MoveElement ignores out-of-range targets. Example: old 2, new 0 turns [A,B,C] into
			// [C,A,B], and undo restores [A,B,C].
			m_Parent.Children.MoveElement(m_Child, m_NewPosition);
		}

		public void Unexecute()
		{
			m_Parent.Children.MoveElement(m_Child, m_OldPosition);
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationMoveElement(m_Child, m_Parent, m_OldPosition, m_NewPosition);
		}
	}

	#endregion

	#region ChangeParentCommand

	internal class ChangeParentCommand : IOperation
	{
		private readonly PatternInstanceElement m_Element;
		private readonly PatternInstanceElement m_OldParent;
		private readonly PatternInstanceElement m_NewParent;

		internal ChangeParentCommand(PatternInstanceElement element, PatternInstanceElement oldParent, PatternInstanceElement newParent)
		{
			m_Element = element;
			m_OldParent = oldParent;
			m_NewParent = newParent;
		}

		public PatternInstanceElement GetChangeRoot()
		{
			// Unlike the other commands, the change root is the moved element itself, not a
			// parent.
			return m_Element;
		}

		public void Execute()
		{
			// Only Parent is reassigned; no Children collection is touched here.
			m_Element.Parent = m_NewParent;
		}

		public void Unexecute()
		{
			m_Element.Parent = m_OldParent;
		}
	}

	#endregion

	#region ChangeAttributeValueCommand

	internal class ChangeAttributeValueCommand : IDifferenceDeltaOperation
	{
		private readonly PatternInstanceElement m_Element;
		private readonly string m_AttrName;
		private readonly object m_OldValue, m_NewValue;

		internal ChangeAttributeValueCommand(PatternInstanceElement element, string attrName, object oldValue, object newValue)
		{
			m_Element = element;
			m_AttrName = attrName;
			m_OldValue = oldValue;
			m_NewValue = newValue;
		}

		public void Execute()
		{
			SetValue(m_Element.Attributes, m_AttrName, m_NewValue);
		}

		public void Unexecute()
		{
			SetValue(m_Element.Attributes, m_AttrName, m_OldValue);
		}

		/// <summary>
		/// A null value resets the property through ResetProperty. A non-null value is set with
		/// PatternInstanceElementIsSerializing raised silently just around SetPropertyValue and
		/// reset silently afterwards.
		/// </summary>
		private void SetValue(PropertiesObject obj, string propName, object propValue)
		{
			if (propValue != null)
			{
				obj.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);
				obj.SetPropertyValue(propName, propValue);
				obj.SilentResetProperty("PatternInstanceElementIsSerializing");
			}
			else
			{
				obj.ResetProperty(propName);
			}
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Element;
		}

		public string Location
		{
			get { return m_Element.Path; }
		}

		public override string ToString()
		{
			// A null new value is shown as an empty string.
			return Patterns.Resources.Messages.FormatOperationSetElementAttribute(m_AttrName, m_Element, m_Element.Path, m_NewValue != null ? m_NewValue.ToString() : string.Empty);
		}

		public PatternInstanceElement Element
		{
			get { return m_Element; }
		}

		public string ComponentKey
		{
			get { return m_AttrName; }
		}

		public object OldValue
		{
			get { return m_OldValue; }
		}

		public object NewValue
		{
			get { return m_NewValue; }
		}

		public IDeltaOperation AdaptTo(PatternBase instance)
		{
			PatternInstanceElement instanceEC = OperationHelper.LocateCorrespondingElement(instance, m_Element);
			if (instanceEC != null)
			{
				return new ChangeAttributeValueCommand(instanceEC, m_AttrName, m_OldValue, m_NewValue);
			}
			return null;
		}

		/// <summary>
		/// Safe only while the attribute still holds the recorded old value, compared by the
		/// spec-aware EqualValues; any later change blocks it.
		/// </summary>
		public bool IsSafeToExecute()
		{
			object currentValue = Element.Attributes.GetPropertyValue(m_AttrName);
			return Patterns.Engine.PatternInstanceComparer.EqualValues(Element.Specification, m_AttrName, m_OldValue, currentValue);
		}
	}

	#endregion

	#region ReorderElementsCommand

	internal class ReorderElementsCommand : IDifferenceDeltaOperation
	{
		/// <summary>
		/// Fixed ComponentKey that tells a child-order change apart from changes keyed by attribute
		/// name.
		/// </summary>
		private const string ORDER_COMPONENT_KEY = "::ChildOrder::";
		private readonly PatternInstanceElement m_Parent;
		private readonly Engine.ElementOrderHelper.Order m_OldOrder;
		private readonly Engine.ElementOrderHelper.Order m_NewOrder;

		internal ReorderElementsCommand(PatternInstanceElement parent, Engine.ElementOrderHelper.Order oldOrder, Engine.ElementOrderHelper.Order newOrder)
		{
			m_Parent = parent;
			m_OldOrder = oldOrder;
			m_NewOrder = newOrder;
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		public void Execute()
		{
			// Both orders go to ChangeChildrenOrder, which applies the new order given the old
			// one.
			Engine.ElementOrderHelper.ChangeChildrenOrder(m_Parent, m_OldOrder, m_NewOrder);
		}

		/// <summary>
		/// This operation cannot be undone, so Unexecute always throws InvalidOperationException.
		/// </summary>
		public void Unexecute()
		{
			throw new InvalidOperationException(Patterns.
				Resources.Messages.FormatOperationCannotBeUndone(GetType().Name));
		}

		public string Location
		{
			get { return m_Parent.Path; }
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationReorderElements(m_Parent, m_OldOrder, m_NewOrder);
		}

		public PatternInstanceElement Element
		{
			get { return m_Parent; }
		}

		public string ComponentKey
		{
			get { return ORDER_COMPONENT_KEY; }
		}

		public object OldValue
		{
			get { return m_OldOrder; }
		}

		public object NewValue
		{
			get { return m_NewOrder; }
		}

		public IDeltaOperation AdaptTo(PatternBase instance)
		{
			PatternInstanceElement instanceParent = OperationHelper.LocateCorrespondingElement(instance, m_Parent);

			if (instanceParent != null)
			{
				return new ReorderElementsCommand(instanceParent, m_OldOrder, m_NewOrder);
			}
			return null;
		}

		public bool IsSafeToExecute()
		{
			// No constraints
			return true;
		}
	}

	#endregion

	#region UnknownChangeCommand
	/// <summary>
	/// Records a change under a child spec only as old and new data strings; it can be displayed
	/// and adapted, but Execute and Unexecute always throw.
	/// </summary>
	internal class UnknownChangeCommand : IUnknownDeltaOperation
	{
		private readonly PatternInstanceElement m_Parent;
		private readonly Specification.SpecificationChildElement m_Child;
		private readonly string m_OldData, m_NewData;

		internal UnknownChangeCommand(PatternInstanceElement parent, Specification.SpecificationChildElement child, string oldData, string newData)
		{
			m_Parent = parent;
			m_Child = child;
			m_OldData = oldData;
			m_NewData = newData;
		}

		public void Execute()
		{
			throw new InvalidOperationException(Patterns.
				Resources.Messages.FormatUnknownChangeCannotBeExecuted(m_Child.Type));
		}

		public void Unexecute()
		{
			throw new InvalidOperationException(Patterns.
				Resources.Messages.FormatUnknownChangeCannotBeExecuted(m_Child.Type));
		}

		public PatternInstanceElement GetChangeRoot()
		{
			return m_Parent;
		}

		public string Location
		{
			get { return m_Parent.Path; }
		}

		public override string ToString()
		{
			return Patterns.Resources.Messages.FormatOperationUnknown(m_Child.Name, m_Parent, m_OldData, m_NewData);
		}

		public PatternInstanceElement Element
		{
			get { return m_Parent; }
		}

		public string ComponentKey
		{
			get { return m_Child.Name; }
		}

		public object OldValue
		{
			get { return m_OldData; }
		}

		public object NewValue
		{
			get { return m_NewData; }
		}

		public IDeltaOperation AdaptTo(PatternBase instance)
		{
			PatternInstanceElement instanceParent = OperationHelper.LocateCorrespondingElement(instance, m_Parent);
			if (instanceParent != null)
			{
				return new UnknownChangeCommand(instanceParent, m_Child, m_OldData, m_NewData);
			}
			return null;
		}

		public bool IsSafeToExecute()
		{
			// Always false, in line with Execute throwing.
			return false;
		}
	}
	#endregion
}
