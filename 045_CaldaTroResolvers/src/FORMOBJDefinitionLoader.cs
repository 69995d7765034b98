using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Accept adds no definitions, so generic objects get an empty property collection.
	/// </summary>
	public sealed class FORMOBJDefinitionLoader :  IDefinitionLoader
	{	
		#region IDefinitionLoader Members
		public void Accept(Jalnora.Common.Properties.PropDefinitionCollection properties)
		{//<ClassGenerator- Auto process. Do not remove or modify comment.>     
			//</ClassGenerator- Auto process. Do not remove or modify comment.>
		}

		#endregion
	}
}
