using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Imports what is at a location into a model, as the options say, writing its progress to the output.
	/// </summary>
	public interface IImportManager<TOptions>
	{
		bool Import(string location, KBModel model, TOptions options, IOutputTargetPlus output);

		void Cancel();
	}

	/// <summary>
	/// Exports a model to a location, as the options say, writing its progress to the output.
	/// </summary>
	public interface IExportManager<TOptions>
	{
		bool Export(string location, KBModel targetModel, TOptions options, IOutputTargetPlus output);

		void Cancel();
	}
}
