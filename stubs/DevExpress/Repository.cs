// Stand-in for DevExpress.XtraEditors.Repository, Registrator, ViewInfo, Drawing and Paint: the
// repository items that describe an editor, the table that pairs each with its edit control, view
// info and painter, and the view infos and painters that draw a value without an edit control
// (tree cells).
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of one kind of editor, shared by the cells that use it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int m_UpdateCount;
        private readonly FormatInfo m_DisplayFormat = new FormatInfo();
        private readonly AppearanceObject m_Appearance = new AppearanceObject();

        public RepositoryItem()
        {
            AutoHeight = true;
            NullText = string.Empty;
        }

        public object Tag { get; set; }
        public bool ReadOnly { get; set; }
        public bool AutoHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; }
        public FormatInfo DisplayFormat { get { return m_DisplayFormat; } }
        /// <summary>Font and text alignment of the edit.</summary>
        public AppearanceObject Appearance { get { return m_Appearance; } }

        public virtual string EditorTypeName { get { return "TextEdit"; } }

        public event ConvertEditValueEventHandler ParseEditValue;

        /// <summary>Creates the edit control registered for <see cref="EditorTypeName"/>.</summary>
        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            Type editType = (info != null) ? info.EditorType : typeof(TextEdit);
            return (BaseEdit)Activator.CreateInstance(editType, true);
        }

        /// <summary>
        /// This stub copies only these settings and the display format string. The DevExpress
        /// Assign also copies the rest of the item's settings, such as Appearance and the format
        /// type.
        /// </summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null)
                return;
            Tag = item.Tag;
            ReadOnly = item.ReadOnly;
            AutoHeight = item.AutoHeight;
            BorderStyle = item.BorderStyle;
            NullText = item.NullText;
            m_DisplayFormat.FormatString = item.m_DisplayFormat.FormatString;
        }

        public virtual void BeginUpdate() { m_UpdateCount++; }
        /// <summary>
        /// Here EndUpdate only lowers the lock count. In DevExpress, the last EndUpdate also tells
        /// the edits that use the item that its properties have changed.
        /// </summary>
        public virtual void EndUpdate() { if (m_UpdateCount > 0) m_UpdateCount--; }
        public bool IsLockUpdate { get { return m_UpdateCount > 0; } }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        /// <summary>The text shown for a value when no edit control is open.</summary>
        public string GetDisplayText(object editValue)
        {
            return GetDisplayText(m_DisplayFormat, editValue);
        }

        protected virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull)
                return NullText;
            return format.GetDisplayText(editValue);
        }

        /// <summary>Lets the ParseEditValue listeners turn the edited value into the value stored.</summary>
        internal object RaiseParseEditValue(object value)
        {
            if (ParseEditValue == null)
                return value;
            ConvertEditValueEventArgs args = new ConvertEditValueEventArgs(value);
            ParseEditValue(this, args);
            return args.Value;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "TextEdit"; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection m_Buttons = new EditorButtonCollection();

        public RepositoryItemButtonEdit()
        {
            CreateDefaultButton(m_Buttons);
        }

        protected virtual void CreateDefaultButton(EditorButtonCollection buttons)
        {
            buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public EditorButtonCollection Buttons { get { return m_Buttons; } }
        public TextEditStyles TextEditStyle { get; set; }
        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public event ButtonPressedEventHandler ButtonPressed;
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>
        /// This stub raises ButtonPressed and ButtonClick one after the other for a single call.
        /// DevExpress raises ButtonPressed when the button is pressed and ButtonClick only when the
        /// click completes.
        /// </summary>
        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            if (ButtonPressed != null)
                ButtonPressed(sender, new ButtonPressedEventArgs(button));
            if (ButtonClick != null)
                ButtonClick(sender, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private ComboBoxItemCollection m_Items;

        public RepositoryItemComboBox()
        {
            AllowFocused = true;
            CycleOnDblClick = true;
            DropDownRows = 7;
            ShowDropDown = ShowDropDown.SingleClick;
        }

        /// <summary>Index of the button that opens the list.</summary>
        public int ActionButtonIndex { get; set; }
        /// <summary>When false the edit takes no focus.</summary>
        public bool AllowFocused { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        /// <summary>A double click on the text moves to the next item.</summary>
        public bool CycleOnDblClick { get; set; }
        /// <summary>Most items the list shows at once.</summary>
        public int DropDownRows { get; set; }
        /// <summary>Whether a click on the text opens the list.</summary>
        public ShowDropDown ShowDropDown { get; set; }

        /// <summary>The wheel over the edit; marking the DXMouseEventArgs handled keeps the item.</summary>
        public event System.Windows.Forms.MouseEventHandler MouseWheel;

        internal bool RaiseMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
            if (MouseWheel != null)
                MouseWheel(sender, args);
            return args.Handled;
        }

        protected override void CreateDefaultButton(EditorButtonCollection buttons)
        {
            buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public ComboBoxItemCollection Items
        {
            get
            {
                if (m_Items == null)
                    m_Items = CreateItemCollection();
                return m_Items;
            }
        }

        protected virtual ComboBoxItemCollection CreateItemCollection()
        {
            return new ComboBoxItemCollection(this);
        }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemComboBox combo = item as RepositoryItemComboBox;
            if (combo != null && combo != this)
            {
                Items.Clear();
                foreach (object value in combo.Items)
                    Items.Add(value);
            }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        protected override void CreateDefaultButton(EditorButtonCollection buttons)
        {
            buttons.Add(new EditorButton(ButtonPredefines.SpinUp));
        }

        public bool IsFloatValue { get; set; }
        public override string EditorTypeName { get { return "SpinEdit"; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public override string EditorTypeName { get { return "CheckEdit"; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public int CustomHeight { get; set; }
        public override string EditorTypeName { get { return "PictureEdit"; } }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        // The designer adds the drop-down button itself.
        protected override void CreateDefaultButton(EditorButtonCollection buttons) { }
        public override string EditorTypeName { get { return "ColorEdit"; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
    }

    public class EditorClassInfoCollection
    {
        private readonly Dictionary<string, EditorClassInfo> m_Infos = new Dictionary<string, EditorClassInfo>();

        /// <summary>A later registration under the same name replaces the earlier one.</summary>
        public void Add(EditorClassInfo info)
        {
            m_Infos[info.Name] = info;
        }

        public EditorClassInfo this[string name]
        {
            get
            {
                EditorClassInfo info;
                return (name != null && m_Infos.TryGetValue(name, out info)) ? info : null;
            }
        }

        public int Count { get { return m_Infos.Count; } }
    }

    public class EditorRegistrationInfo
    {
        private static readonly EditorRegistrationInfo s_Default = new EditorRegistrationInfo();
        private readonly EditorClassInfoCollection m_Editors = new EditorClassInfoCollection();

        /// <summary>
        /// Only these seven editors are registered here, so CreateEditor falls back to TextEdit for
        /// any other EditorTypeName. The DevExpress registry also holds its other editors, such as
        /// DateEdit and MemoEdit.
        /// </summary>
        private EditorRegistrationInfo()
        {
            m_Editors.Add(new EditorClassInfo("TextEdit", typeof(TextEdit), typeof(Repository.RepositoryItemTextEdit), typeof(TextEditViewInfo), new TextEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("ButtonEdit", typeof(ButtonEdit), typeof(Repository.RepositoryItemButtonEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("ComboBoxEdit", typeof(ComboBoxEdit), typeof(Repository.RepositoryItemComboBox), typeof(ComboBoxViewInfo), new ButtonEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("SpinEdit", typeof(SpinEdit), typeof(Repository.RepositoryItemSpinEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("CheckEdit", typeof(CheckEdit), typeof(Repository.RepositoryItemCheckEdit), typeof(CheckEditViewInfo), new CheckEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("PictureEdit", typeof(PictureEdit), typeof(Repository.RepositoryItemPictureEdit), typeof(PictureEditViewInfo), new PictureEditPainter(), true));
            m_Editors.Add(new EditorClassInfo("ColorEdit", typeof(ColorEdit), typeof(Repository.RepositoryItemColorEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
        }

        public static EditorRegistrationInfo Default { get { return s_Default; } }
        public EditorClassInfoCollection Editors { get { return m_Editors; } }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>What a painter needs to draw one value of a repository item.</summary>
    public class BaseEditViewInfo
    {
        private readonly Repository.RepositoryItem m_Item;

        public BaseEditViewInfo(Repository.RepositoryItem item)
        {
            m_Item = item;
        }

        public Repository.RepositoryItem Owner { get { return m_Item; } }
        public BaseEdit OwnerEdit { get; set; }
        /// <summary>What the value is drawn for (a tree cell), when it is not drawn by an edit control.</summary>
        public object Context { get; set; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }

        public string DisplayText { get { return GetDisplayText(); } }

        protected virtual string GetDisplayText()
        {
            return m_Item.GetDisplayText(EditValue);
        }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(Repository.RepositoryItem item) : base(item) { }
    }

    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(Repository.RepositoryItem item) : base(item) { }
    }

    public class ComboBoxViewInfo : ButtonEditViewInfo
    {
        public ComboBoxViewInfo(Repository.RepositoryItem item) : base(item) { }
    }

    public class CheckEditViewInfo : BaseEditViewInfo
    {
        private readonly CheckObjectInfoArgs m_CheckInfo = new CheckObjectInfoArgs();

        public CheckEditViewInfo(Repository.RepositoryItem item) : base(item) { }

        public CheckObjectInfoArgs CheckInfo { get { return m_CheckInfo; } }
    }

    public class PictureEditViewInfo : BaseEditViewInfo
    {
        public PictureEditViewInfo(Repository.RepositoryItem item) : base(item) { }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public class CheckObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(GraphicsCache cache, BaseEditViewInfo viewInfo, Rectangle bounds, AppearanceObject appearance)
        {
            Rectangle r = bounds;
            r.Inflate(-2, 0);
            appearance.DrawString(cache, viewInfo.DisplayText, r);
        }
    }

    public class TextEditPainter : BaseEditPainter { }

    public class ButtonEditPainter : TextEditPainter { }

    public class CheckEditPainter : BaseEditPainter
    {
        public override void Draw(GraphicsCache cache, BaseEditViewInfo viewInfo, Rectangle bounds, AppearanceObject appearance)
        {
            bool isChecked = viewInfo.EditValue is bool && (bool)viewInfo.EditValue;
            ButtonState state = isChecked ? ButtonState.Checked : ButtonState.Normal;
            CheckEditViewInfo checkInfo = viewInfo as CheckEditViewInfo;
            if (checkInfo != null && checkInfo.CheckInfo.State == ObjectState.Disabled)
                state |= ButtonState.Inactive;
            int size = Math.Min(13, bounds.Height);
            ControlPaint.DrawCheckBox(cache.Graphics, new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - size) / 2, size, size), state | ButtonState.Flat);
        }
    }

    public class PictureEditPainter : BaseEditPainter
    {
        public override void Draw(GraphicsCache cache, BaseEditViewInfo viewInfo, Rectangle bounds, AppearanceObject appearance)
        {
            Image image = viewInfo.EditValue as Image;
            if (image == null)
                return;
            int h = Math.Min(bounds.Height, image.Height);
            int w = image.Height > 0 ? image.Width * h / image.Height : 0;
            cache.Graphics.DrawImage(image, new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - h) / 2, w, h));
        }
    }
}

namespace DevExpress.XtraEditors.Paint
{
    /// <summary>Paints the focus frame of an edit.</summary>
    public static class FocusRectPainter
    {
        public static void Draw(GraphicsCache cache, Rectangle bounds)
        {
            ControlPaint.DrawFocusRectangle(cache.Graphics, bounds);
        }
    }
}
