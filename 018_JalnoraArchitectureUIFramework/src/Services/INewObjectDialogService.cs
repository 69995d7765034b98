/*
 * Creates a KBObject from CreateObjectOptions and lets UI object builders be attached per
 * KBObjectDescriptor, with a default builder exposed.
 */
using Jalnora.Architecture.Common.Objects;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Collections;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface INewObjectDialogService
	{
		KBObject CreateObject(CreateObjectOptions options);
		void AttachBuilder(IUIObjectBuilder builder, KBObjectDescriptor descriptor);
		IUIObjectBuilder DefaultBuilder {get;}
	}
}
