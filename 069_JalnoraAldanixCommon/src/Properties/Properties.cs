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
			Parallel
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
			Procedure
		}
	}

	public static class Task
	{
		/// <summary>
		/// PWFTaskType.
		/// </summary>
		public enum Type_Enum
		{
			None,
			User,
			Script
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
			Embedded
		}
	}
}
