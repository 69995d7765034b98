/*
 * Wraps one item of a layout section and adds the "LayoutSectionItem" type rules on top of
 * LayoutBaseCellItemElement, which holds the Id and the single-child content slots such as Table,
 * Grid and Section. LoadFrom and SaveTo check the element type, then hand attribute and child work
 * to the base class and record InternalPath. Clone copies Id and deep-clones each non-null slot
 * through that slot's own Clone. GetElement resolves a slash-path one segment at a time, removing
 * the head segment and passing the rest to the matching slot's GetElement.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Represents an element in the instance of type layoutSectionItem
	/// </summary>
	public class LayoutSectionItemElement : LayoutBaseCellItemElement, IWorkWithDevicesInstanceElement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LayoutSectionItemElement"/> class.
		/// </summary>
		public LayoutSectionItemElement ()
		{
			// Initialize is the overridable reset that LoadFrom also calls, so whatever state it
			// sets is also where every load starts.
			Initialize();
		}

		/// <summary>
		/// Initializes the current object.
		/// </summary>
		public override void Initialize ()
		{
			// Adds no state of its own; all reset work happens in the base class.
			base.Initialize();
		}

		/// <summary>
		/// Gets the parent of this child object.
		/// </summary>
		/// <value>The parent</value>
		public new LayoutSectionElement Parent
		{
			get
			{
				// The cast assumes base.Parent holds a LayoutSectionElement; any other object
				// stored there makes this getter throw InvalidCastException.
				return (LayoutSectionElement)base.Parent;
			}
			internal set
			{
				// Stores into the base property so code reading Parent through the base type sees
				// the same object this property returns.
				base.Parent = value;
			}
		}

		/// <summary>
		/// Gets properties from an instance of the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="element">The PatternElement object.</param>
		internal override void LoadFrom (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			this.InternalPath = element.InternalPath;

			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}
			// A mismatched type throws before Initialize runs, so this object's content slots are
			// left as they were, apart from InternalPath.
			if (element.Type != "LayoutSectionItem")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "LayoutSectionItem"));
			}

			// Resetting first keeps slots filled by an earlier load from surviving when the new
			// element lacks them; base.LoadFrom then reads attributes and children.
			this.Initialize();
			base.LoadFrom (element);
			// Assigned after base.LoadFrom, so the element's own name is what this object ends up
			// with.
			m_ElementName = element.Name;

		}

		/// <summary>
		/// Saves properties to the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="element">The PatternElement object.</param>
		internal override void SaveTo (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element)
		{
			if (element == null)
			{
				throw new System.ArgumentNullException("element");
			}

			if (element.Type != "LayoutSectionItem")
			{
				throw new PatternInstanceException(string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "LayoutSectionItem"));
			}

			// Clears the target before the base class writes, so only what this object holds ends
			// up in it.
			element.Initialize();

			// The base class writes all attributes and child content; this override only adds the
			// path update inside the flag pair.
			base.SaveTo (element);

			// This flag makes the property set invisible.
			element.Attributes.SilentSetPropertyValue("PatternInstanceElementIsSerializing", true);

			// Read after the element has been written, so the stored path matches the element as
			// saved.
			this.InternalPath = element.InternalPath;

			// Clears the flag set above, closing the pair that brackets the path update.
			element.Attributes.SilentResetProperty ("PatternInstanceElementIsSerializing");
		}
		/// <summary>
		/// Saves a single property value to the underlying PatternInstanceElement object.
		/// </summary>
		/// <param name="attName">The attribute name</param>
		/// <param name="attValue">The attribute value</param>
		/// <param name="isAttDefault">Indicates whether the attribute value is the default or not</param>
		/// <param name="element">The PatternElement object.</param>
		private void SaveAttribute (Jalnora.Packages.Patterns.Objects.PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
			if (!isAttDefault && attValue != null)
			{
				element.Attributes.SilentSetPropertyValue(attName, attValue);
			}
		}

		#region LayoutSectionItemElement Members

		/// <summary>
		/// Clones the current object.
		/// </summary>
		/// <returns>The cloned object.</returns>
		public LayoutSectionItemElement Clone()
		{
			// The clone starts from constructor defaults and gets no Parent, so it stays detached
			// until a container adds it.
			LayoutSectionItemElement clone = new LayoutSectionItemElement();

			// Each slot below is cloned only when present, so a null slot stays null in the clone
			// and no child object is shared with the original.
			clone.Id = this.Id;

			if(this.Table != null)
			   clone.Table = this.Table.Clone();

			if(this.Grid != null)
			   clone.Grid = this.Grid.Clone();

			if(this.Tab != null)
			   clone.Tab = this.Tab.Clone();

			if(this.Group != null)
			   clone.Group = this.Group.Clone();

			if(this.Data != null)
			   clone.Data = this.Data.Clone();

			if(this.Uc != null)
			   clone.Uc = this.Uc.Clone();

			if(this.Ucw != null)
			   clone.Ucw = this.Ucw.Clone();

			if(this.Action != null)
			   clone.Action = this.Action.Clone();

			if(this.Textblock != null)
			   clone.Textblock = this.Textblock.Clone();

			if(this.Image != null)
			   clone.Image = this.Image.Clone();

			if(this.Search != null)
			   clone.Search = this.Search.Clone();

			if(this.OneContent != null)
			   clone.OneContent = this.OneContent.Clone();

			if(this.AllContent != null)
			   clone.AllContent = this.AllContent.Clone();

			if(this.Component != null)
			   clone.Component = this.Component.Clone();

			if(this.Html != null)
			   clone.Html = this.Html.Clone();

			if(this.Actiongroup != null)
			   clone.Actiongroup = this.Actiongroup.Clone();

			if(this.Simplegrid != null)
			   clone.Simplegrid = this.Simplegrid.Clone();

			if(this.Errorviewer != null)
			   clone.Errorviewer = this.Errorviewer.Clone();

			if(this.Contentholder != null)
			   clone.Contentholder = this.Contentholder.Clone();

			if(this.Embeddedpage != null)
			   clone.Embeddedpage = this.Embeddedpage.Clone();

			if(this.Hyperlink != null)
			   clone.Hyperlink = this.Hyperlink.Clone();

			if(this.Horizontalrule != null)
			   clone.Horizontalrule = this.Horizontalrule.Clone();

			if(this.Section != null)
			   clone.Section = this.Section.Clone();
			return clone;
		}

		IWorkWithDevicesInstanceElement IWorkWithDevicesInstanceElement.Clone()
		{
			return this.Clone();
		}

		internal override object GetElement(List<string> path)
		{
			// An empty path means this item itself is the target; GetElement on a child returns
			// that child the same way once the path runs out.
			if (path.Count == 0)
			{
				return this;
			}
			string elementType;
			int elementIndex;

			// elementIndex is not read in this method, since each slot holds at most one child;
			// only the type name picks the branch.
			WorkWithDevicesInstance.ParseChildPath(path[0], out elementType, out elementIndex);
			// Removing the head segment changes the caller's list, so each level of the walk
			// consumes exactly one segment; for example, three segments pass through three
			// GetElement calls.
			path.RemoveAt(0);

			switch(elementType)
			{
				// Names are matched exactly as written, so case matters: "oneContent" matches but
				// "onecontent" falls to the default branch and throws.
				case "table":
					if (this.Table != null)
					{
						return this.Table.GetElement(path);
					}
					// When the named slot is empty, the switch breaks and the method returns null
					// instead of throwing.
					break;
				case "grid":
					if (this.Grid != null)
					{
						return this.Grid.GetElement(path);
					}
					break;
				case "tab":
					if (this.Tab != null)
					{
						return this.Tab.GetElement(path);
					}
					break;
				case "group":
					if (this.Group != null)
					{
						return this.Group.GetElement(path);
					}
					break;
				case "data":
					if (this.Data != null)
					{
						return this.Data.GetElement(path);
					}
					break;
				case "uc":
					if (this.Uc != null)
					{
						return this.Uc.GetElement(path);
					}
					break;
				case "ucw":
					if (this.Ucw != null)
					{
						return this.Ucw.GetElement(path);
					}
					break;
				case "action":
					if (this.Action != null)
					{
						return this.Action.GetElement(path);
					}
					break;
				case "textblock":
					if (this.Textblock != null)
					{
						return this.Textblock.GetElement(path);
					}
					break;
				case "image":
					if (this.Image != null)
					{
						return this.Image.GetElement(path);
					}
					break;
				case "search":
					if (this.Search != null)
					{
						return this.Search.GetElement(path);
					}
					break;
				case "oneContent":
					if (this.OneContent != null)
					{
						return this.OneContent.GetElement(path);
					}
					break;
				case "allContent":
					if (this.AllContent != null)
					{
						return this.AllContent.GetElement(path);
					}
					break;
				case "component":
					if (this.Component != null)
					{
						return this.Component.GetElement(path);
					}
					break;
				case "html":
					if (this.Html != null)
					{
						return this.Html.GetElement(path);
					}
					break;
				case "actiongroup":
					if (this.Actiongroup != null)
					{
						return this.Actiongroup.GetElement(path);
					}
					break;
				case "simplegrid":
					if (this.Simplegrid != null)
					{
						return this.Simplegrid.GetElement(path);
					}
					break;
				case "errorviewer":
					if (this.Errorviewer != null)
					{
						return this.Errorviewer.GetElement(path);
					}
					break;
				case "contentholder":
					if (this.Contentholder != null)
					{
						return this.Contentholder.GetElement(path);
					}
					break;
				case "embeddedpage":
					if (this.Embeddedpage != null)
					{
						return this.Embeddedpage.GetElement(path);
					}
					break;
				case "hyperlink":
					if (this.Hyperlink != null)
					{
						return this.Hyperlink.GetElement(path);
					}
					break;
				case "horizontalrule":
					if (this.Horizontalrule != null)
					{
						return this.Horizontalrule.GetElement(path);
					}
					break;
				case "section":
					if (this.Section != null)
					{
						return this.Section.GetElement(path);
					}
					break;
				default:
					// An unknown segment name throws, while a known name with an empty slot
					// returns null, so callers can tell a bad path from a missing child.
					throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", elementType, this.GetType()));
			}
			return null;
		}

		#endregion
		#region ToString

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="System.Object"/>.
		/// </returns>
		public override string ToString ()
		{
			// Every item shows the same fixed label; it does not reflect Id or content.
			return "(item)";
		}
		#endregion
	}
}
