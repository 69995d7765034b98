/*
 * Gathers the property sources shown for a grid. These are the grid element's own attributes, its
 * parent cell's attributes when it sits in a layout table cell, and its grid data attributes with
 * the name property hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class GridProperties : ControlProperties
	{
		public GridProperties(string typeName, Grid control) :
			base(typeName, control)
		{
		}

		public override IEnumerable<System.ComponentModel.ICustomTypeDescriptor> GetPropertiesExtenders()
		{
			PatternInstanceElement elem = Element;
			if (elem != null)
			{
				yield return elem.Attributes;

				if (elem.Parent != null)
				{
					// Only a parent of type LayoutTableCell adds its attributes; for any other
					// parent the grid data is still looked up.
					if (elem.Parent.Type == "LayoutTableCell")
					{
						yield return elem.Parent.Attributes;
					}

					PatternInstanceElement gridData = LayoutReferenceHelper.GetGridData(elem);
					if (gridData != null)
					{
						yield return new GridDataWrapper(gridData.Attributes);
					}
				}
			}
		}

		private class GridDataWrapper : CustomTypeDescriptorWrapper
		{
			public GridDataWrapper(PatternInstanceElementAttributes atts)
				: base(atts)
			{
			}

			/// <summary>
			/// Drops just the descriptor called "name" from the wrapped set, so the grid data's
			/// name is not exposed here while every other property passes through.
			/// </summary>
			public override System.ComponentModel.PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				var properties = base.GetProperties(attributes).OfType<System.ComponentModel.PropertyDescriptor>()
					.Where(p => p.Name != "name").ToArray();

				return new System.ComponentModel.PropertyDescriptorCollection(properties);
			}
		}
	}
}
