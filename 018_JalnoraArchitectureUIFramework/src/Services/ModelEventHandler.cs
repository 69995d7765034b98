/*
 * Handler signature that receives both the previous model and the new model.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public delegate void ModelEventHandler(KBModel previousModel, KBModel model);
}
