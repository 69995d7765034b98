using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Identity of a model version; ParentId links it to the version it derives from.
	/// </summary>
	public interface IKBVersion
	{
		Guid Type { get; }
		int Id { get; }
		string Name { get; }
		Guid Guid { get; }
		bool IsTrunk { get; }
		bool IsFrozen { get; }
		int ParentId { get; }

		/// <summary>
		/// Assosiates aditional information to the version, for instance a conceptual branch or other identifier.
		/// </summary>
		/// <value>The contextual information (key / value pairs).</value>
		IDictionary<string,string> ContextualInfo { get; set; }

	}


}
