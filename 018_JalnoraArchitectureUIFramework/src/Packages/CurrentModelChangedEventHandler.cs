/*
 * Handler that receives a KBModel; INavigator.CurrentModelChanged uses it.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	public delegate void CurrentModelChangedEventHandler(KBModel currentModel);
}
