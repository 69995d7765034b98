/*
 * Holds one shared, immutable descriptor per workflow property, each exposed as a static readonly
 * field whose Name repeats the field's identifier letter for letter. The static initializers
 * create all fields together the first time any member of the class is touched. Every caller
 * therefore sees the same instance per property and can compare descriptors by reference as well
 * as by Name. The class keeps no other state and has no lookup by name, so callers pick a field
 * directly.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The workflow properties this assembly's loaders and factories register, each described by its
	/// name (the descriptor's Name is the property's own name).
	/// </summary>
	internal static class PropertyDescriptors
	{
		/// <summary>
		/// Sealed and carrying nothing but a name, so two descriptors built from the same string
		/// differ only in identity; the shared fields below give one instance per name.
		/// </summary>
		internal sealed class Descriptor
		{
			/// <summary>
			/// Stores the name as given, with no check for null, empty or repeated strings; names
			/// stay distinct across the class only because each field passes a different literal.
			/// </summary>
			public Descriptor(string name)
			{
				Name = name;
			}

			/// <summary>
			/// Get-only auto property, so the name is fixed once the constructor returns and no
			/// caller can rename a shared instance.
			/// </summary>
			public string Name { get; }
		}

		/// <summary>
		/// Fields are kept in ordinal, case-sensitive order of their names, where uppercase sorts
		/// before lowercase: PWFTaskAHSel precedes PWFTaskAdHoc, and ROUTE_ACTIVITY precedes
		/// ResolversTrigger. A new descriptor belongs where string.CompareOrdinal would place it,
		/// and its literal must match its field name.
		/// </summary>
		public static readonly Descriptor PWFNetOptType = new Descriptor("PWFNetOptType");
		/// <summary>
		/// The seven names beginning PWFOn sit together here, between PWFNetOptType and PWFPrcId,
		/// purely by that ordinal order.
		/// </summary>
		public static readonly Descriptor PWFOnAssignmentChange = new Descriptor("PWFOnAssignmentChange");
		public static readonly Descriptor PWFOnDeadline = new Descriptor("PWFOnDeadline");
		public static readonly Descriptor PWFOnNewInstance = new Descriptor("PWFOnNewInstance");
		public static readonly Descriptor PWFOnPriorityChange = new Descriptor("PWFOnPriorityChange");
		public static readonly Descriptor PWFOnResourceNonAvailable = new Descriptor("PWFOnResourceNonAvailable");
		public static readonly Descriptor PWFOnStateChange = new Descriptor("PWFOnStateChange");
		public static readonly Descriptor PWFOnWarning = new Descriptor("PWFOnWarning");
		/// <summary>
		/// PWFPrcId is the only name with this prefix; every name from the next field down to
		/// PWFTaskWrn starts with PWFTask.
		/// </summary>
		public static readonly Descriptor PWFPrcId = new Descriptor("PWFPrcId");
		/// <summary>
		/// The six PWFTaskAA names come before the PWFTaskAH ones and PWFTaskAdHoc, because a
		/// second uppercase A sorts before H and before lowercase d.
		/// </summary>
		public static readonly Descriptor PWFTaskAAAttId = new Descriptor("PWFTaskAAAttId");
		public static readonly Descriptor PWFTaskAAOne = new Descriptor("PWFTaskAAOne");
		public static readonly Descriptor PWFTaskAAPO = new Descriptor("PWFTaskAAPO");
		public static readonly Descriptor PWFTaskAAPTaskCod = new Descriptor("PWFTaskAAPTaskCod");
		public static readonly Descriptor PWFTaskAAPUsr = new Descriptor("PWFTaskAAPUsr");
		public static readonly Descriptor PWFTaskAAULW = new Descriptor("PWFTaskAAULW");
		public static readonly Descriptor PWFTaskAHAdHoc = new Descriptor("PWFTaskAHAdHoc");
		public static readonly Descriptor PWFTaskAHApp = new Descriptor("PWFTaskAHApp");
		public static readonly Descriptor PWFTaskAHHTMLApp = new Descriptor("PWFTaskAHHTMLApp");
		public static readonly Descriptor PWFTaskAHSel = new Descriptor("PWFTaskAHSel");
		public static readonly Descriptor PWFTaskAdHoc = new Descriptor("PWFTaskAdHoc");
		public static readonly Descriptor PWFTaskAloClb = new Descriptor("PWFTaskAloClb");
		public static readonly Descriptor PWFTaskAloDlg = new Descriptor("PWFTaskAloDlg");
		public static readonly Descriptor PWFTaskAmtRoles = new Descriptor("PWFTaskAmtRoles");
		public static readonly Descriptor PWFTaskAssApp = new Descriptor("PWFTaskAssApp");
		public static readonly Descriptor PWFTaskAssHTMLApp = new Descriptor("PWFTaskAssHTMLApp");
		public static readonly Descriptor PWFTaskAutRsgn = new Descriptor("PWFTaskAutRsgn");
		/// <summary>
		/// Several names come in pairs that differ only by a trailing Txt, as PWFTaskBatchPrc and
		/// PWFTaskBatchPrcTxt do here. Each member of a pair is its own descriptor with its own
		/// Name, and nothing in this class links the two.
		/// </summary>
		public static readonly Descriptor PWFTaskBatchPrc = new Descriptor("PWFTaskBatchPrc");
		public static readonly Descriptor PWFTaskBatchPrcTxt = new Descriptor("PWFTaskBatchPrcTxt");
		public static readonly Descriptor PWFTaskBchAsync = new Descriptor("PWFTaskBchAsync");
		public static readonly Descriptor PWFTaskCal = new Descriptor("PWFTaskCal");
		public static readonly Descriptor PWFTaskClbApp = new Descriptor("PWFTaskClbApp");
		public static readonly Descriptor PWFTaskClbHTMLApp = new Descriptor("PWFTaskClbHTMLApp");
		public static readonly Descriptor PWFTaskClbPRst = new Descriptor("PWFTaskClbPRst");
		public static readonly Descriptor PWFTaskClbRolCod = new Descriptor("PWFTaskClbRolCod");
		public static readonly Descriptor PWFTaskClbType = new Descriptor("PWFTaskClbType");
		public static readonly Descriptor PWFTaskCmpAsync = new Descriptor("PWFTaskCmpAsync");
		public static readonly Descriptor PWFTaskCnsHTMLApp = new Descriptor("PWFTaskCnsHTMLApp");
		public static readonly Descriptor PWFTaskCnsHTMLAppTxt = new Descriptor("PWFTaskCnsHTMLAppTxt");
		public static readonly Descriptor PWFTaskCnsSDApp = new Descriptor("PWFTaskCnsSDApp");
		public static readonly Descriptor PWFTaskCnsSDAppTxt = new Descriptor("PWFTaskCnsSDAppTxt");
		public static readonly Descriptor PWFTaskCnt = new Descriptor("PWFTaskCnt");
		public static readonly Descriptor PWFTaskCntData = new Descriptor("PWFTaskCntData");
		/// <summary>
		/// PWFTaskComTrn precedes PWFTaskComm because uppercase T sorts before lowercase m.
		/// </summary>
		public static readonly Descriptor PWFTaskComTrn = new Descriptor("PWFTaskComTrn");
		public static readonly Descriptor PWFTaskComm = new Descriptor("PWFTaskComm");
		public static readonly Descriptor PWFTaskConAftDln = new Descriptor("PWFTaskConAftDln");
		public static readonly Descriptor PWFTaskDead = new Descriptor("PWFTaskDead");
		public static readonly Descriptor PWFTaskDefaultNotificationTemplate = new Descriptor("PWFTaskDefaultNotificationTemplate");
		public static readonly Descriptor PWFTaskDesNxt = new Descriptor("PWFTaskDesNxt");
		public static readonly Descriptor PWFTaskDim = new Descriptor("PWFTaskDim");
		public static readonly Descriptor PWFTaskDimDiscriminant = new Descriptor("PWFTaskDimDiscriminant");
		public static readonly Descriptor PWFTaskDlgApp = new Descriptor("PWFTaskDlgApp");
		public static readonly Descriptor PWFTaskDlgHTMLApp = new Descriptor("PWFTaskDlgHTMLApp");
		public static readonly Descriptor PWFTaskDlgMax = new Descriptor("PWFTaskDlgMax");
		public static readonly Descriptor PWFTaskDlgPRst = new Descriptor("PWFTaskDlgPRst");
		public static readonly Descriptor PWFTaskDlgRolCod = new Descriptor("PWFTaskDlgRolCod");
		public static readonly Descriptor PWFTaskDlgType = new Descriptor("PWFTaskDlgType");
		public static readonly Descriptor PWFTaskDln = new Descriptor("PWFTaskDln");
		public static readonly Descriptor PWFTaskDlnIdData = new Descriptor("PWFTaskDlnIdData");
		public static readonly Descriptor PWFTaskDocuments = new Descriptor("PWFTaskDocuments");
		public static readonly Descriptor PWFTaskDocumentsTxt = new Descriptor("PWFTaskDocumentsTxt");
		public static readonly Descriptor PWFTaskDsc = new Descriptor("PWFTaskDsc");
		/// <summary>
		/// PWFTaskDynFormApp, PWFTaskDynFormConsult and PWFTaskDynFormPreview each come as a
		/// triple: the base name, the name with RelevantData appended, and the name with Txt
		/// appended. That gives nine separate descriptors, with PWFTaskDynFormDeclType sorting
		/// between the Consult and Preview groups.
		/// </summary>
		public static readonly Descriptor PWFTaskDynFormApp = new Descriptor("PWFTaskDynFormApp");
		public static readonly Descriptor PWFTaskDynFormAppRelevantData = new Descriptor("PWFTaskDynFormAppRelevantData");
		public static readonly Descriptor PWFTaskDynFormAppTxt = new Descriptor("PWFTaskDynFormAppTxt");
		public static readonly Descriptor PWFTaskDynFormConsult = new Descriptor("PWFTaskDynFormConsult");
		public static readonly Descriptor PWFTaskDynFormConsultRelevantData = new Descriptor("PWFTaskDynFormConsultRelevantData");
		public static readonly Descriptor PWFTaskDynFormConsultTxt = new Descriptor("PWFTaskDynFormConsultTxt");
		public static readonly Descriptor PWFTaskDynFormDeclType = new Descriptor("PWFTaskDynFormDeclType");
		public static readonly Descriptor PWFTaskDynFormPreview = new Descriptor("PWFTaskDynFormPreview");
		public static readonly Descriptor PWFTaskDynFormPreviewRelevantData = new Descriptor("PWFTaskDynFormPreviewRelevantData");
		public static readonly Descriptor PWFTaskDynFormPreviewTxt = new Descriptor("PWFTaskDynFormPreviewTxt");
		public static readonly Descriptor PWFTaskEMail = new Descriptor("PWFTaskEMail");
		public static readonly Descriptor PWFTaskEstDur = new Descriptor("PWFTaskEstDur");
		public static readonly Descriptor PWFTaskExeAuto = new Descriptor("PWFTaskExeAuto");
		public static readonly Descriptor PWFTaskHTMLApp = new Descriptor("PWFTaskHTMLApp");
		public static readonly Descriptor PWFTaskHTMLAppTxt = new Descriptor("PWFTaskHTMLAppTxt");
		public static readonly Descriptor PWFTaskLevAsd = new Descriptor("PWFTaskLevAsd");
		public static readonly Descriptor PWFTaskLoc = new Descriptor("PWFTaskLoc");
		/// <summary>
		/// The PWFTaskLop names run from PWFTaskLopApp to PWFTaskLopType, and PWFTaskLopRule is
		/// followed by its two variants PWFTaskLopRuleApp and PWFTaskLopRuleTxt.
		/// </summary>
		public static readonly Descriptor PWFTaskLopApp = new Descriptor("PWFTaskLopApp");
		public static readonly Descriptor PWFTaskLopCndType = new Descriptor("PWFTaskLopCndType");
		public static readonly Descriptor PWFTaskLopMax = new Descriptor("PWFTaskLopMax");
		public static readonly Descriptor PWFTaskLopRule = new Descriptor("PWFTaskLopRule");
		public static readonly Descriptor PWFTaskLopRuleApp = new Descriptor("PWFTaskLopRuleApp");
		public static readonly Descriptor PWFTaskLopRuleTxt = new Descriptor("PWFTaskLopRuleTxt");
		public static readonly Descriptor PWFTaskLopTestTime = new Descriptor("PWFTaskLopTestTime");
		public static readonly Descriptor PWFTaskLopType = new Descriptor("PWFTaskLopType");
		public static readonly Descriptor PWFTaskMIApp = new Descriptor("PWFTaskMIApp");
		public static readonly Descriptor PWFTaskMICpxExprType = new Descriptor("PWFTaskMICpxExprType");
		public static readonly Descriptor PWFTaskMICpxFlowCnd = new Descriptor("PWFTaskMICpxFlowCnd");
		public static readonly Descriptor PWFTaskMICpxFlowRule = new Descriptor("PWFTaskMICpxFlowRule");
		public static readonly Descriptor PWFTaskMICpxFlowRuleTxt = new Descriptor("PWFTaskMICpxFlowRuleTxt");
		public static readonly Descriptor PWFTaskMIExprType = new Descriptor("PWFTaskMIExprType");
		public static readonly Descriptor PWFTaskMIFlowCond = new Descriptor("PWFTaskMIFlowCond");
		public static readonly Descriptor PWFTaskMIOrd = new Descriptor("PWFTaskMIOrd");
		public static readonly Descriptor PWFTaskMIRule = new Descriptor("PWFTaskMIRule");
		public static readonly Descriptor PWFTaskMIRuleApp = new Descriptor("PWFTaskMIRuleApp");
		public static readonly Descriptor PWFTaskMIRuleTxt = new Descriptor("PWFTaskMIRuleTxt");
		public static readonly Descriptor PWFTaskMasOp = new Descriptor("PWFTaskMasOp");
		public static readonly Descriptor PWFTaskMetadata = new Descriptor("PWFTaskMetadata");
		public static readonly Descriptor PWFTaskMulChoice = new Descriptor("PWFTaskMulChoice");
		public static readonly Descriptor PWFTaskName = new Descriptor("PWFTaskName");
		public static readonly Descriptor PWFTaskNxtAuto = new Descriptor("PWFTaskNxtAuto");
		public static readonly Descriptor PWFTaskObj = new Descriptor("PWFTaskObj");
		public static readonly Descriptor PWFTaskPCApp = new Descriptor("PWFTaskPCApp");
		public static readonly Descriptor PWFTaskPCMsg = new Descriptor("PWFTaskPCMsg");
		/// <summary>
		/// PWFTaskPreHTMLApp and PWFTaskPreSDApp each have a Txt companion, as PWFTaskHTMLApp,
		/// PWFTaskSDApp, PWFTaskCnsHTMLApp and PWFTaskCnsSDApp do.
		/// </summary>
		public static readonly Descriptor PWFTaskPreHTMLApp = new Descriptor("PWFTaskPreHTMLApp");
		public static readonly Descriptor PWFTaskPreHTMLAppTxt = new Descriptor("PWFTaskPreHTMLAppTxt");
		public static readonly Descriptor PWFTaskPreSDApp = new Descriptor("PWFTaskPreSDApp");
		public static readonly Descriptor PWFTaskPreSDAppTxt = new Descriptor("PWFTaskPreSDAppTxt");
		public static readonly Descriptor PWFTaskRev = new Descriptor("PWFTaskRev");
		public static readonly Descriptor PWFTaskRolUp = new Descriptor("PWFTaskRolUp");
		public static readonly Descriptor PWFTaskRoles = new Descriptor("PWFTaskRoles");
		public static readonly Descriptor PWFTaskSDApp = new Descriptor("PWFTaskSDApp");
		public static readonly Descriptor PWFTaskSDAppTxt = new Descriptor("PWFTaskSDAppTxt");
		/// <summary>
		/// PWFTaskSbjRule has both a Txt companion and a third name, PWFTaskSbjRulePrc, which sorts
		/// between the two.
		/// </summary>
		public static readonly Descriptor PWFTaskSbjRule = new Descriptor("PWFTaskSbjRule");
		public static readonly Descriptor PWFTaskSbjRulePrc = new Descriptor("PWFTaskSbjRulePrc");
		public static readonly Descriptor PWFTaskSbjRuleTxt = new Descriptor("PWFTaskSbjRuleTxt");
		public static readonly Descriptor PWFTaskSbmCal = new Descriptor("PWFTaskSbmCal");
		public static readonly Descriptor PWFTaskSkip = new Descriptor("PWFTaskSkip");
		public static readonly Descriptor PWFTaskSndEml = new Descriptor("PWFTaskSndEml");
		public static readonly Descriptor PWFTaskSndEmlHTML = new Descriptor("PWFTaskSndEmlHTML");
		public static readonly Descriptor PWFTaskTimUnt = new Descriptor("PWFTaskTimUnt");
		public static readonly Descriptor PWFTaskType = new Descriptor("PWFTaskType");
		public static readonly Descriptor PWFTaskUndo = new Descriptor("PWFTaskUndo");
		public static readonly Descriptor PWFTaskVisType = new Descriptor("PWFTaskVisType");
		public static readonly Descriptor PWFTaskVisible = new Descriptor("PWFTaskVisible");
		public static readonly Descriptor PWFTaskWait = new Descriptor("PWFTaskWait");
		public static readonly Descriptor PWFTaskWrn = new Descriptor("PWFTaskWrn");
		/// <summary>
		/// The last four names have no PWF prefix, and only ROUTE_ACTIVITY is all upper case with
		/// an underscore. Here too each Name equals its field identifier, so renaming a field
		/// without changing its literal would make the two disagree.
		/// </summary>
		public static readonly Descriptor ROUTE_ACTIVITY = new Descriptor("ROUTE_ACTIVITY");
		public static readonly Descriptor ResolversTrigger = new Descriptor("ResolversTrigger");
		public static readonly Descriptor SecurityInHistoryRoles = new Descriptor("SecurityInHistoryRoles");
		/// <summary>
		/// SymbolType is last in ordinal order. All fields are initialized in this textual order on
		/// first access to the class, and none of them reads another.
		/// </summary>
		public static readonly Descriptor SymbolType = new Descriptor("SymbolType");
	}
}
