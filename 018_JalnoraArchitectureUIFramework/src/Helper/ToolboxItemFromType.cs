/*
 * Presents a component type as a toolbox entry. The name is translated through the Messages
 * resources at construction, and dragging produces a DataObject holding a
 * System.Drawing.Design.ToolboxItem built from the type. GetToolboxItem chooses how to build that
 * item from the type's ToolboxItemAttribute, and Select always reports a drag action.
 */
using System;
using Jalnora.Architecture.UI.Framework.Controls;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Jalnora.Architecture.UI.Framework.Resources;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class ToolboxItemFromType : IToolboxItem
	{
		string name;
		System.Drawing.Icon image;
		Type type;

		public ToolboxItemFromType(string name, System.Drawing.Icon image, Type type)
		{
			this.name = GetTranslatedName(name);
			this.image = image;
			this.type = type;
		}

		public virtual string GetTranslatedName(string name)
		{
			// GetString returns null when no resource has this key, so Name can be null. Because
			// this method is virtual and called from the constructor, an override runs before the
			// subclass constructor body.
			return Messages.ResourceManager.GetString(name, Messages.Culture);
		}

		#region IToolboxItem Members

		public System.Drawing.Icon Image
		{
			get { return this.image; }
		}

		public string Name
		{
			get { return this.name; }
		}

		public object DragDataObject
		{
			get
			{
				// A new item and DataObject are built on every read, and GetToolboxItem throws
				// ArgumentNullException when the type is null.
				System.Drawing.Design.ToolboxItem toolboxItem = GetToolboxItem(type);

				DataObject dataObject = new DataObject();
				dataObject.SetData(typeof(System.Drawing.Design.ToolboxItem), toolboxItem);

				return dataObject;
			}
		}
		#endregion

		internal static System.Drawing.Design.ToolboxItem GetToolboxItem(Type toolType)
		{
			if (toolType == null)
				throw new ArgumentNullException("toolType");

			System.Drawing.Design.ToolboxItem ti = null;
			// Public, non-abstract IComponent types take this branch, and their item is chosen
			// from the ToolboxItemAttribute.
			if ((toolType.IsPublic || toolType.IsNestedPublic)
				&& typeof(IComponent).IsAssignableFrom(toolType)
				&& !toolType.IsAbstract)
			{
				ToolboxItemAttribute attr = (ToolboxItemAttribute)TypeDescriptor.GetAttributes(toolType)[typeof(ToolboxItemAttribute)];
				// A non-default attribute names a custom item type. A constructor taking Type is
				// preferred; otherwise a parameterless one is used, followed by Initialize. If
				// neither exists, the result stays null.
				if (attr != null && !attr.IsDefaultAttribute())
				{
					Type itemType = attr.ToolboxItemType;
					if (itemType != null)
					{ // try to find a ctor that takes a type                        
						ConstructorInfo ctor = itemType.GetConstructor(new Type[] { typeof(Type) });
						if (ctor != null)
						{
							ti = (System.Drawing.Design.ToolboxItem)ctor.Invoke(new object[] { toolType });
						}
						else
						{
							// fallback to a parameterless ctor with an initialize...
							ctor = itemType.GetConstructor(new Type[0]);
							if (ctor != null)
							{
								ti = (System.Drawing.Design.ToolboxItem)ctor.Invoke(new object[0]);
								ti.Initialize(toolType);
							}
						}
					}
				}
				else if (attr.Equals(ToolboxItemAttribute.None))
				{ // marked not to have one
				}
				else
				{
					// The default attribute yields a standard ToolboxItem for the type, while
					// ToolboxItemAttribute.None above yields null.
					ti = new System.Drawing.Design.ToolboxItem(toolType);
				}
			}
			//see if it might be a toolbox item itself...
			else if (typeof(System.Drawing.Design.ToolboxItem).IsAssignableFrom(toolType))
			{
				try
				{
					// Types that are themselves ToolboxItem subclasses are created directly, with
					// non-public constructors allowed; a failing constructor leaves the result
					// null.
					ti = (System.Drawing.Design.ToolboxItem)Activator.CreateInstance(toolType, true);
				}
				catch
				{ //ok, we're guessing after all...
				}
			}

			return ti;
		}

		public ToolBoxAction Select()
		{
			return ToolBoxAction.Drag;
		}
	}
}
