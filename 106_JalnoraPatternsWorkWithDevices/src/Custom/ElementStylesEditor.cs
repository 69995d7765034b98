/*
 * A dialog for editing a list of ElementStyle objects in place. Each row shows a 1-based index and
 * the style's text form, and keeps the style object in its Tag. Selecting a row loads that style's
 * value and unit into the text box and radio buttons. Editing those controls writes straight back
 * onto the selected style and refreshes its row text. Window position and list layout are restored
 * in the constructor and saved on closing, under one settings section.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers;
using System.ComponentModel;
using Jalnora.Patterns.WorkWithDevices.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public partial class ElementStylesEditor : Form
	{
		public ElementStylesEditor(IList<ElementStyle> styles, string propertyName, string itemName, string sizeName, bool canBePlatformDefault)
		{
			InitializeComponent();

			this.Text = propertyName;
			columnHeader1.Text = itemName;
			columnHeader2.Text = sizeName;

			// Rows are loaded before the saved layout is restored, so restored list settings apply
			// to a filled list.
			LoadData(styles);
			RestorePosition();

			if (!canBePlatformDefault)
			{
				radioButtonPD.Visible = false;
			}
		}

		#region Private members

		/// <summary>
		/// Both StorePosition and RestorePosition use this key, so saved and restored settings
		/// match.
		/// </summary>
		const string SECTION_NAME = "WorkWithDevices.ElementStylesEditor";

		void StorePosition()
		{
			ConfigurationHelper.SetUserSettingPosition(SECTION_NAME, this);
			ConfigurationHelper.SetUserSettingListView(SECTION_NAME, listViewSizes);
		}
		void RestorePosition()
		{
			ConfigurationHelper.GetUserSettingPosition(SECTION_NAME, this);
			ConfigurationHelper.GetUserSettingListView(SECTION_NAME, listViewSizes);
		}

		void LoadData(IList<ElementStyle> styles)
		{
			int index = 1;

			foreach (var elementStyle in styles)
			{
				// The Tag holds the style object itself, so every edit handler changes the
				// caller's object.
				ListViewItem li = listViewSizes.Items.Add(index.ToString());
				li.SubItems.Add(ElementStyleConverter.ElementStyleToString(elementStyle));
				li.Tag = elementStyle;

				// Only the first row starts selected; an empty list leaves nothing selected.
				if (index == 1)
				{
					li.Selected = true;
				}

				index++;
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			StorePosition();

			base.OnClosing(e);
		}

		private void radioButtonPercentage_CheckedChanged(object sender, EventArgs e)
		{
			ChangeUnit(ElementStyleUnit.Percent);
			UpdateValueEnable();
		}

		private void radioButtonDIP_CheckedChanged(object sender, EventArgs e)
		{
			ChangeUnit(ElementStyleUnit.Dip);
			UpdateValueEnable();
		}

		private void radioButtonPD_CheckedChanged(object sender, EventArgs e)
		{
			ChangeUnit(ElementStyleUnit.PlatformDefault);
			UpdateValueEnable();
		}

		/// <summary>
		/// A platform-default unit carries no number, so the value controls are disabled for it.
		/// </summary>
		private void UpdateValueEnable()
		{
			labelValue.Enabled = textBoxValue.Enabled = !radioButtonPD.Checked;
		}

		private void ChangeUnit(ElementStyleUnit unit)
		{
			// The list view has MultiSelect off, so this loop touches at most one item.
			foreach (ListViewItem li in listViewSizes.SelectedItems)
			{
				ElementStyle elementStyle = li.Tag as ElementStyle;

				elementStyle.Unit = unit;

				li.SubItems[1].Text = ElementStyleConverter.ElementStyleToString(elementStyle);
			}
		}

		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			int value;

			// Text that does not parse, such as "" or "12a", leaves the style's value unchanged.
			if (int.TryParse(textBoxValue.Text, out value))
			{
				foreach (ListViewItem li in listViewSizes.SelectedItems)
				{
					ElementStyle elementStyle = li.Tag as ElementStyle;

					elementStyle.Value = value;

					li.SubItems[1].Text = ElementStyleConverter.ElementStyleToString(elementStyle);
				}
			}
		}

		private void listViewSizes_SelectedIndexChanged(object sender, EventArgs e)
		{
			ElementStyle elementStyle = null;

			// Takes only the first selected item, then stops.
			foreach (ListViewItem li in listViewSizes.SelectedItems)
			{
				elementStyle = li.Tag as ElementStyle;
				break;
			}

			// With no selection, every editing control is disabled.
			labelValue.Enabled = textBoxValue.Enabled = groupBoxUnit.Enabled = radioButtonPercentage.Enabled = radioButtonDIP.Enabled = radioButtonPD.Enabled = (elementStyle != null);

			if (elementStyle != null)
			{
				// Setting Text raises TextChanged, which writes this same value back to the style.
				textBoxValue.Text = elementStyle.Value.ToString();

				radioButtonPercentage.Checked = elementStyle.Unit == ElementStyleUnit.Percent;
				radioButtonDIP.Checked = elementStyle.Unit == ElementStyleUnit.Dip;
				radioButtonPD.Checked = elementStyle.Unit == ElementStyleUnit.PlatformDefault;

				UpdateValueEnable();
			}
			else
			{
				textBoxValue.Text = string.Empty;

				// Clearing the buttons fires their CheckedChanged handlers, but with no selected
				// items ChangeUnit changes nothing.
				radioButtonPercentage.Checked = radioButtonDIP.Checked = radioButtonPD.Checked = false;
			}
		}

		#endregion
	}
}
