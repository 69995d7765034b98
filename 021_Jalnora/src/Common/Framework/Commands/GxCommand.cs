using System;

namespace Jalnora.Common.Framework.Commands
{
	/// <summary>
	/// A command of a package, known by its package and name; it does its work in Do, and cannot
	/// be undone unless it overrides Undo.
	/// </summary>
	public abstract class GxCommand : IGxCommand
	{
		private readonly CommandKey m_Key;

		protected GxCommand(Guid packageId, string name)
		{
			m_Key = new CommandKey(packageId, name);
		}

		public CommandKey Key
		{
			get { return m_Key; }
		}

		public abstract bool Do();

		public virtual bool Undo()
		{
			return false;
		}
	}
}
