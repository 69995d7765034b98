using System;
using System.Drawing;

namespace Jalnora.Common.Framework.Commands
{
	[Flags]
	public enum CommandState
	{
		Undefined = 0,
		Enabled = 1,
		Disabled = 2,
		Invisible = 4,
		// Shown, whether or not it is enabled.
		Visible = 8,
		// Enabled, and its toggle on (the callers answer it for a command they offer).
		Active = Enabled | 16,
		// 074's toggle states: on (enabled and shown) and off (disabled).
		On = Enabled | Visible,
		Off = Disabled,
		// Disabled whatever other targets answer.
		ForceDisabled = Disabled | 32,
		// Not offered: disabled and hidden.
		Unavailable = Disabled | Invisible,
		// Offered by the target that answered: enabled and shown.
		Supported = Enabled | Visible,
		// The target does not offer the command: disabled and hidden.
		NotSupported = Unavailable,
		// The state a command starts from before its targets are asked.
		DefaultState = Undefined,
		// Offered only where the knowledge manager is available: disabled and hidden.
		NotInGenexus = Unavailable
    }

    /// <summary>
    /// Holds the display state that a query reports for a command. Equality ignores Value and
    /// Image.
    /// </summary>
    public class CommandStatus : ICloneable
    {
		private CommandState m_State;
        private string m_Text;
        private bool m_Checked;
        private object m_Value;
		private Image m_Image;

		public CommandStatus(CommandState state)
		{
			m_State = state;
		}

		public CommandState State
		{
			get
			{
				return m_State;
			}

			set
			{
				m_State = value;
			}
		}

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }

        public object Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
            }
        }

        public Image Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
            }
        }

        public override bool Equals(object obj)
        {
            CommandStatus other = obj as CommandStatus;

            if (other == null)
                return false;

            return ((other.State == this.State) && (other.Text == this.Text) && (other.Checked == this.Checked));
        }

        public override int GetHashCode()
        {
            return this.State.GetHashCode() ^
                ((this.Text != null) ? this.Text.GetHashCode() : 0) ^
                this.Checked.GetHashCode();
        }

        public void Enable()
        {
            this.Enable(true);
        }

        /// <summary>
        /// Showing a command also enables it, and hiding it replaces any Disabled state.
        /// </summary>
        public void Visible(bool visible)
        {
            this.State = (visible) ? CommandState.Enabled : CommandState.Invisible;
        }

        public void Enable(bool enabled)
        {
            this.State = (enabled) ? CommandState.Enabled : CommandState.Disabled;
        }

        #region ICloneable Members

        /// <summary>
        /// Shallow copy: the clone shares the same Image and Value instances.
        /// </summary>
        public object Clone()
        {
            return new CommandStatus(m_State) { m_Checked = m_Checked, m_Image = m_Image, m_Text = m_Text, m_Value = m_Value };
        }

        #endregion
    }
}
