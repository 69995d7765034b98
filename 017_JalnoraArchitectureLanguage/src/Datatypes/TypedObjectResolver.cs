using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.Datatypes
{
	/// <summary>
	/// Gives the datatype that an object stands for when a source of one parser type names it (a
	/// callable object used as a variable, for one). Registered per parser type with
	/// ILanguageManager.RegisterTypedObjectResolver.
	/// </summary>
	public abstract class TypedObjectResolver
	{
		/// <summary>
		/// The datatype of the object, or null when this resolver does not handle it.
		/// </summary>
		public abstract ITypedObjectInfo Get(ParserInfo info, KBObject obj);
	}
}
