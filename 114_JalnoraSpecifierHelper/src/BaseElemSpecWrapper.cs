/*
 * Base for the form-element wrappers: it holds the wrapped FormElement, an id and a parent, and
 * builds the lit_i fact from the subclass token and a property list. Subclasses extend the list by
 * calling this version first and then appending their own terms. Helpers turn border style,
 * alignment and text-mode colors into Prolog terms. Initialize must run before anything reads
 * Element, which ElemSpecFactory does on creation.
 */
using System;
using System.Drawing;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using FORMTEXT = CaldaTro.Common.Properties.FORMTEXT;
using Jalnora.Specifier.Helper.ToProlog;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper
{
	internal abstract class BaseElemSpecWrapper : IElemSpecWrapper
	{
		FormElement m_Elem;
		int m_Id;
		IElemSpecWrapper m_Parent;
		public abstract string GetToken(int id, int parentId);

		public void Initialize(FormElement elem)
		{
			m_Elem = elem;
		}

		protected FormElement Element { get { return m_Elem; } }
		#region IElemSpecWrapper
		public int Id
		{
			set { m_Id = value; }
			get { return m_Id; }
		}

		public string GetLit_i(int id, int litContainerId, int parentId)
		{
			// Token and property list both come from the most derived overrides, so one call
			// yields the whole element-specific literal.
			return AssertLines.lit_i(id, litContainerId, GetToken(id, parentId), GetLit_i_PropList(id, parentId));
		}

		protected
		virtual string GetLit_i_PropList(int id, int parentId)
		{
			StringBuilder sbPropList = new StringBuilder();
			sbPropList.AppendFormat("id({0})", id);

			foreach (PropertyManager.PropertySpecDescriptor itemProp in Element.GetPropertiesDescriptors())
			{
				string mask;

				// Only properties whose descriptor carries this flag are written; its value is a
				// format mask whose {0} slot receives the converted value at the end of the loop.
				if (!itemProp.HasFlag("SpecificationLit_iNameFormat", out mask))
					continue;

				// Non-browsable properties also need the Specificable flag, and an IfNotText value
				// for it drops them on text forms.
				if (itemProp.Attributes.Contains(System.ComponentModel.BrowsableAttribute.No))
				{
					string lit_iSpec;
					if (!itemProp.HasFlag("Specificable", out lit_iSpec))
						continue;

					if (lit_iSpec.Equals("IfNotText") &&
							FormType.Text.ToString().Equals(this.Element["FormType"]))
						continue;
				}

				object propValue = itemProp.GetValue(this.m_Elem);

				if (propValue is Color)
				{
					// For a Color, the mask text before the first parenthesis goes to
					// PrepareColorToProlog, e.g. back({0}) passes back; a mask without a
					// parenthesis leaves the Color as is.
					int ivf = mask.IndexOf('(');

					if (ivf != -1)
					{
						propValue = ToProlog.PropertiesSpec.PrepareColorToProlog((Color)propValue,
																				 id, mask.Substring(0, ivf));
					}
				}

				string prologType;
				string propPrologValue = ToProlog.PropertiesSpec.ConvertValueToProlog(itemProp, (IPropertyBag)this.m_Elem, propValue, false, out prologType);
				sbPropList.Append(", ");
				sbPropList.AppendFormat(mask, propPrologValue);
			}

			if (!(this is TabPageSpecWrapper))
			{
				// Prolog gets left, top, right, bottom: Left 10, Top 5, Width 100 and Height 20
				// give rect(10,5,110,25).
				Rectangle propRect = new Rectangle((int)Element["Left"], (int)Element["Top"], (int)Element["Width"], (int)Element["Height"]);
				object formType = Element["FormType"];

				if (FormType.Text.ToString().Equals(formType))
				{
					// On text forms positions and sizes are scaled by the text grid cell, e.g.
					// Left 2 becomes twice the cell width.
					propRect.X *= FormClass.TextGridSize.Width;
					propRect.Y *= FormClass.TextGridSize.Height;
					propRect.Width *= FormClass.TextGridSize.Width;
					propRect.Height *= FormClass.TextGridSize.Height;
				}

				if (this is LineElemSpecWrapper)
				{
					// Orientation 0 zeroes the height and any other value zeroes the width, so the
					// example above becomes rect(10,5,110,5) for orientation 0.
					int orientation = (int)Element["Orientation"];
					if (orientation == 0)
						propRect.Height = 0;
					else
						propRect.Width = 0;
				}

				if (this is AttributeElemSpecWrapper && FormAttWidthDefaultResolver.ShowPromptButton(Element))
				{
					// With a prompt button the attribute loses 20 from its width: Left 10 with
					// Width 100 then ends at right 90.
					propRect.Width -= 20;
				}

				sbPropList.AppendFormat(", rect({0},{1},{2},{3})", propRect.Left, propRect.Top, propRect.Right, propRect.Bottom);
			}
			else
			{
				// Tab pages compute no rect of their own; one is written only under a tab control
				// parent, from that control's size, and is omitted otherwise.
				if (Parent is TabElemSpecWrapper)
				{
					// Hard code le chagnement taille du tabpage.
					sbPropList.AppendFormat(", rect(5,29,{0},{1})", ((TabElemSpecWrapper)this.Parent).Element.GetPropertyValue<int>("Width"),
																((TabElemSpecWrapper)this.Parent).Element.GetPropertyValue<int>("Height"));
				}
			}

			return sbPropList.ToString();
		}

		public virtual bool IsLit_iContainer { get { return true; } }

		public bool HasLit_i { get { return true; } }

		#endregion
		public virtual void AddChild(IElemSpecWrapper child) { }

		public virtual void AssertBeforeLines(int id) { }

		public virtual void AssertAfterLines(int id) { }

		protected string GetOutStyle()
		{
			// Unknown styles give none; 3d is quoted because a Prolog atom that starts with a
			// digit must be.
			switch((FORMTEXT.BorderStyle_Enum)Element["BorderStyle"])
			{
				case FORMTEXT.BorderStyle_Enum.None: return "none";
				case FORMTEXT.BorderStyle_Enum.Single: return "single";
				case FORMTEXT.BorderStyle_Enum.V_3d: return "'3d'";
			}
			return "none";
		}

		protected string GetAlign()
		{
			string align = ((FormElement)Element).GetPropertyValue<string>("HorizontalAlignment");
			if (align == null)
				return "left";
			return align.ToLower();
		}

		protected string GetPropertyAsProlog(string propName)
		{
			if (Element != null)
			{
				return ToProlog.PropertiesSpec.GetPropertyAsProlog(Element, Element, propName, null, false);
			}
			return null;

		}
		public IElemSpecWrapper Parent
		{
			set { m_Parent = value; }
			get { return m_Parent; }
		}

		protected string GxColor(string foreColorPropName, string backColorPropName)
		{
			String result;
			if (backColorPropName == null)
				result = string.Format("'{0}','BLK'", GxColor(foreColorPropName));
			else
				result = string.Format("'{0}','{1}'", GxColor(foreColorPropName), GxColor(backColorPropName));

			// GRN+ on BLK is the pair the text canvas declares as defgxcolor, and it collapses to
			// the empty list; a null back property fixes the background to BLK.
			if (result.Equals("'GRN+','BLK'"))
				return "[]";
			return result;
		}

		string GxColor(string propName)
		{
			// A missing or non-TextColor value, or a color not listed below, yields BLK.
			TextColor color = Element[propName] as TextColor;
			if (color != null)
			{
				if (color.Color == Color.Black)
					return "BLK";
				if (color.Color == Color.Maroon)
					return "RED";
				if (color.Color == Color.Green)
					return "GRN";
				if (color.Color == Color.Olive)
					return "BRW";
				if (color.Color == Color.Navy)
					return "BLU";
				if (color.Color == Color.Purple)
					return "MGN";
				if (color.Color == Color.Teal)
					return "CYN";
				if (color.Color == Color.Gray)
					return "BLK+";
				if (color.Color == Color.Silver)
					return "WHT";
				if (color.Color == Color.Red)
					return "RED+";
				if (color.Color == Color.Lime)
					return "GRN+";
				if (color.Color == Color.Yellow)
					return "YLW";
				if (color.Color == Color.Blue)
					return "BLU+";
				if (color.Color == Color.Fuchsia)
					return "MGN+";
				if (color.Color == Color.Aqua)
					return "CYN+";
				if (color.Color == Color.White)
					return "WHT+";
			}
			return "BLK";
		}
	}
}
