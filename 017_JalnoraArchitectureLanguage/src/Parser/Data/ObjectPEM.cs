using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ObjectPEM node; the parser fills it and the ObjectPEM factory wraps it.
	/// </summary>
	[Serializable()]
	public class ObjectPEM : ObjectBase
	{
		public ObjectBase Target { get; set; }
		public ObjectBase Punctuation { get; set; }
		public ObjectBase PEMExpression { get; set; }
	}
}
