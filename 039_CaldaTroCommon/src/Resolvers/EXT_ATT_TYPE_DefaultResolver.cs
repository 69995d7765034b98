/*
 * Defaults the extended attribute type to the description attribute's type cast to int, as found
 * by COL_COUNTDefaultResolver. When there is none it uses 0. Either way it reports success and
 * declares no dependencies.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Format;
using Jalnora.Architecture.Language.Generator;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure.Domain;

namespace CaldaTro.Common.Resolvers
{
	public class EXT_ATT_TYPE_DefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		private readonly string[] m_dependencies = new string[] { };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			ITypedObject descAtt = COL_COUNTDefaultResolver.GetDescriptionAttribute(properties);
			if (descAtt != null)
			{
				value = (int)descAtt.Type;
				return true;
			}
			else
			{
				// A missing description attribute is not a failure: 0 is returned as a real
				// default.
				value = 0;
				return true;
			}
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
