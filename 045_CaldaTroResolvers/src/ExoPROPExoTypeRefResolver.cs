/*
 * Always hides the ExoTypeRef property and declares no dependencies (null). The value still drives
 * the applicability tests in the external member and static-method resolvers.
 */
using Jalnora.Common.Framework.Context;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.OW;
using CaldaTro.Common.Layers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ExternalObject.Standard;
using Jalnora.UIGestures.Common;
using Jalnora.Common.Services;
using Jalnora.Common.Framework.Gestures;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Generics;
using Jalnora.UIGestures.EXOEditorPart.Commands;
using Jalnora.Common.Helpers.Xml;


namespace CaldaTro.Resolvers
{
	internal sealed class EXOPROPExoTypeRefResolver: EXOPROPResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
