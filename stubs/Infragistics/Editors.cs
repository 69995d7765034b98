// Stand-in for Infragistics WinForms editors (UltraComboEditor, UltraDateTimeEditor): thin
// WinForms controls over ComboBox and DateTimePicker that list, select and edit values.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007 }
	public enum ButtonDisplayStyle { Always, OnMouseEnter, OnMouseEnterOrFocus, Never }
	public enum DropDownStyle { Default, DropDown, DropDownList }
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>A drop-down of value list items; the shown text is each item's DisplayText.</summary>
	public partial class UltraComboEditor : ComboBox, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		readonly Infragistics.Win.ValueList m_ValueList = new Infragistics.Win.ValueList();
		Infragistics.Win.DropDownStyle m_DropDownStyle;
		bool m_Filling;

		public UltraComboEditor()
		{
			base.DropDownStyle = ComboBoxStyle.DropDownList;
			m_ValueList.ValueListItems.Changed += delegate { Refill(); };
		}

		public event EventHandler SelectionChanged;
		/// <summary>Raised when the shown value changes, by selection or by typing.</summary>
		public event EventHandler ValueChanged;

		public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
		{
			get { return base.AutoCompleteMode == System.Windows.Forms.AutoCompleteMode.None ? Infragistics.Win.AutoCompleteMode.None : (Infragistics.Win.AutoCompleteMode)Enum.Parse(typeof(Infragistics.Win.AutoCompleteMode), base.AutoCompleteMode.ToString()); }
			set
			{
				AutoCompleteSource = AutoCompleteSource.ListItems;
				base.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.Default ? System.Windows.Forms.AutoCompleteMode.None : (System.Windows.Forms.AutoCompleteMode)Enum.Parse(typeof(System.Windows.Forms.AutoCompleteMode), value.ToString());
			}
		}

		protected override void OnDropDown(EventArgs e)
		{
			if (m_ValueList.DropDownListWidth > 0)
				DropDownWidth = m_ValueList.DropDownListWidth;
			base.OnDropDown(e);
		}

		public new Infragistics.Win.ValueListItemsCollection Items { get { return m_ValueList.ValueListItems; } }
		public Infragistics.Win.ValueList ValueList { get { return m_ValueList; } }
		public Infragistics.Win.EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

		public new Infragistics.Win.DropDownStyle DropDownStyle
		{
			get { return m_DropDownStyle; }
			set
			{
				m_DropDownStyle = value;
				base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDown ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>A read-only combo shows its value but doesn't drop down.</summary>
		public bool ReadOnly
		{
			// ReadOnly here only flips Enabled, so a read-only combo is also greyed out and takes
			// no focus; Infragistics keeps a read-only editor enabled and only blocks changes.
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		public new Infragistics.Win.ValueListItem SelectedItem
		{
			get { return base.SelectedItem as Infragistics.Win.ValueListItem; }
			set { base.SelectedItem = value; }
		}

		void Refill()
		{
			m_Filling = true;
			try
			{
				base.Items.Clear();
				foreach (Infragistics.Win.ValueListItem item in m_ValueList.ValueListItems)
					base.Items.Add(item);
			}
			finally
			{
				m_Filling = false;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!m_Filling && ValueChanged != null)
				ValueChanged(this, e);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!m_Filling && SelectionChanged != null)
				SelectionChanged(this, e);
		}
	}

	/// <summary>A date editor over DateTimePicker; FormatString is the shown date pattern.</summary>
	public class UltraDateTimeEditor : DateTimePicker
	{
		public Infragistics.Win.EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
		/// <summary>
		/// MaskInput is only stored here and never applied, and DisplayStyle and
		/// DropDownButtonDisplayStyle change nothing that is drawn, unlike Infragistics, where they
		/// set the input mask and the look.
		/// </summary>
		public string MaskInput { get; set; }

		public DateTime DateTime
		{
			get { return Value; }
			set { Value = value; }
		}

		public string FormatString
		{
			get { return CustomFormat; }
			set
			{
				CustomFormat = value;
				Format = DateTimePickerFormat.Custom;
			}
		}

		public bool ReadOnly
		{
			// As in the combo, ReadOnly here disables the whole picker.
			get { return !Enabled; }
			set { Enabled = !value; }
		}
	}
}
