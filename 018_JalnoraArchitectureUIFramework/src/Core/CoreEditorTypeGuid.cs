/*
 * Exposes one fixed, read-only Guid under the name Information.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Core
{
	public class CoreEditorTypeGuid
	{
		public static readonly Guid Information = new Guid("{CEF598E2-5BB8-4915-9E14-3E88065A20A5}");

	}
}
