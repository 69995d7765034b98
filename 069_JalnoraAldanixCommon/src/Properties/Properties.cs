namespace Jalnora.Aldanix.Common.Properties
{
	/// <summary>
	/// The values of the workflow objects' enumerated properties, as their callers name them.
	/// </summary>
	public static class Gateway
	{
		/// <summary>
		/// PWFGatewayType, stored as E, X, I or P.
		/// </summary>
		public enum Type_Enum
		{
			Event,
			Exclusive,
			Inclusive,
			Parallel,
			// The names 066/074 read them under.
			EVENT_BASED = Event, EVENTBASED = Event, Event_based = Event, Eventbased = Event,
			EXCLUSIVE = Exclusive, Decision = Exclusive, INCLUSIVE = Inclusive, PARALLEL = Parallel
		}
	}

	public static class Connector
	{
		/// <summary>
		/// PWFSeqConnCndType, stored as D, R or P.
		/// </summary>
		public enum ConditionType_Enum
		{
			Default,
			Rule,
			Procedure,
			// The names 066 reads them under.
			None = Default, ProgramConditional = Procedure
		}
	}

	public static class Task
	{
		/// <summary>
		/// PWFTaskType (N, U or S; Batch and SubBP have no stored code and read back as None).
		/// </summary>
		public enum Type_Enum
		{
			None,
			User,
			Script,
			Batch,
			SubBP,
			// The names 066/074 read them under.
			NONE_Task = None, USER_Task = User, Human = User, SCRIPT_TASK = Script, Batch_Task = Batch,
			// 071's name for the stored N.
			Normal = None
		}
	}

	public static class SubProcess
	{
		/// <summary>
		/// PWFSubProcessType, stored as R or E.
		/// </summary>
		public enum Type_Enum
		{
			Reusable,
			Embedded,
			// The names 074 reads them under.
			ReusableSubProcess = Reusable, EMBEDDED = Embedded,
			// 071's name for the reusable one.
			CallActivity = Reusable
		}
	}
}
