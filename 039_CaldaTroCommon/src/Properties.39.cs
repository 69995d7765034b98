using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{		
	}
}
