/*
 * Shows every kind of application dialog, from simple prompts and custom-button choices to error
 * reports, through the SQL Server ExceptionMessageBox rather than the WinForms MessageBox. Public
 * overloads fill in default captions, buttons and icons, then feed CreateMessageBox, which turns
 * WinForms enums into their ExceptionMessageBox equivalents. Every dialog is shown through
 * ShowExceptionMessageBox, which hands it to a show handler if Initialize was called and otherwise
 * shows it with no owner window. The error paths also log the exception or record its metadata,
 * and one of them can mail a text report with an optional minidump. The caption defaults and the
 * show handler are static, so they are shared by all callers.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.SqlServer.MessageBox;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Mail;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Interop;
using Jalnora.Common.Controls.Resources;

namespace Jalnora.Common.Controls.Basic
{
	public static class StandardMessageBox
	{
        /// <summary>
        /// Filled from the resource strings when the type is first used; the setters below replace
        /// them for every later call that omits a caption.
        /// </summary>
        private static string m_DefaultCaptionConfirm = Messages.Confirm;
        private static string m_DefaultCaptionInformation=Messages.Information;
        private static string m_DefaultCaptionWarning = Messages.Warning;
        private static string m_DefaultCaptionError = Messages.Error;

        public static string DefaultCaptionConfirm
        {
            get { return m_DefaultCaptionConfirm; }
            set { m_DefaultCaptionConfirm = value; }
        }

        public static string DefaultCaptionInformation
        {
            get { return m_DefaultCaptionInformation; }
            set { m_DefaultCaptionInformation = value; }
        }

        public static string DefaultCaptionWarning
        {
            get { return m_DefaultCaptionWarning; }
            set { m_DefaultCaptionWarning = value; }
        }

        public static string DefaultCaptionError
        {
            get { return m_DefaultCaptionError; }
            set { m_DefaultCaptionError = value; }
        }



        /// <summary>
        /// True only when the user picks Yes; any other result counts as a refusal.
        /// </summary>
        public static bool Confirm(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool Confirm(string text)
        {
            return Confirm(text, StandardMessageBox.DefaultCaptionConfirm);
        }

        /// <summary>
        /// Returns the raw DialogResult so the caller can tell No apart from Cancel.
        /// </summary>
        public static DialogResult YesNoCancel(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static DialogResult YesNoCancel(string text)
        {
            return YesNoCancel(text, DefaultCaptionConfirm);
        }

        public static void Information(string text, string caption)
        {
            Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Information(string text)
        {
            Information(text, StandardMessageBox.DefaultCaptionInformation);
        }

        public static void Warning(string text, string caption)
        {
            Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Always uses the default warning caption and returns true only for OK.
        /// </summary>
        public static bool WarningOkCancel(string text)
        {
            return (Show(text, DefaultCaptionWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK);
        }

        public static void Warning(string text)
        {
            Warning(text, StandardMessageBox.DefaultCaptionWarning);
        }

        /// <summary>
        /// With allowSendError the exception is logged and shown with Send and Don't Send buttons,
        /// and choosing Send mails a report; without it this falls through to Error(ex).
        /// </summary>
        public static void Error(Exception ex, bool allowSendError)
        {
            if (allowSendError)
            {
                // Logging happens before the dialog opens, so the exception is logged even when
                // the user chooses not to send.
                ExceptionManager.LogException(ex);
                // Show the ExceptionMessageBox dialog.
                ExceptionMessageBox msgBox = new ExceptionMessageBox(ex, ExceptionMessageBoxButtons.Custom, ExceptionMessageBoxSymbol.Error, ExceptionMessageBoxDefaultButton.Button1);
                msgBox.Buttons = ExceptionMessageBoxButtons.Custom;
                // Button1 becomes the send label and Button2 the decline label; the Button1 check
                // below depends on this order.
                msgBox.SetButtonText(Jalnora.Common.Controls.Resources.Messages.SendError, Jalnora.Common.Controls.Resources.Messages.DontSend);
                msgBox.Caption = DefaultCaptionError;
                ShowExceptionMessageBox(msgBox);

                if (msgBox.CustomDialogResult == ExceptionMessageBoxDialogResult.Button1)
                {
                    //Genero minidump
                    string dmpFile = Path.Combine(PathHelper.UserAppDataPath, "gxminidump.dmp");
                    // Stays null unless the dump file exists after writing, and any exception from
                    // writing the dump is swallowed, so the mail still goes out, just without an
                    // attachment.
                    string[] attachedFiles = null;
                    try
                    {
                        MiniDumpCLR.MiniDumpToFile(dmpFile);
                        if (System.IO.File.Exists(dmpFile))
                        {
                            attachedFiles = new string[] { dmpFile };
                        }
					}
                    catch
                    { }
                    string version = ProductVersionHelper.Info.VersionNumber;
                    // The body is the text built by ExceptionToString and the subject carries the
                    // product version number.
                    SendMail.SendMailMAPI("error-report@support.example", null, "Genexus X Error Report" + " (" + version + ")", ExceptionToString(ex), attachedFiles);
                }
            }
            else
                Error(ex);
        }

        /// <summary>
        /// Picks the dialog symbol from the severity that ExceptionManager assigns to the
        /// exception.
        /// </summary>
        internal static void Handle(Exception ex)
        {
            ExceptionMessageBox msgBox = new ExceptionMessageBox(ex);
            MessageLevel severity = ExceptionManager.GetExceptionSeverity(ex);
            msgBox.Caption = DefaultCaptionError;
            // A severity other than these three leaves the symbol the constructor chose.
            switch (severity)
            {
                case(MessageLevel.Error):
                    msgBox.Symbol=ExceptionMessageBoxSymbol.Error;
                    break;
                case(MessageLevel.Info):
                    msgBox.Symbol = ExceptionMessageBoxSymbol.Information;
                    break;
                case(MessageLevel.Warning):
                    msgBox.Symbol = ExceptionMessageBoxSymbol.Warning;
                    break;
            }
            //Show the ExceptionMessageBox dialog.
            ShowExceptionMessageBox(msgBox);
        }

        /// <summary>
        /// Exceptions that carry their own output are shown with that error text as the message and
        /// the exception as the detail; any other exception is shown directly.
        /// </summary>
        public static void Error(Exception ex)
        {
            if (ex is IExceptionWithOutput)
            {
                Error(((IExceptionWithOutput)ex).Output.ErrorText, ex);
            }
            else
            {
                // Create the ExceptionMessageBox object.
                ExceptionMessageBox msgBox = new ExceptionMessageBox(ex);
                // The box's message is recorded at Error level before the dialog opens.
                ExceptionManager.AddMetadata(msgBox.Message, MessageLevel.Error);
                msgBox.Caption = DefaultCaptionError;
                ShowExceptionMessageBox(msgBox);
            }
        }

        public static void Error(string text, Exception ex)
        {
            ExceptionMessageBox msgBox = CreateMessageBox(text, DefaultCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            // Falls back to the exception itself when the box holds no message to record.
            ExceptionManager.AddMetadata(msgBox.Message ?? ex, MessageLevel.Error);
            // Attaching the exception lets the user open its details beneath the plain text.
            msgBox.InnerException = ex;
            ShowExceptionMessageBox(msgBox);
        }

        public static void Error(string text, string caption)
        {
            Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string text)
        {
            Error(text, StandardMessageBox.DefaultCaptionError);
        }


        /// <summary>
        /// Uses the first button as default and no options.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// The standard-button overloads in this class all end up here.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            ExceptionMessageBox msgBox = CreateMessageBox(text, caption, buttons, icon, defaultButton, options);
            return ShowExceptionMessageBox(msgBox);
        }

        public static DialogResult Show(string text, string caption, string checkboxText, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, out bool checkboxResult)
        {
            ExceptionMessageBox msgBox = CreateMessageBox(text, caption, buttons, icon, defaultButton, options);
            // The check box is shown only for non-empty text.
            if (!string.IsNullOrEmpty(checkboxText))
            {
                msgBox.CheckBoxText = checkboxText;
                msgBox.ShowCheckBox = true;
            }
            DialogResult result= ShowExceptionMessageBox(msgBox);

            // Read after the dialog has closed, so it holds the user's final choice.
            checkboxResult = msgBox.IsCheckBoxChecked;
            return result;
        }


        /// <summary>
        /// Takes caption labels for up to five buttons and returns the zero-based index of the one
        /// clicked.
        /// </summary>
        public static int Show(string text, string caption, string checkboxText, string[] buttons, 
            MessageBoxIcon icon, int defaultButton, MessageBoxOptions options, out bool checkboxResult)
        {
            ExceptionMessageBox msgBox = CreateMessageBox(text, caption, buttons, icon, defaultButton, options);
            if (!string.IsNullOrEmpty(checkboxText))
            {
                msgBox.CheckBoxText = checkboxText;
                msgBox.ShowCheckBox = true;
            }
            ShowExceptionMessageBox(msgBox);
            checkboxResult = msgBox.IsCheckBoxChecked;
            // Subtracting one turns the custom result into an index into buttons, e.g. Button2
            // gives 1.
            return (int)msgBox.CustomDialogResult - 1;
        }


        public static int Show(string text, string caption, string[] buttons, 
            MessageBoxIcon icon, int defaultButton, MessageBoxOptions options)
        {
            ExceptionMessageBox msgBox = CreateMessageBox(text, caption, buttons, icon, defaultButton, options);
            ShowExceptionMessageBox(msgBox);
            return (int)msgBox.CustomDialogResult - 1;
        }
        
        public static int Show(string text, string caption, string[] buttons,
            Bitmap icon, int defaultButton, MessageBoxOptions options)
        {
            // The icon is passed as None and the bitmap then set as CustomSymbol, so it is the
            // picture shown.
            ExceptionMessageBox msgBox = CreateMessageBox(text, caption, buttons, MessageBoxIcon.None, defaultButton, options);
            msgBox.CustomSymbol = icon;
            ShowExceptionMessageBox(msgBox);
            return (int)msgBox.CustomDialogResult - 1;
        }


        /// <summary>
        /// Converts each WinForms argument to its ExceptionMessageBox counterpart before building
        /// the box.
        /// </summary>
        private static ExceptionMessageBox CreateMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton, MessageBoxOptions options)
        {
            ExceptionMessageBoxButtons convertedButtons = ConvertButtons(buttons);
            ExceptionMessageBoxSymbol convertedIcon = ConvertIcon(icon);
            ExceptionMessageBoxDefaultButton convertedDefault = ConvertDefaultButton(defaultButton);
            ExceptionMessageBoxOptions convertedOptions = ConvertOptions(options);
            return new ExceptionMessageBox(text, caption, convertedButtons, convertedIcon, convertedDefault, convertedOptions);
        }

        private static ExceptionMessageBox CreateMessageBox(string text, string caption, string[] buttons, MessageBoxIcon icon, int defaultButton, MessageBoxOptions options)
        {
            // The int default button is cast straight to the enum with no range check, so callers
            // must pass that enum's numeric value.
            ExceptionMessageBox msgBox = new ExceptionMessageBox(text, caption, ExceptionMessageBoxButtons.Custom, ConvertIcon(icon), (ExceptionMessageBoxDefaultButton)defaultButton, ConvertOptions(options));
            // Accepts one to five labels; three labels, for example, fill Button1 to Button3,
            // while an empty array or six labels throws.
            if (buttons.Length == 1)
            {
                msgBox.SetButtonText(buttons[0]);
            }
            else if (buttons.Length == 2)
            {
                msgBox.SetButtonText(buttons[0], buttons[1]);
            }
            else if (buttons.Length == 3)
            {
                msgBox.SetButtonText(buttons[0], buttons[1], buttons[2]);
            }
            else if (buttons.Length == 4)
            {
                msgBox.SetButtonText(buttons[0], buttons[1], buttons[2], buttons[3]);
            }
            else if (buttons.Length == 5)
            {
                msgBox.SetButtonText(buttons[0], buttons[1], buttons[2], buttons[3], buttons[4]);
            }
            else
            {
                throw new ArgumentOutOfRangeException("buttons.Length");
            }
            return msgBox;
        }

        /// <summary>
        /// Any value without a case here falls back to a single OK button.
        /// </summary>
        private static ExceptionMessageBoxButtons ConvertButtons(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    return ExceptionMessageBoxButtons.OK;

                case MessageBoxButtons.OKCancel:
                    return ExceptionMessageBoxButtons.OKCancel;

                case MessageBoxButtons.AbortRetryIgnore:
                    return ExceptionMessageBoxButtons.AbortRetryIgnore;

                case MessageBoxButtons.YesNoCancel:
                    return ExceptionMessageBoxButtons.YesNoCancel;

                case MessageBoxButtons.YesNo:
                    return ExceptionMessageBoxButtons.YesNo;

                case MessageBoxButtons.RetryCancel:
                    return ExceptionMessageBoxButtons.RetryCancel;

                default:
                    return ExceptionMessageBoxButtons.OK;
            }
        }

        /// <summary>
        /// Values other than the first three buttons fall back to Button1.
        /// </summary>
        private static ExceptionMessageBoxDefaultButton ConvertDefaultButton(MessageBoxDefaultButton defaultButton)
        {
            switch (defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    return ExceptionMessageBoxDefaultButton.Button1;

                case MessageBoxDefaultButton.Button2:
                    return ExceptionMessageBoxDefaultButton.Button2;

                case MessageBoxDefaultButton.Button3:
                    return ExceptionMessageBoxDefaultButton.Button3;

                default:
                    return ExceptionMessageBoxDefaultButton.Button1;
            }
        }

        /// <summary>
        /// Only RightAlign and RtlReading are carried over; any other option flag is dropped.
        /// </summary>
        private static ExceptionMessageBoxOptions ConvertOptions(MessageBoxOptions options)
        {
            ExceptionMessageBoxOptions convertedOptions = 0;
            if ((options & MessageBoxOptions.RightAlign) != 0)
            {
                convertedOptions |= ExceptionMessageBoxOptions.RightAlign;
            }

            if ((options & MessageBoxOptions.RtlReading) != 0)
            {
                convertedOptions |= ExceptionMessageBoxOptions.RtlReading;
            }

            return convertedOptions;
        }

        /// <summary>
        /// WinForms Error and Stop share Hand's value, Warning shares Exclamation's and Information
        /// shares Asterisk's, so each alias maps to the matching symbol too.
        /// </summary>
        private static ExceptionMessageBoxSymbol ConvertIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.None:
                    return ExceptionMessageBoxSymbol.None;

                case MessageBoxIcon.Hand:
                    return ExceptionMessageBoxSymbol.Error;

                case MessageBoxIcon.Question:
                    return ExceptionMessageBoxSymbol.Question;

                case MessageBoxIcon.Exclamation:
                    return ExceptionMessageBoxSymbol.Warning;

                case MessageBoxIcon.Asterisk:
                    return ExceptionMessageBoxSymbol.Information;

                default:
                    return ExceptionMessageBoxSymbol.None;
            }
        }

        /// <summary>
        /// Builds the plain-text report that is mailed by Error(ex, true).
        /// </summary>
        private static string ExceptionToString(System.Exception objException)
        {
            StringBuilder objErrorMessage = new StringBuilder();
            // Recursion writes the innermost exception first; each level, inner and outer, repeats
            // the system information block.
            if (objException.InnerException != null)
            {
                objErrorMessage.Append("(Inner Exception)");
                objErrorMessage.Append(Environment.NewLine);
                objErrorMessage.Append(ExceptionToString(objException.InnerException));
                objErrorMessage.Append(Environment.NewLine);
                objErrorMessage.Append("(Outer Exception)");
                objErrorMessage.Append(Environment.NewLine);
            }

            //Add extra information to help devs out
            objErrorMessage.Append(SysInfoToString());

            // Each property is read inside its own try, so one that throws writes that exception's
            // message in place of its value and the report still completes.
            objErrorMessage.Append("Exception Source:      ");
            try
            {
                objErrorMessage.Append(objException.Source);
            }
            catch (Exception e)
            {
                objErrorMessage.Append(e.Message);
            }
            objErrorMessage.Append(Environment.NewLine);

            objErrorMessage.Append("Exception Type:        ");
            try
            {
                objErrorMessage.Append(objException.GetType().FullName);
            }
            catch (Exception e)
            {
                objErrorMessage.Append(e.Message);
            }
            objErrorMessage.Append(Environment.NewLine);

            objErrorMessage.Append("Exception Message:     ");
            try
            {
                objErrorMessage.Append(objException.Message);
            }
            catch (Exception e)
            {
                objErrorMessage.Append(e.Message);
            }
            objErrorMessage.Append(Environment.NewLine);

            objErrorMessage.Append("Exception Target Site: ");
            try
            {
                // TargetSite can be null, for instance for an exception that was never thrown;
                // reading Name then throws and the catch writes that message instead.
                objErrorMessage.Append(objException.TargetSite.Name);
            }
            catch (Exception e)
            {
                objErrorMessage.Append(e.Message);
            }

            objErrorMessage.Append(Environment.NewLine);
            try
            {
                string stackTrace;
                stackTrace = objException.StackTrace;
                objErrorMessage.Append(stackTrace);
            }
            catch (Exception e)
            {
                objErrorMessage.Append(e.Message);
            }

            objErrorMessage.Append(Environment.NewLine);

            return objErrorMessage.ToString();
        }

        /// <summary>
        /// Gathers machine and version details for the report, each read inside its own try except
        /// the informational version.
        /// </summary>
        private static string SysInfoToString()
        {
            StringBuilder sbInfo = new System.Text.StringBuilder();
            sbInfo.Append("Date and Time:         ");
            sbInfo.Append(DateTime.Now);
            sbInfo.Append(Environment.NewLine);

            sbInfo.Append("Machine Name:          ");
            try
            {
                sbInfo.Append(Environment.MachineName);
            }
            catch (Exception e)
            {
                sbInfo.Append(e.Message);
            }
            sbInfo.Append(Environment.NewLine);

            sbInfo.Append("Application Domain:    ");
            try
            {
                sbInfo.Append(AppDomain.CurrentDomain.FriendlyName);
            }
            catch (Exception e)
            {
                sbInfo.Append(e.Message);
            }
            sbInfo.Append(Environment.NewLine);

            sbInfo.Append("Version:               ");
            try
            {
                // The executing assembly here is this controls library, not the host application.
                sbInfo.Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            }
            catch (Exception e)
            {
                sbInfo.Append(e.Message);
            }
            sbInfo.Append(Environment.NewLine);

            sbInfo.Append("Informational Version:          ");
            // Not wrapped in a try, so an exception here propagates out of the report builder.
            sbInfo.AppendLine(ProductVersionHelper.Info.VersionNumber);

            sbInfo.Append("File Version:          ");
            try
            {
                string fileVersion = TypeInformation.GetAttribute<System.Reflection.AssemblyFileVersionAttribute>(typeof(StandardMessageBox).Assembly).Version;
                sbInfo.Append(fileVersion);
            }
            catch (Exception e)
            {
                sbInfo.Append(e.Message);
            }
            sbInfo.Append(Environment.NewLine);

            return sbInfo.ToString();
        }
        /// <summary>
        /// Without a registered handler the dialog is shown modally with no owner window.
        /// </summary>
        private static DialogResult ShowExceptionMessageBox(ExceptionMessageBox msgBox)
        {
            if (m_ShowHandler != null)
            {
                // The handler receives the box's Show method as a delegate and decides how and
                // where to invoke it.
                return m_ShowHandler.Show(msgBox.Show);
            }
            return msgBox.Show(null);
        }

        private static IShowHandler m_ShowHandler = null;
        /// <summary>
        /// May be called once with a non-null handler; a second call throws, while passing null
        /// leaves the class uninitialized.
        /// </summary>
        public static void Initialize(IShowHandler showHandler)
        {
            if (m_ShowHandler != null)
                throw new Exception("StandardMessageBox already initialized");
            m_ShowHandler = showHandler;
        }
    }
}
