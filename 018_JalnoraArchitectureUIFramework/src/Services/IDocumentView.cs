/*
 * Declares a view onto a document that exposes its active view and can be activated or closed.
 */
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IDocumentView
	{
		IGxDocument Document { get; }
		IGxView ActiveView { get; }
		void ActivateView();
		bool Close();
	}
}
