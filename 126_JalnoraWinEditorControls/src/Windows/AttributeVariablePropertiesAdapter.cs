/*
 * Connects an AttributeVariableControl to the property editor: the adapter lists which visual
 * properties can be edited, sends ControlType changes to the control's SetView, and redraws the
 * inner control from the properties object. On load and in CustomUpdateControl the fill colour is
 * worked out first. The control type then decides what is shown: a translated title, a set of
 * generated radio buttons, the attribute's name, or a list holding one item. Two small
 * visual-property classes convert border style and text alignment between their stored values and
 * the values shown in the editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Windows.Forms.Design;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.UIControls.WinProps;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.UIControls;
using CaldaTro.Common.Objects.Translations;

namespace Jalnora.WinEditor.Controls.Windows
{
	class AttributeVariablePropertiesAdapter:PropertiesAdapter
	{
		/// <summary>
		/// Horizontal inset in pixels, applied on both the left and right of each generated radio
		/// button.
		/// </summary>
		private const int RADIO_X_MARGIN = 8;
		AttributeVariableControl m_Control;

		#region Constructor

		public AttributeVariablePropertiesAdapter(AttributeVariableControl control, PropertiesObject props)
			:base(control, props)
		{
			this.m_Control = control;
		}

		#endregion

		public override void SetValue(VisualProperty visualProp, object value)
		{
			// ControlType is handled only by switching the control's view and is not passed to the
			// base adapter; every other property goes to the base.
			if (visualProp.VisualName == "ControlType")
				m_Control.SetView((ControlType)value);
			else
				base.SetValue(visualProp, value);
		}

		
		#region Visual properties

		/// <summary>
		/// Yields the base properties first, then the font, fore colour, border, alignment and
		/// control type entries this control adds.
		/// </summary>
		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty visualProp in base.GetControlProperties())
			{
				yield return visualProp;
			}

			yield return new AttributeVisualProperty("Font");
			yield return new AttributeVisualProperty("ForeColor");
			yield return new AttributeBorderStyleVisualProperty();
			yield return new HorizontalAlignmentVisualProperty();

			yield return new VisualProperty("ControlType");
		}

		#endregion

		public override void OnControlLoaded()
		{
			base.OnControlLoaded();
			UpdateControlFill(m_Properties, m_Control);
		}

		/// <summary>
		/// When Fill is false or BackColor is transparent, the inner control takes the parent's
		/// back colour, or SystemColors.Window if there is no parent, so it blends into its
		/// container.
		/// </summary>
		private void UpdateControlFill(PropertiesObject properties, Control control)
		{
			AttributeVariableControl variableControl = control as AttributeVariableControl;

			Color backColor = properties.GetPropertyValue<Color>("BackColor");

			bool fill = properties.GetPropertyValue<bool>("Fill");
			if (!fill)
				backColor = Color.Transparent;

			if (backColor == Color.Transparent)
			{
                if (control.Parent != null)
                    backColor = control.Parent.BackColor;
                else
                    backColor = SystemColors.Window;
			}
			variableControl.InnerControl.BackColor = backColor;
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			KBModel model = ResolverHelper.GetModel(properties);
			AttributeVariableControl variableControl = control as AttributeVariableControl;
			// Fill is applied for every control type before the switch.
			UpdateControlFill(properties, control);

			ControlType controlType = properties.GetPropertyValue<ControlType>("ControlType");

			switch (controlType)
			{
				case ControlType.Radio:
				case ControlType.Check:
					variableControl.BorderStyle = BorderStyle.None;

					// The title is replaced by its translation from TranslationCache when one
					// exists; otherwise the raw title is shown.
					string text = properties.GetPropertyValue<string>("ControlTitle");
					string translation = TranslationCache.GetTranslationFor(model.KB, text);
					if (translation != null) 
						text = translation;

					variableControl.InnerControl.Text = text;

					// Check stops once the text is set; only Radio goes on to rebuild its option
					// buttons.
					if (controlType == ControlType.Check)
						return;

					Font fieldFont = properties.GetPropertyValue<Font>("Font");
					Color controlForeColor = properties.GetPropertyValue<Color>("ForeColor");
					// Buttons from earlier updates are removed first so that repeated updates do
					// not stack them.
					variableControl.InnerControl.Controls.Clear();
					Rectangle r = variableControl.InnerControl.ClientRectangle;
					int iCurrentPos = 1;

					CT_GXTXVAL_type ct = properties.GetPropertyValue<CT_GXTXVAL_type>("ControlValues");
					if (ct != null)
					{
						// The client height is split into one slot per value plus one for the
						// title, using integer division: a height of 100 with 3 values gives 25,
						// so the buttons' tops are 25, 50 and 75.
						int radioButtonHeight = (r.Bottom - r.Top) / (ct.Data.Count + 1);

						foreach (KeyValuePair<string, string> radioValue in ct.Data)
						{
							RadioButton rb = new RadioButton();
							rb.Left = RADIO_X_MARGIN;
							rb.Width = r.Width - 2 * RADIO_X_MARGIN;
							rb.Top = iCurrentPos * radioButtonHeight;


							// With no title, each button moves up a third of a row; with a row of
							// 25 that is 8 pixels, so the first top becomes 17.
							if (String.IsNullOrEmpty(text))
								rb.Top -= radioButtonHeight / 3;

							rb.Height = radioButtonHeight;
							rb.Font = fieldFont;
							rb.ForeColor = controlForeColor;

							// The option's key is shown, translated when a translation exists.
							translation = TranslationCache.GetTranslationFor(model.KB, radioValue.Key);
							if (translation != null)
								rb.Text = translation;
							else
								rb.Text = radioValue.Key;

							variableControl.InnerControl.Controls.Add(rb);

							iCurrentPos++;
						}

					}
					
					break;

				case ControlType.Edit:
				case ControlType.ComboBox:
				case ControlType.DynCombo:
					AttributeVariableReference attribute = properties.GetPropertyValue<AttributeVariableReference>("AttID");
					// Without an attribute reference, the inner text is left as it was.
					if (attribute == null)
						return;

					variableControl.InnerControl.Text = attribute.Name;
					break;

				case ControlType.ListBox:
				case ControlType.DynListBox:
					ListBox innerListBox = variableControl.InnerControl as ListBox;
					// The list is emptied and then holds only the attribute's name, if one is set.
					innerListBox.Items.Clear();
					AttributeVariableReference attribute2 = properties.GetPropertyValue<AttributeVariableReference>("AttID");
					if (attribute2 != null)
						innerListBox.Items.Add(attribute2.Name);
					break;

				default:
					break;
			}
		}
	}

	class AttributeBorderStyleVisualProperty : AttributeVisualProperty
	{
		public AttributeBorderStyleVisualProperty()
			: base("BorderStyle")
		{

		}

		/// <summary>
		/// The stored value is unboxed straight to BorderStyle for the editor; FromVisibleValue
		/// turns it back into an int for storage.
		/// </summary>
		public override object ToVisibleValue(object value, KBModel model)
		{
			return (BorderStyle)value;
		}

		public override object FromVisibleValue(object value)
		{
			return (int)value;
		}
	}

	class HorizontalAlignmentVisualProperty : AttributeVisualProperty
	{
		public HorizontalAlignmentVisualProperty()
			: base("HorizontalAlignment", "TextAlign")
		{

		}

		/// <summary>
		/// Maps the lowercase stored strings to alignments; any other string, such as "Left" or
		/// "justify", shows as Left.
		/// </summary>
		public override object ToVisibleValue(object value, KBModel model)
		{
			string textAlign = (string)value;
			switch (textAlign)
			{
				case "left":
					return HorizontalAlignment.Left;
				case "center":
					return HorizontalAlignment.Center;
				case "right":
					return HorizontalAlignment.Right;
				default:
					return HorizontalAlignment.Left;
			}
		}

		/// <summary>
		/// Inverse of ToVisibleValue; any alignment not listed is stored as "left".
		/// </summary>
		public override object FromVisibleValue(object value)
		{
			HorizontalAlignment alignment = (HorizontalAlignment)value;
			switch (alignment)
			{
				case HorizontalAlignment.Left:
					return "left";
				case HorizontalAlignment.Center:
					return "center";
				case HorizontalAlignment.Right:
					return "right";
				default:
					return "left";
			}
		}
	}
}
