/*
 * Declares one operation, QueryAllCommands, which takes no arguments and returns nothing, so any
 * effect must show up in the implementer's own state.
 */
using System.Windows.Forms;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Management;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Helpers.Reflection;

namespace Jalnora.Architecture.UI.Framework.Commands
{
	public interface ICommandManager
	{
		void QueryAllCommands();
	}
}
