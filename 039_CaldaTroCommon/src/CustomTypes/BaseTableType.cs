/*
 * Holds a parseable string tagged with a parser type. The type defaults to the BaseTable parser
 * and can only be changed through the constructor that copies parent and data from another
 * ParseableString.
 */
using System;

using System.ComponentModel;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

using Jalnora.Common.Properties;

using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(CaldaTro.Common.Converters.BaseTableConverter))]
	public class BaseTableType : ParseableString
	{
		public const Jalnora.Architecture.Language.Parser.ParserType Parser = Jalnora.Architecture.Language.Parser.ParserType.BaseTable;
		private Jalnora.Architecture.Language.Parser.ParserType m_Type = Jalnora.Architecture.Language.Parser.ParserType.BaseTable;

		public BaseTableType()
		{
		}

		public BaseTableType(ParseableString data, Jalnora.Architecture.Language.Parser.ParserType type)
			: base(data.Parent, data.Data)
		{
			m_Type = type;
		}

		public BaseTableType(KBObject parent, string data)
			: base(parent, data)
		{
		}

		/// <summary>
		/// Reports the stored type, not the Parser constant, so a value built with another type
		/// parses with that type.
		/// </summary>
		public override Jalnora.Architecture.Language.Parser.ParserType ParserType
		{
			get { return m_Type; }
		}
	}
}
