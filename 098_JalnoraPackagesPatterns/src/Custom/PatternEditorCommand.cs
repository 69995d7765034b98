using System.Drawing;
using Jalnora.Common.Framework.Commands;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Designates a class that contains a command that is active when a pattern editor part is active in the KB Explorer.
	/// </summary>
	public abstract class PatternEditorCommand : IPatternEditorCommand
	{
		/// <summary>
		/// Set once by the constructor and never reassigned, so BaseElement always returns the
		/// element the command was created for.
		/// </summary>
		private readonly PatternInstanceElement m_BaseElement;

		/// <summary>
		/// Called when the editor command is executed.
		/// </summary>
		/// <param name="cmdData">The command data.</param>
		public abstract void Exec(CommandData cmdData);

		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		/// <param name="baseElement">The base element.</param>
		protected PatternEditorCommand(PatternInstanceElement baseElement)
		{
			m_BaseElement = baseElement;
		}

		/// <summary>
		/// The text description of the command.
		/// </summary>
		public virtual string Text
		{
			// The default label is the runtime type name, so a derived command shows its own class
			// name unless it overrides Text.
			get { return GetType().Name; }
		}

		/// <summary>
		/// Retrieves the image to display in a toolbar or menu.
		/// </summary>
		public virtual Image Image
		{
			// Null means the command has no toolbar or menu image unless a derived class supplies
			// one.
			get { return null; }
		}

		/// <summary>
		/// Determines whether this command is the default shortcut of the key, from the list
		/// of commands that are assigned the same key.
		/// </summary>
		/// <returns>True if this command is the default shortcut.</returns>
		public virtual bool IsDefault
		{
			get { return false; }
		}

		/// <summary>
		/// Retrieves the base element part that this command Query was added to.
		/// </summary>
		public PatternInstanceElement BaseElement
		{
			get { return m_BaseElement; }
		}

		/// <summary>
		/// Retrieves the status of the command.
		/// </summary>
		/// <param name="cmdData">The command data.</param>
		/// <param name="status">The command status.</param>
		public virtual void Query(CommandData cmdData, CommandStatus status)
		{
			// The command is enabled by default regardless of the command data; override Query to
			// disable or hide it.
			status.State = CommandState.Enabled;
		}
	}
}
