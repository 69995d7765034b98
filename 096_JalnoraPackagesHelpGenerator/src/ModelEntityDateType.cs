namespace Jalnora.Packages.HelpGenerator
{
	/// <summary>
	/// The model entity dates this package saves (SaveModelEntityDate takes the output type's number).
	/// HelpDate is the output type the package registers in PostInitialize.
	/// </summary>
	static class ModelEntityDateType
	{
		public const int HelpDate = 500;
	}

	/// <summary>
	/// Message codes given to IProgressListener.NotifyMessageEx beside MessageCodeType's EndObject,
	/// Warning and Error (100-102): a plain message.
	/// </summary>
	static class MessageType
	{
		public const int Normal = 0;
	}
}
