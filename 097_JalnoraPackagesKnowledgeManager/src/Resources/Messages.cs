/*
 * Supplies the knowledge manager's output, warning and error texts as fixed English literals, with
 * no lookup by culture and no state. Each property returns the same string on every call. Each
 * Format method fills numbered placeholders through string.Format under the current culture, so
 * any date or number given as an argument takes the user's regional format. A few texts (Failed,
 * Pending, Successful, Unchanged) begin with a space so they can be joined straight onto another
 * text.
 */
using System.Globalization;

namespace Jalnora.Packages.KnowledgeManager.Resources
{
	/// <summary>
	/// The knowledge manager's messages (output lines, errors and warnings of exports, imports and the
	/// conversion of earlier export files), with the texts the names give; Format… fill in their values.
	/// </summary>
	public static class Messages
	{
		/// <summary>
		/// Because each getter returns a literal, changing a text here changes it for every caller
		/// at once, with no resource file to update.
		/// </summary>
		public static string AutomaticBackupVersionDescription
		{
			get { return "Automatic backup version description"; }
		}

		public static string AutomaticBackupVersionName
		{
			get { return "Automatic backup version name"; }
		}

		public static string CompressingOutput
		{
			get { return "Compressing output"; }
		}

		public static string ConversionCancelled
		{
			get { return "Conversion cancelled"; }
		}

		public static string ConversionThemeNoName
		{
			get { return "Conversion theme no name"; }
		}

		public static string CreatingBackup
		{
			get { return "Creating backup"; }
		}

		public static string ExportCanceledByUser
		{
			get { return "Export canceled by user"; }
		}

		/// <summary>
		/// The leading space lets this be appended to a preceding text: "Export" + Failed gives
		/// "Export failed". Pending, Successful and Unchanged follow the same rule, so keep their
		/// leading spaces when editing.
		/// </summary>
		public static string Failed
		{
			get { return " failed"; }
		}

		/// <summary>
		/// The argument is typed object, so any value can be passed; string.Format writes a null
		/// argument as an empty string rather than throwing. For example, "Customer" gives
		/// "Conversion array SDT not longer supported: Customer".
		/// </summary>
		public static string FormatConversionArraySDTNotLongerSupported(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion array SDT not longer supported: {0}", arg0);
		}

		public static string FormatConversionDuplicateControlName(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion duplicate control name: {0}", arg0);
		}

		/// <summary>
		/// The placeholders are filled in argument order: ("Status", "A") gives "Conversion
		/// duplicate control value: Status, A". Swapping the arguments swaps them in the text.
		/// </summary>
		public static string FormatConversionDuplicateControlValue(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion duplicate control value: {0}, {1}", arg0, arg1);
		}

		public static string FormatConversionDuplicateVariable(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion duplicate variable: {0}", arg0);
		}

