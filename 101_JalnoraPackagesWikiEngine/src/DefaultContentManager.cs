/*
 * Declares DefaultContentManager, an internal class with no members.
 */
using CaldaTro.Common.Parts;
using Jalnora.Common.Collections;
using CaldaTro.Common.Wiki;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.WikiEngine
{
	class DefaultContentManager
	{
	}
}
