/*
 * Describes a KBModelPart kind by icon and category, and creates instances for a KBModel through
 * the package's model-part type provider, failing when no provider exists.
 */
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Search;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Util;
using Jalnora.Common.Framework;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Properties.Types;
using Jalnora.Common.Properties.Extensions;

namespace Jalnora.Architecture.Common.Descriptors
{
	public class KBModelPartDescriptor : BaseDescriptor
	{
		public KBModelPartDescriptor(string icon, string category) : base(category, icon) { }
		/// <summary>
		/// Not cached: each read calls the package again, so CreateInstance queries it twice.
		/// </summary>
		public IModelPartTypeProvider Provider => Package.GetModelPartTypeProvider();
		/// <summary>
		/// The inherited Id picks which part the provider builds; without a provider, a GxException
		/// naming Id and Name is thrown rather than returning null.
		/// </summary>
		public KBModelPart CreateInstance(KBModel kbModel) { if (Provider != null) { return Provider.CreateModelPart(kbModel, Id); } throw new Jalnora.Common.Diagnostics.GxException(Jalnora.Architecture.Common.Resources.Messages.FormatMENoDescriptorProvider(Id, Name)); }
	}
}
