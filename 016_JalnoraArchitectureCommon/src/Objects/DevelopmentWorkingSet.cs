namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// This is a small POCO class to contain two KBModel: One for design model, and the other for the working model.
	/// The working model, could be the design model as well.
	/// </summary>
	public class DevelopmentWorkingSet
	{
		public DevelopmentWorkingSet()
		{
		}

		/// <summary>
		/// Working model may be the design model itself.
		/// </summary>
		public DevelopmentWorkingSet(KBModel designModel, KBModel workingModel)
		{
			DesignModel = designModel;
			WorkingModel = workingModel;
		}

		/// <summary>
		/// The working model must not be null; its design model is taken from it.
		/// </summary>
		public DevelopmentWorkingSet(KBModel workingModel)
			: this(workingModel.GetDesignModel(), workingModel)
		{}

		/// <summary>
		/// Gets or sets the design model
		/// </summary>
		public KBModel DesignModel { get; set; }

		/// <summary>
		/// Gets or sets the working model
		/// </summary>
		public KBModel WorkingModel { get; set; }
	}
}