		/// <summary>
		/// All three arguments are printed, comma-separated, in the order given; the text keeps no
		/// labels, so callers must keep that order.
		/// </summary>
		public static string FormatConversionInvalidFontDefinition(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion invalid font definition: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		public static string FormatConversionInvalidHTMLAttribute(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion invalid HTML attribute: {0}", arg0);
		}

		public static string FormatConversionThemeDuplicateStyle(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion theme duplicate style: {0}, {1}", arg0, arg1);
		}

		public static string FormatConversionThemePropertyInvalidCharacter(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion theme property invalid character: {0}, {1}", arg0, arg1);
		}

		public static string FormatConversionThemeStyleWithNoParent(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion theme style with no parent: {0}", arg0);
		}

		public static string FormatConversionThemeUnknownError(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion theme unknown error: {0}", arg0);
		}

		/// <summary>
		/// With three values the order again decides the meaning in the text, since the message
		/// names none of them.
		/// </summary>
		public static string FormatConversionUnknownType(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion unknown type: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		public static string FormatConversionUnsupportedFontMultipleControls(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion unsupported font multiple controls: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		public static string FormatConversionUnsupportedFontSingleControl(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion unsupported font single control: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		public static string FormatConversionValidateValueRangeBadString(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion validate value range bad string: {0}", arg0);
		}

		public static string FormatConversionValidateValueRangeIgnoreValue(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion validate value range ignore value: {0}", arg0);
		}

		/// <summary>
		/// Both values follow "Converting" with a space between and an ellipsis after:
		/// ("Transaction", "Invoice") gives "Converting Transaction Invoice...".
		/// </summary>
		public static string FormatConvertingObject(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Converting {0} {1}...", arg0, arg1);
		}

		public static string FormatDeletingMany(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Deleting many: {0}", arg0);
		}

		public static string FormatErrorPreparingDeleteObject(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Error preparing delete object: {0}, {1}", arg0, arg1);
		}

		public static string FormatErrorPreparingRenameObject(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Error preparing rename object: {0}, {1}", arg0, arg1);
		}

		/// <summary>
		/// If arg0 is a DateTime or another formattable value, the current culture decides how it
		/// looks; a string is inserted unchanged.
		/// </summary>
		public static string FormatExportFileCreatedAt(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Export file created at {0}", arg0);
		}

		public static string FormatExportingObject(object arg0)
		{
			// A progress line: "Invoice" gives "Exporting Invoice...", matching the style of
			// FormatImportingObject and FormatConvertingObject.
			return string.Format(CultureInfo.CurrentCulture, "Exporting {0}...", arg0);
		}

		public static string FormatFailCreatingBackup(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Fail creating backup: {0}", arg0);
		}

		public static string FormatHTMLInvalidTagName(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "HTML invalid tag name: {0}", arg0);
		}

		public static string FormatImportingObject(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Importing {0}...", arg0);
		}

		public static string FormatLockIt(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Lock it: {0}", arg0);
		}

		/// <summary>
		/// Unlike most Format texts here, the value sits inside the sentence rather than after a
		/// colon: "Total" gives "Attribute Total is based on a domain that is not defined".
		/// </summary>
		public static string FormatMEAttBasedOnDomNotDefined(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Attribute {0} is based on a domain that is not defined", arg0);
		}

		public static string FormatMEAttNotFound(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Attribute {0} not found", arg0);
		}

		public static string FormatMEUnexpectedCharacter(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Unexpected character {0}", arg0);
		}

		/// <summary>
		/// A Version object is written through its ToString, so new Version(3, 1) gives "Unknown
		/// export file version 3.1".
		/// </summary>
		public static string FormatMEUnknownKmwVersion(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Unknown export file version {0}", arg0);
		}

		/// <summary>
		/// FormatNoLock takes two values and FormatNoLockIn three; both print them comma-separated
		/// after the colon, in the order given.
		/// </summary>
		public static string FormatNoLock(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "No lock: {0}, {1}", arg0, arg1);
		}

		public static string FormatNoLockIn(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "No lock in: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		/// <summary>
		/// The first argument is the object and the second the user: ("Invoice", "admin") gives
		/// "Invoice is locked by user admin".
		/// </summary>
		public static string FormatObjectLockedByUser(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} is locked by user {1}", arg0, arg1);
		}

		public static string FormatPreparingDeleteObject(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Preparing delete object: {0}", arg0);
		}

		/// <summary>
		/// The old name comes first and the new one second; reversing them would report the rename
		/// backwards.
		/// </summary>
		public static string FormatRenamedUserPromptFromXToY(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Renamed user prompt from {0} to {1}", arg0, arg1);
		}

		public static string FormatReportUnknownControlIgnored(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Report unknown control ignored: {0}", arg0);
		}

		/// <summary>
		/// Fixed texts such as this carry no placeholder, so any value to report with them has to
		/// be joined on by the caller.
		/// </summary>
		public static string GroupNoneIgnored
		{
			get { return "Group none ignored"; }
		}

		public static string ImportAlreadyExecuting
		{
			get { return "Import already executing"; }
		}

		public static string ImportCanceldByUser
		{
			get { return "Import canceled by user"; }
		}

		public static string ImportGenexusTranslations
		{
			get { return "Importing translations"; }
		}

		public static string ImportNoTableAssociatedToUserPrompt
		{
			get { return "Import no table associated to user prompt"; }
		}

		public static string ImportUpdatingTableInformation
		{
			get { return "Import updating table information"; }
		}

		public static string KBProperties
		{
			get { return "Knowledge Base properties"; }
		}

		public static string KBVersionProperties
		{
			get { return "Version properties"; }
		}

		/// <summary>
		/// The ME texts describe problems met while reading an export file; this one and
		/// MEOldKmwVersion take no value, unlike FormatMEUnknownKmwVersion.
		/// </summary>
		public static string MEMajorVersionNotFound
		{
			get { return "The export file version was not found"; }
		}

		public static string MEOldKmwVersion
		{
			get { return "The export file is of an old version"; }
		}

		public static string MetadataSaved
		{
			get { return "Metadata saved"; }
		}

		public static string Pending
		{
			get { return " pending"; }
		}

		public static string RestoringBackup
		{
			get { return "Restoring backup"; }
		}

		public static string SkippedAssociatedTrnNotConsolidated
		{
			get { return "Skipped associated trn not consolidated"; }
		}

		public static string Successful
		{
			get { return " successful"; }
		}

		public static string TrnTableDataInvalidLevel
		{
			get { return "Trn table data invalid level"; }
		}

		public static string TrnTableDataNotLoaded
		{
			get { return "Trn table data not loaded"; }
		}

		public static string Unchanged
		{
			get { return " unchanged"; }
		}

		/// <summary>
		/// The text reports that the HTML is still read as it is, so it reads as a notice rather
		/// than as a failure.
		/// </summary>
		public static string XHtmlWellFormed
		{
			get { return "The HTML is not well formed XHTML; it is read as it is"; }
		}

		public static string ConversionAssignmentInsideParenthesis
		{
			get { return "Conversion assignment inside parenthesis"; }
		}

		public static string ErrorReadingExportFile
		{
			get { return "Error reading the export file"; }
		}

		/// <summary>
		/// The single value names what the navigator was requested for: "Invoice" gives "Cannot
		/// create a navigator for Invoice: its content was disposed".
		/// </summary>
		public static string FormatCannotCreateNavigatorContentDisposed(object arg0)
		{
			return string.Format(CultureInfo.CurrentCulture, "Cannot create a navigator for {0}: its content was disposed", arg0);
		}

		public static string FormatCommitCannotSkipItem(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Commit cannot skip item: {0}, {1}", arg0, arg1);
		}

		/// <summary>
		/// The detailed variant prints one value more than FormatCommitCannotSkipItem; both list
		/// their values after the colon in argument order.
		/// </summary>
		public static string FormatCommitCannotSkipItemDetailed(object arg0, object arg1, object arg2)
		{
			return string.Format(CultureInfo.CurrentCulture, "Commit cannot skip item detailed: {0}, {1}, {2}", arg0, arg1, arg2);
		}

		/// <summary>
		/// Two values follow the colon in the order given: ("1Total", "Invoice") gives "Conversion
		/// redefine invalid variable name: 1Total, Invoice".
		/// </summary>
		public static string FormatConversionRedefineInvalidVariableName(object arg0, object arg1)
		{
			return string.Format(CultureInfo.CurrentCulture, "Conversion redefine invalid variable name: {0}, {1}", arg0, arg1);
		}

		public static string ImportErrorExternalProgramWithSameName
		{
			get { return "Import error external program with same name"; }
		}

		public static string ImportInvalidSubtypeGroupNone
		{
			get { return "Import invalid subtype group none"; }
		}

		public static string KBEnvironmentProperties
		{
			get { return "Environment properties"; }
		}

		public static string MEFailReadingProperties
		{
			get { return "Failed reading the properties"; }
		}

		/// <summary>
		/// The text names the PrepareImport step itself, so renaming that method leaves this
		/// message stale unless it is edited too.
		/// </summary>
		public static string PrepareImportNotCalled
		{
			get { return "PrepareImport was not called"; }
		}

		public static string Unknown
		{
			get { return "Unknown"; }
		}

		/// <summary>
		/// Unknown and UnknownObject are bare texts with no placeholder, returned unchanged on
		/// every call.
		/// </summary>
		public static string UnknownObject
		{
			get { return "Unknown object"; }
		}
	}
}
