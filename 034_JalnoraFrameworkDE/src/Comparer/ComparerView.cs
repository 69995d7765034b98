/*
 * Wraps a named Windows Forms control as a comparer view. Command execution and state queries go
 * to that control only when it is itself a command target. Derived views supply the control and
 * the compare, swap, color and release behavior.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Framework.Commands;
using System;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.Comparer
{
	public abstract class ComparerView : IComparerView, ICommandTarget, IDisposable
	{
		protected ComparerView(string viewName)
		{
			Name = viewName;
		}

		public string Name { get; private set; }

		public abstract Control Control { get; }

		public virtual bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			ICommandTarget target = Control as ICommandTarget;
			// Returns false when the control is not a command target, so the command counts as
			// unhandled.
			return null != target && target.Exec(cmdKey, cmdData);
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			ICommandTarget target = Control as ICommandTarget;
			return null != target && target.QueryState(cmdKey, cmdData, ref status);
		}

		public abstract PartMode CompareParts();
		public abstract void SwapSides();
		public abstract void OnColorChanged();
		public abstract void Release();

		public virtual void Dispose()
		{}
	}
}
