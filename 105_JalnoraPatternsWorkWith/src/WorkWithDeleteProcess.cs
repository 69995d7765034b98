/*
 * Runs the WorkWith delete process: after the base parent update, a Transaction parent is passed
 * to WorkWithTransactionUpdater.Clear, the counterpart of the Apply call the build process makes.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Editor;
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Patterns.WorkWith.Controller;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Exceptions;

namespace Jalnora.Patterns.WorkWith
{
	internal class WorkWithDeleteProcess : PatternDeleteProcess
	{
		public override void UpdateParentObject (KBObject parent, PatternInstance instance)
		{
			base.UpdateParentObject (parent, instance);
			// Parents of any other kind get only the base behaviour.
			if (parent is CaldaTro.Common.Objects.Transaction)
			{
				CaldaTro.Common.Objects.Transaction transaction = (CaldaTro.Common.Objects.Transaction)parent;
				WorkWithTransactionUpdater.Clear(instance, transaction);
			}
		}
	}
}
