// Stand-in for Microsoft.SqlServer.MessageBox.ExceptionMessageBox: a WinForms message box that
// shows a text or an exception (with its inner exceptions under Details), standard or custom
// buttons, a symbol and an optional check box.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.SqlServer.MessageBox
{
    /// <summary>
    /// Imitates the SQL Server exception message box with a plain WinForms dialog. The constructors
    /// and properties only store settings, and Show builds a fixed-size form from them, shows it
    /// modally and copies the check box state back. Buttons are laid out right to left, and each
    /// click records its position (Button1 for the first) in CustomDialogResult and closes the form
    /// with the matching DialogResult.
    /// </summary>
    public enum ExceptionMessageBoxButtons
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
        Custom
    }

    public enum ExceptionMessageBoxSymbol
    {
        None,
        Information,
        Warning,
        Error,
        Question,
        Stop,
        Hand,
        Exclamation,
        Asterisk
    }

    public enum ExceptionMessageBoxDefaultButton
    {
        Button1,
        Button2,
        Button3,
        Button4,
        Button5
    }

    [Flags]
    public enum ExceptionMessageBoxOptions
    {
        None = 0,
        RightAlign = 1,
        RtlReading = 2
    }

    public enum ExceptionMessageBoxDialogResult
    {
        None,
        Button1,
        Button2,
        Button3,
        Button4,
        Button5
    }

    public class ExceptionMessageBox
    {
        private string[] m_CustomTexts = new string[0];

        public ExceptionMessageBox()
        {
            Buttons = ExceptionMessageBoxButtons.OK;
        }

        public ExceptionMessageBox(Exception exception)
            : this()
        {
            InnerException = exception;
            Symbol = ExceptionMessageBoxSymbol.Error;
        }

        public ExceptionMessageBox(Exception exception, ExceptionMessageBoxButtons buttons, ExceptionMessageBoxSymbol symbol, ExceptionMessageBoxDefaultButton defaultButton)
            : this(exception)
        {
            Buttons = buttons;
            Symbol = symbol;
            DefaultButton = defaultButton;
        }

        public ExceptionMessageBox(string text, string caption, ExceptionMessageBoxButtons buttons, ExceptionMessageBoxSymbol symbol, ExceptionMessageBoxDefaultButton defaultButton, ExceptionMessageBoxOptions options)
            : this()
        {
            Text = text;
            Caption = caption;
            Buttons = buttons;
            Symbol = symbol;
            DefaultButton = defaultButton;
            Options = options;
        }

        public string Text { get; set; }
        public string Caption { get; set; }
        public ExceptionMessageBoxButtons Buttons { get; set; }
        public ExceptionMessageBoxSymbol Symbol { get; set; }
        public ExceptionMessageBoxDefaultButton DefaultButton { get; set; }
        public ExceptionMessageBoxOptions Options { get; set; }
        public Bitmap CustomSymbol { get; set; }
        public Exception InnerException { get; set; }
        public bool ShowCheckBox { get; set; }
        public string CheckBoxText { get; set; }
        public bool IsCheckBoxChecked { get; set; }
        public ExceptionMessageBoxDialogResult CustomDialogResult { get; private set; }

        /// <summary>
        /// The message shown, as an exception: one holding the given text, else the exception given.
        /// </summary>
        public Exception Message
        {
            get { return Text != null ? new ApplicationException(Text, InnerException) : InnerException; }
        }

        /// <summary>
        /// Texts of the custom buttons, first to last (at most five).
        /// </summary>
        public void SetButtonText(params string[] texts)
        {
            m_CustomTexts = texts ?? new string[0];
        }

        public DialogResult Show(IWin32Window owner)
        {
            using (Form form = BuildForm())
            {
                DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
                CheckBox check = form.Controls["check"] as CheckBox;
                if (check != null)
                    IsCheckBoxChecked = check.Checked;
                return result;
            }
        }

        private string[] ButtonTexts(out DialogResult[] results)
        {
            switch (Buttons)
            {
                case ExceptionMessageBoxButtons.OKCancel:
                    results = new[] { DialogResult.OK, DialogResult.Cancel };
                    return new[] { "OK", "Cancel" };
                case ExceptionMessageBoxButtons.AbortRetryIgnore:
                    results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    return new[] { "Abort", "Retry", "Ignore" };
                case ExceptionMessageBoxButtons.YesNoCancel:
                    results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    return new[] { "Yes", "No", "Cancel" };
                case ExceptionMessageBoxButtons.YesNo:
                    results = new[] { DialogResult.Yes, DialogResult.No };
                    return new[] { "Yes", "No" };
                case ExceptionMessageBoxButtons.RetryCancel:
                    results = new[] { DialogResult.Retry, DialogResult.Cancel };
                    return new[] { "Retry", "Cancel" };
                case ExceptionMessageBoxButtons.Custom:
                    results = new DialogResult[m_CustomTexts.Length];
                    for (int i = 0; i < results.Length; i++)
                        results[i] = DialogResult.OK;
                    return m_CustomTexts;
                default:
                    results = new[] { DialogResult.OK };
                    return new[] { "OK" };
            }
        }

        private Image SymbolImage()
        {
            if (CustomSymbol != null)
                return CustomSymbol;
            switch (Symbol)
            {
                case ExceptionMessageBoxSymbol.Information:
                case ExceptionMessageBoxSymbol.Asterisk:
                    return SystemIcons.Information.ToBitmap();
                case ExceptionMessageBoxSymbol.Warning:
                case ExceptionMessageBoxSymbol.Exclamation:
                    return SystemIcons.Warning.ToBitmap();
                case ExceptionMessageBoxSymbol.Error:
                case ExceptionMessageBoxSymbol.Stop:
                case ExceptionMessageBoxSymbol.Hand:
                    return SystemIcons.Error.ToBitmap();
                case ExceptionMessageBoxSymbol.Question:
                    return SystemIcons.Question.ToBitmap();
                default:
                    return null;
            }
        }

        private string Details()
        {
            StringBuilder details = new StringBuilder();
            for (Exception e = InnerException; e != null; e = e.InnerException)
            {
                details.AppendLine(e.GetType().FullName + ": " + e.Message);
                details.AppendLine(e.StackTrace);
            }
            return details.ToString();
        }

        private Form BuildForm()
        {
            Form form = new Form();
            form.Text = Caption ?? string.Empty;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(440, 170);
            if ((Options & ExceptionMessageBoxOptions.RtlReading) != 0)
                form.RightToLeft = RightToLeft.Yes;

            Image symbol = SymbolImage();
            if (symbol != null)
            {
                PictureBox picture = new PictureBox { Image = symbol, Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
                form.Controls.Add(picture);
            }

            Label text = new Label { Name = "text", Text = Message != null ? Message.Message : string.Empty, Location = new Point(56, 12), Size = new Size(370, 70) };
            if ((Options & ExceptionMessageBoxOptions.RightAlign) != 0)
                text.TextAlign = ContentAlignment.TopRight;
            form.Controls.Add(text);

            if (ShowCheckBox)
            {
                CheckBox check = new CheckBox { Name = "check", Text = CheckBoxText ?? string.Empty, Checked = IsCheckBoxChecked, Location = new Point(56, 88), AutoSize = true };
                form.Controls.Add(check);
            }

            if (InnerException != null && Text == null)
            {
                Button details = new Button { Text = "Details", Location = new Point(12, 130), Size = new Size(75, 25) };
                string detailText = Details();
                details.Click += (sender, e) => System.Windows.Forms.MessageBox.Show(form, detailText, form.Text);
                form.Controls.Add(details);
            }

            DialogResult[] results;
            string[] texts = ButtonTexts(out results);
            int right = form.ClientSize.Width - 12;
            for (int i = texts.Length - 1; i >= 0; i--)
            {
                Button button = new Button { Text = texts[i], Size = new Size(80, 25) };
                button.Location = new Point(right - button.Width, 130);
                right = button.Left - 6;
                int index = i;
                DialogResult result = results[i];
                button.Click += (sender, e) =>
                {
                    CustomDialogResult = (ExceptionMessageBoxDialogResult)(index + 1);
                    form.DialogResult = result;
                };
                form.Controls.Add(button);
                if (i == (int)DefaultButton)
                    form.AcceptButton = button;
            }
            if (results.Length == 1 || Array.IndexOf(results, DialogResult.Cancel) >= 0)
                form.CancelButton = form.AcceptButton;
            return form;
        }
    }
}
