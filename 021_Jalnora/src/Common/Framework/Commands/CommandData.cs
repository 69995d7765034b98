/*
 * Packages the arguments for running a command: a parameter array that is never null, an optional
 * context object, and the context's type. Setting Context afterwards marks the data as overridden,
 * while the constructors and CloneWithContext leave that flag false. CommandKeyData pairs a
 * CommandKey with such data and substitutes an empty CommandData for null.
 */
namespace Jalnora.Common.Framework.Commands
{
	public class CommandData
	{
        public enum CmdContextType
        {
            none,
            selection,
            NavigatorCmd,
            Default
        }

		private object[] m_Parameters;
        private object m_Context;
        private CmdContextType m_ContextType;
        private bool m_ContextOverridden;

		/// <summary>
		/// Passing null selects the params constructor with a null array, which is replaced by an
		/// empty one, so Parameters has length zero.
		/// </summary>
		public CommandData()
        	:this(null)
		{
		}

		public CommandData(params object[] parameters)
		{
            m_Parameters = parameters ?? new object[0];
            m_Context = null;
            m_ContextType = CmdContextType.none;
            m_ContextOverridden = false;
		}

        public CommandData(object context, CmdContextType contextType, params object[] parameters)
        {
            m_Parameters = parameters ?? new object[0];
            m_Context = context;
            m_ContextType = contextType;
            m_ContextOverridden = false;
        }

        /// <summary>
        /// The clone reuses this instance's parameter array rather than copying it. It sets the
        /// fields directly, so ContextOverridden stays false.
        /// </summary>
        public CommandData CloneWithContext(object context, CmdContextType contextType)
        {
            return new CommandData(m_Parameters) { m_Context = context, m_ContextType = contextType};
        }

        public object[] Parameters
        {
			get
			{
				if (m_Parameters == null)
				{
					m_Parameters = new object[0];
				}
				return m_Parameters;
			} 
        }

        public object Context
        {
            get
            {
                return m_Context;
            }
            set
            {
                m_Context = value;
                m_ContextOverridden = true;
            }
        }

        public CmdContextType ContextType
        {
            get
            {
                return m_ContextType;
            }
        }

        public bool ContextOverridden
        {
            get
            {
                return m_ContextOverridden;
            }
        }

		/// <summary>
		/// Builds a new instance on each read, so setting Context on it affects no other caller.
		/// </summary>
		public static CommandData Empty
		{
			get { return new CommandData(null); }
		}
	}

    public class CommandKeyData
    {
        private readonly CommandKey m_CommandKey;
        private readonly CommandData m_CommandData;

        public CommandKeyData(CommandKey cmdKey, CommandData cmdData)
        {
            m_CommandKey = cmdKey;
            m_CommandData = (cmdData != null) ? cmdData : new CommandData();
        }
    }
}
