using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// Finds the objects that names in a source refer to (ParserInfo.ObjectFinder), resolved from a
	/// module as the language resolves them.
	/// </summary>
	public abstract class ObjectFinder : BaseFinder
	{
		protected ObjectFinder(ParserInfo info)
			: base(info)
		{
		}

		/// <summary>
		/// The objects of the given type (any type when null) that the name resolves to.
		/// </summary>
		public abstract ResolveResult GetObject(Module fromModule, Guid? type, string name);

		/// <summary>
		/// The objects of any of the given types (any type when null) that the name resolves to.
		/// </summary>
		public abstract ResolveResult GetObject(Module fromModule, IList<Guid> types, string name);

		/// <summary>
		/// The program (procedure, panel, transaction ...) that a call names.
		/// </summary>
		public abstract ResolveResult GetCallableObject(Module fromModule, string name);
	}
}
