using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Events
{
	/// <summary>
	/// Raised around the copy of a model's contents into another model of the same KB.
	/// </summary>
	public class CopyModelEventArgs : KBEventArgs
	{
		public CopyModelEventArgs(KBModel fromModel, KBModel toModel)
			: base(fromModel.KB)
		{
			FromModel = fromModel;
			ToModel = toModel;
		}

		public KBModel FromModel { get; private set; }

		public KBModel ToModel { get; private set; }
	}
}
