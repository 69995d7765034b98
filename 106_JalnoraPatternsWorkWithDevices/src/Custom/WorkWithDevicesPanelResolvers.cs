/*
 * Decides whether a panel property is shown, what its default is and which choices its combo
 * lists. All three depend on the "object" property holding a WorkWithDevices entity that is also
 * an IMultiCallableObject. GetCallPaths turns that object's two-level member tree into
 * "level.panel" strings. The resolver's default is the first such path, and the editor offers
 * every path.
 */
using System.Drawing.Design;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Patterns.Helpers;
using Jalnora.Architecture.Common;
using System.Linq;
using CaldaTro.Common.Core.SD;
using CaldaTro.Common.Objects;
using System;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    public class WorkWithDevicesPanelResolvers : IVisibleResolver, IDefaultResolver
    {
		public bool IsVisible(IPropertyBag properties)
        {
            KBObject obj = properties.GetPropertyValue<KBObject>("object");
			// The cast to Entity runs only after the null check succeeds, and it throws
			// InvalidCastException for any other KBObject type.
			return obj != null && ((Entity)obj).Type == ObjClass.WorkWithDevices;
        }

        public string[] GetDependencies()
        {
            // Names the single property that IsVisible and GetDefaultValue read.
            return new string[] { "object" }; 
        }

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject obj = properties.GetPropertyValue<KBObject>("object");
			if (obj != null && ((Entity)obj).Type == ObjClass.WorkWithDevices)
			{
				IMultiCallableObject callObj = obj as IMultiCallableObject;
				if (callObj != null)
				{
					// Returns true even when the object has no panels, and FirstOrDefault then
					// gives null; with level "A" holding panels "X" and "Y", the default is "A.X".
					value = WorkWithDevicesPanelTypeEditor.GetCallPaths(callObj).FirstOrDefault();
					return true;
				}
			}

			value = null;
			return false;
		}
    }

    class WorkWithDevicesPanelTypeEditor : PatternCustomTypeEditor
    {
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.Combo; }
		}

		public override void GetComboValues(PatternInstanceElement element, Jalnora.Packages.Patterns.Specification.SpecificationAttribute attribute, List<object> values)
		{
			KBObject obj = element.Attributes.GetPropertyValue<KBObject>("object");
			if (obj != null && ((Entity)obj).Type == ObjClass.WorkWithDevices)
			{
				IMultiCallableObject callObj = obj as IMultiCallableObject;
				if (callObj != null)
				{
                    // Paths are added in GetCallPaths order after whatever values the list already
                    // holds.
                    foreach (string path in GetCallPaths(callObj))
                        values.Add(path);
				}
			}
        }

		/// <summary>
		/// Lazy iterator that walks each level and then each panel inside it. Level "Main" with
		/// panels "List" and "Detail" yields "Main.List", then "Main.Detail". Levels without
		/// members contribute nothing.
		/// </summary>
		public static System.Collections.Generic.IEnumerable<string> GetCallPaths(IMultiCallableObject callObj)
		{
			foreach (IMultiCallableObject level in callObj.GetMembers())
			{
				foreach (IMultiCallableObject panel in level.GetMembers())
				{
					yield return level.MemberName + "." + panel.MemberName;
				}
			}
		}
    }
}
