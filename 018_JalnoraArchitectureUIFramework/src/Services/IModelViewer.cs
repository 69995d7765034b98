using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Extends IKBViewer with a model-change callback and a Clear call.
	/// </summary>
	public interface IModelViewer : IKBViewer
	{
		void OnModelChange(KBModel model);
		void Clear();
	}
}
