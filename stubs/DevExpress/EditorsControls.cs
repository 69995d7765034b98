// Stand-in for DevExpress.XtraEditors.Controls: editor buttons, combo items, the event arguments of
// the editors and the text-box menu localizer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, Combo, SpinUp, SpinDown, Glyph, OK, Close, Left, Right, Up, Down }

    public enum ShowDropDown { Never, SingleClick, DoubleClick }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
            Width = -1;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            IsLeft = isLeft;
            Image = image;
        }

        public ButtonPredefines Kind { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public bool IsLeft { get; set; }
        /// <summary>Width in pixels; -1 for the standard width.</summary>
        public int Width { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        internal EditorButtonCollection Owner { get; set; }

        /// <summary>Place of the button among the editor's buttons.</summary>
        public int Index { get { return Owner != null ? Owner.IndexOf(this) : -1; } }

        /// <summary>The text the button shows: its caption, else the sign of its kind.</summary>
        internal string Text
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                    return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "\u25BE";
                    case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.SpinDown: return "\u25BE";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Right: return ">";
                    case ButtonPredefines.Up: return "\u25B4";
                    case ButtonPredefines.Down: return "\u25BE";
                    case ButtonPredefines.Close: return "x";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        private readonly List<EditorButton> m_Buttons = new List<EditorButton>();

        public int Count { get { return m_Buttons.Count; } }
        public EditorButton this[int index] { get { return m_Buttons[index]; } }

        public void Add(EditorButton button)
        {
            button.Owner = this;
            m_Buttons.Add(button);
        }

        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
                Add(button);
        }

        public void Clear() { m_Buttons.Clear(); }
        public int IndexOf(EditorButton button) { return m_Buttons.IndexOf(button); }

        public IEnumerator<EditorButton> GetEnumerator() { return m_Buttons.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Buttons.GetEnumerator(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs() { }
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
            Valid = true;
            ErrorText = string.Empty;
        }

        public object Value { get; set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>The items a combo box lists.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private readonly RepositoryItemComboBox m_Properties;
        private readonly ArrayList m_Items = new ArrayList();

        public ComboBoxItemCollection(RepositoryItemComboBox properties)
        {
            // This stub keeps the owner but never notifies it when items change, unlike the
            // DevExpress collection, which raises CollectionChanged so that the editor refreshes.
            m_Properties = properties;
        }

        public int Count { get { return m_Items.Count; } }
        public object this[int index] { get { return m_Items[index]; } }

        public int Add(object item) { return m_Items.Add(item); }
        public void AddRange(object[] items) { m_Items.AddRange(items); }
        public void Clear() { m_Items.Clear(); }
        public int IndexOf(object item) { return m_Items.IndexOf(item); }

        /// <summary>The text the list shows for an item.</summary>
        public virtual string GetItemDescription(object item)
        {
            return item == null ? string.Empty : item.ToString();
        }

        public IEnumerator GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public enum StringId
    {
        TextBoxMenuUndo, TextBoxMenuCut, TextBoxMenuCopy, TextBoxMenuPaste, TextBoxMenuDelete, TextBoxMenuSelectAll
    }

    /// <summary>Gives the texts of the editors' own menus; Active can be replaced.</summary>
    public class Localizer
    {
        private static Localizer s_Active = new Localizer();

        public static Localizer Active
        {
            get { return s_Active; }
            set { s_Active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                case StringId.TextBoxMenuUndo: return "Undo";
                case StringId.TextBoxMenuCut: return "Cut";
                case StringId.TextBoxMenuCopy: return "Copy";
                case StringId.TextBoxMenuPaste: return "Paste";
                case StringId.TextBoxMenuDelete: return "Delete";
                case StringId.TextBoxMenuSelectAll: return "Select All";
            }
            return id.ToString();
        }
    }
}
