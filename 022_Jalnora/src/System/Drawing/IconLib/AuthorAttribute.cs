/*
 * Attribute that marks types with an author name; the constructor discards its argument.
 */
using System;

namespace System.Drawing.IconLib
{
	[AttributeUsage(AttributeTargets.Class|AttributeTargets.Struct|AttributeTargets.Enum|AttributeTargets.Interface,AllowMultiple=true)]
	[Author("Sample, Author")]
	class AuthorAttribute: Attribute
	{
		public AuthorAttribute(string authorName)
		{
		}
	}
}
