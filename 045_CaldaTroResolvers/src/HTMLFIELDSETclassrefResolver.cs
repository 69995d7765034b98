/*
 * Serves the classref property of an HTMLFIELDSET control with only a null dependency list. The
 * default comes from the factory's ControlClassDefaultResolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System.Xml.Serialization;
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using CaldaTro.Common.Resources;
using CaldaTro.Common;
using Jalnora.Common.Utils;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLFIELDSETclassrefResolver : HTMLFIELDSETResourceResolverBase
	{
		#region IResolver Members

		/// <summary>
		/// Null, so no dependencies are listed.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

        #endregion
    }
}
