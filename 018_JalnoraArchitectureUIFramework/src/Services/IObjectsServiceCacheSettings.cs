using System.Collections.Generic;
using Jalnora.Architecture.Common.Cache;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Elementos de configuración de la cache
	/// </summary>
	public interface IObjectsServiceCacheSettings
	{
		/// <summary>
		/// A mutable list, so extensions can be added to the cache from outside.
		/// </summary>
		IList<IKBObjectCacheExtension> Extensions { get; }
	}
}
