using Jalnora.Architecture.Common.Services;

namespace Jalnora.KbConversion.BL
{
	/// <summary>
	/// Where the conversion passes report their progress: a step id, the step's total, the current position and the
	/// state (the last call of a step reports Ok).
	/// </summary>
	internal interface IConversionTaskDispatcher
	{
		void NotifyStep(int id, int total, int current, KBConversionTaskState state);
	}
}
