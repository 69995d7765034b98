/*
 * Computes grid widths in two ways. As a default resolver it needs a PropertyManager whose Owner
 * is an IControl, and it adds up the Width property of that control's children. The static
 * GetGridWidth instead builds a FORMATT property object for each attribute and takes the larger of
 * its Width and its title's width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Default width of a grid: the sum of its columns' widths.
	/// </summary>
	public class FormGridWidthDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// Added on both sides of a measured title; text forms skip it.
		/// </summary>
		private const int TITLE_SIDE_MARGIN = 4;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PropertyManager propManager = properties as PropertyManager;
			Jalnora.Common.Framework.Objects.IControl grid = propManager == null ? null : propManager.Owner as Jalnora.Common.Framework.Objects.IControl;
			if (grid == null)
			{
				value = null;
				return false;
			}
			int width = 0;
			// Children without a PropertiesObject add nothing, and a grid with no children gives 0
			// while still returning true.
			foreach (Jalnora.Common.Framework.Objects.IControl column in grid.Children)
			{
				PropertiesObject columnProps = column.PropertyObject as PropertiesObject;
				if (columnProps != null)
					width += columnProps.GetPropertyValue<int>("Width");
			}
			value = width;
			return true;
		}

		/// <summary>
		/// Width of a grid showing the attributes with the titles: each column is as wide as its
		/// attribute control or its title, the wider, plus one separator.
		/// </summary>
		public static int GetGridWidth(IEnumerable<ITypedObject> typedObjects, IEnumerable<string> colTitles, string formType)
		{
			bool text = Parts.Form.FormType.Text.ToString().Equals(formType);
			int width = 0;
			using (IEnumerator<string> titles = colTitles.GetEnumerator())
			{
				foreach (ITypedObject typedObject in typedObjects)
				{
					// Titles pair with attributes by position: a missing or null title counts as
					// empty, and surplus titles are ignored.
					string title = titles.MoveNext() && titles.Current != null ? titles.Current : string.Empty;
					PropertiesObject column = new PropertiesObject(PropDefinitionFactory.GetWinControlPropDefinition("FORMATT"));
					PropertyContextHelper.SetModelProperty(column, typedObject.Model);
					column["FormType"] = formType;
					column["AttID"] = new AttributeVariableReference(typedObject);
					// Text forms count characters; other forms measure pixels in the column's
					// font, or the system default font, plus 8. Example: Width 80 and a 70-pixel
					// title give max(80, 78) + 1 = 81.
					int titleWidth = text ? title.Length : TextMetrics.GetTextWidth(column.GetPropertyValue<Font>("Font") ?? SystemFonts.DefaultFont, title) + TITLE_SIDE_MARGIN * 2;
					width += Math.Max((int)column["Width"], titleWidth) + 1;
				}
			}
			return width;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
