/*
 * Looks up the editor view or part controller for a part Guid; the two-argument overloads also
 * take a preferred package Guid.
 */
using System;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.ObjectModel;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IEditorManagerService
	{
		IGxView GetEditor(Guid partId);
		IGxView GetEditor(Guid preferredPackageId, Guid partId);
		IGxPartController GetController(Guid partId);
		IGxPartController GetController(Guid preferredPackageId, Guid partId);
	}
}
