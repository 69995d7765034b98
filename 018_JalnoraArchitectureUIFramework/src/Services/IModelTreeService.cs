/*
 * An IGxService that gives the model tree and holds a settable IModelTreeResolver.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IModelTreeService : IGxService
	{
		IModelTree GetModelTree();
		IModelTreeResolver Resolver { get; set; }
	}
}
