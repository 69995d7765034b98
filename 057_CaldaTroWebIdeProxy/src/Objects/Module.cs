/*
 * Defines Module as a KBObject whose constructor passes the base its model and one fixed GUID.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.WebIdeProxy.Objects
{
	public class Module : KBObject
	{
		/// <summary>
		/// Every Module instance passes the same constant GUID to the base constructor.
		/// </summary>
		public Module(KBModel model)
			: base(model, new Guid("C88FFFCD-B6F8-0000-8FEC-00B5497E2117"))
		{
		}
	}
}
