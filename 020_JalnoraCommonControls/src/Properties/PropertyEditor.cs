/*
 * Looks the property up by name through TypeDescriptor on every access instead of caching a
 * descriptor, so each read reflects the object's current browsability, read-only state and
 * converter. A value can change in three ways: Enter or loss of focus in the text box, the button,
 * and Alt+Down. All three end in the Value setter, which stores the value, refreshes the controls
 * and raises ValueChanged. UpdateAppearance raises m_Updating while it rewrites the controls, so
 * ValidateText does not run in the middle of that rewrite.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.Common.Controls.Properties
{
    /// <summary>
    /// Edits one property of an object in a text box, with the property's type editor behind a
    /// button (a drop-down or a dialog) and, where the type editor paints values, a preview. The
    /// text is written back when it is validated; ValueChanged tells of each change.
    /// </summary>
    public class PropertyEditor : UserControl
    {
        internal readonly TextBox m_textBox = new TextBox();
        private readonly EditorButton m_Button = new EditorButton();
        private readonly PreviewControl m_Preview;
        private readonly object m_Data;
        private readonly string m_PropertyName;
        private EditorService m_Service;
        /// <summary>
        /// True only while UpdateAppearance runs. ValidateText returns early while it is set, so a
        /// validation fired while the controls are being rewritten does not store half-updated
        /// text.
        /// </summary>
        private bool m_Updating;

        public event PropertyValueChangedEventHandler ValueChanged;

        public PropertyEditor(object data, string propertyName)
        {
            m_Data = data;
            m_PropertyName = propertyName;
            m_Preview = new PreviewControl(this);

            Height = m_textBox.PreferredHeight;
            m_Preview.Dock = DockStyle.Left;
            m_Preview.Width = 20;
            m_Button.Dock = DockStyle.Right;
            m_Button.Width = 17;
            m_textBox.Dock = DockStyle.Fill;
            // The Fill text box is added first. WinForms docks the last-added controls first, so
            // the preview and the button claim their edges before the text box fills the rest.
            Controls.Add(m_textBox);
            Controls.Add(m_Preview);
            Controls.Add(m_Button);

            // The handler is on Validated, not TextChanged. The value is written only when focus
            // leaves the box (or on Enter), so partly typed text is never converted.
            m_textBox.Validated += (sender, e) => ValidateText();
            m_textBox.KeyDown += TextBox_KeyDown;
            m_Button.Click += (sender, e) => EditProperty();

            UpdateAppearance();
        }

        public string PropertyName
        {
            get { return m_PropertyName; }
        }

        private PropertyDescriptor Descriptor
        {
            // Looked up anew each time. It is null when the object has no property by that name,
            // and every member below treats null as nothing to show or edit.
            get { return TypeDescriptor.GetProperties(m_Data)[m_PropertyName]; }
        }

        public string DisplayName
        {
            get
            {
                PropertyDescriptor descriptor = Descriptor;
                return descriptor != null ? descriptor.DisplayName : m_PropertyName;
            }
        }

        /// <summary>
        /// The property's type editor, or null when it has none.
        /// </summary>
        public UITypeEditor Editor
        {
            get
            {
                PropertyDescriptor descriptor = Descriptor;
                return descriptor == null ? null : descriptor.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
            }
        }

        public object Value
        {
            get
            {
                PropertyDescriptor descriptor = Descriptor;
                return descriptor == null ? null : descriptor.GetValue(m_Data);
            }
            set
            {
                PropertyDescriptor descriptor = Descriptor;
                if (descriptor == null)
                    return;
                // The old value is read before SetValue and the new one is read back after it.
                // ValueChanged therefore reports what the property really holds, even if its
                // setter adjusts the value it is given.
                object old = descriptor.GetValue(m_Data);
                descriptor.SetValue(m_Data, value);
                UpdateAppearance();
                if (ValueChanged != null)
                    ValueChanged(this, new PropertyValueChangedEventArgs(m_PropertyName, old, descriptor.GetValue(m_Data)));
            }
        }

        public string ValueAsText
        {
            get
            {
                PropertyDescriptor descriptor = Descriptor;
                if (descriptor == null)
                    return string.Empty;
                object value = descriptor.GetValue(m_Data);
                TypeConverter converter = descriptor.Converter;
                // A converter that can produce strings is given a context and the current culture.
                // Otherwise Convert.ToString formats the value, and it gives an empty string for
                // null.
                return converter != null && converter.CanConvertTo(typeof(string))
                    ? converter.ConvertToString(new TypeDescriptorContext(descriptor, m_Data), CultureInfo.CurrentCulture, value)
                    : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Whether the property is shown: it exists and is browsable for the object now.
        /// </summary>
        public bool ControlVisible
        {
            get
            {
                PropertyDescriptor descriptor = Descriptor;
                return descriptor != null && descriptor.IsBrowsable;
            }
        }

        /// <summary>
        /// Shows the current value, read-only state and visibility of the property.
        /// </summary>
        public void UpdateAppearance()
        {
            m_Updating = true;
            try
            {
                PropertyDescriptor descriptor = Descriptor;
                // Visibility follows ControlVisible, so a property that stops being browsable
                // hides the whole control on the next refresh.
                Visible = ControlVisible;
                m_textBox.Text = ValueAsText;
                bool readOnly = descriptor == null || descriptor.IsReadOnly;
                m_textBox.ReadOnly = readOnly;
                UITypeEditor editor = Editor;
                UITypeEditorEditStyle style = editor == null ? UITypeEditorEditStyle.None : editor.GetEditStyle(new TypeDescriptorContext(descriptor, m_Data));
                bool standardValues = descriptor != null && descriptor.Converter != null && descriptor.Converter.GetStandardValuesSupported(new TypeDescriptorContext(descriptor, m_Data));
                // The button appears for a writable property whose type editor has an edit style,
                // or whose converter lists standard values. These are the two paths EditProperty
                // can take.
                m_Button.Visible = !readOnly && (style != UITypeEditorEditStyle.None || standardValues);
                // Only the Modal style sets IsDialog; drop-down editors and standard-value lists
                // leave it false.
                m_Button.IsDialog = style == UITypeEditorEditStyle.Modal;
                m_Preview.Visible = editor != null && editor.GetPaintValueSupported(new TypeDescriptorContext(descriptor, m_Data));
                m_Preview.Invalidate();
            }
            finally
            {
                m_Updating = false;
            }
        }

        /// <summary>
        /// Writes the typed text back to the property, through its converter. Text that does not
        /// convert is put back to the current value.
        /// </summary>
        public void ValidateText()
        {
            // Skipped while UpdateAppearance is running, and for read-only properties, whose text
            // cannot hold an edit.
            if (m_Updating || m_textBox.ReadOnly)
                return;
            PropertyDescriptor descriptor = Descriptor;
            // Text equal to the formatted current value is not an edit. Returning here avoids a
            // needless set and ValueChanged, for example each time focus leaves an untouched box.
            if (descriptor == null || m_textBox.Text == ValueAsText)
                return;
            try
            {
                object value = m_textBox.Text;
                // String properties take the text as it is. Other types go through the converter
                // when it can read strings; if it cannot, the raw string is passed to the setter.
                if (descriptor.PropertyType != typeof(string) && descriptor.Converter != null && descriptor.Converter.CanConvertFrom(typeof(string)))
                    value = descriptor.Converter.ConvertFromString(new TypeDescriptorContext(descriptor, m_Data), CultureInfo.CurrentCulture, m_textBox.Text);
                Value = value;
            }
            catch (Exception e)
            {
                // Only NotSupportedException, FormatException and ArgumentException count as bad
                // input, and the answer to them is to show the stored value again. Any other
                // exception is rethrown.
                if (e is NotSupportedException || e is FormatException || e is ArgumentException)
                    UpdateAppearance();
                else
                    throw;
            }
        }

        internal void SelectTextBox()
        {
            m_textBox.SelectAll();
        }

        /// <summary>
        /// Opens the property's type editor (or the list of its standard values) and stores what
        /// it returns.
        /// </summary>
        public void EditProperty()
        {
            PropertyDescriptor descriptor = Descriptor;
            if (descriptor == null || descriptor.IsReadOnly)
                return;
            // The editor service is created on first use and kept, so later edits reuse the same
            // drop-down host.
            if (m_Service == null)
                m_Service = new EditorService(this);
            TypeDescriptorContext context = new TypeDescriptorContext(descriptor, m_Data);
            UITypeEditor editor = Editor;
            // A type editor with an edit style takes precedence. The converter's standard values
            // are used only when there is no such editor.
            if (editor != null && editor.GetEditStyle(context) != UITypeEditorEditStyle.None)
            {
                object old = Value;
                object edited = editor.EditValue(context, m_Service, old);
                // The value is assigned only when the returned value differs by Equals, so an
                // editor that hands back the value it was given raises no ValueChanged.
                if (!Equals(edited, old))
                    Value = edited;
                return;
            }

            TypeConverter converter = descriptor.Converter;
            if (converter == null || !converter.GetStandardValuesSupported(context))
                return;
            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            foreach (object standard in converter.GetStandardValues(context))
                list.Items.Add(converter.ConvertToString(context, CultureInfo.CurrentCulture, standard));
            list.SelectedItem = ValueAsText;
            list.Width = Width;
            // The list's height is capped at 200 pixels.
            list.Height = Math.Min(list.PreferredHeight, 200);
            list.Click += (sender, e) => m_Service.CloseDropDown();
            m_Service.DropDownControl(list);
            // Once DropDownControl returns, whatever entry is selected is applied. If nothing was
            // clicked, that is the preselected entry, and ValidateText ignores it because it
            // equals the current text.
            if (list.SelectedItem != null)
            {
                m_textBox.Text = (string)list.SelectedItem;
                ValidateText();
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits without leaving the box; Alt+Down opens the editor, as it opens
            // drop-downs elsewhere in Windows.
            if (e.KeyCode == Keys.Enter)
            {
                ValidateText();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down && e.Alt)
            {
                EditProperty();
                e.Handled = true;
            }
        }
    }
}
