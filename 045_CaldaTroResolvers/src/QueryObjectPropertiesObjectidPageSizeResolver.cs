/*
 * Declares only that idPageSize depends on idQueryOutputType and idPaging. It supplies no default,
 * value list or visibility rule of its own.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Capabilities;
using Jalnora.Common.Framework.Project;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	[CLSCompliant(false)]
	internal sealed class QueryObjectPropertiesObjectidPageSizeResolver : QueryObjectPropertiesObjectResourceResolverBase 
	{                
		private static string[] m_dependencies = new string[]{
			"idQueryOutputType",
			"idPaging"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	} 
}
