using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;

using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Common.Helpers.Structures;
using Jalnora.Architecture.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Language.Services;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Properties;

namespace Jalnora.Common.Language.ComponentModel
{
	/// <summary>
	/// Builds business-rule structures: each rule is a "." function whose first argument is the
	/// condition and whose second argument holds the rest of the list.
	/// </summary>
	public class RulesTokenizer : CommandTokenizer
	{
		private CaldaTro.Common.Interop.IReftypeStructureWrapper m_BRLst;
		private bool m_NewRule = true;

		public RulesTokenizer(ParserInfo info, CaldaTro.Common.Interop.IReftypeStructureWrapper brlst) : base(info, brlst, true)
		{
			m_BRLst = brlst;
		}

		public bool IsNewRule
		{
			get { return m_NewRule; }
			private set { m_NewRule = value; }
		}

		protected override bool PutToken(int token, int rowPos, int charPos, string text, int id)
		{
			if (IsNewRule)
			{
				CaldaTro.Common.Interop.IReftypeStructureWrapper cond;
				// Opening a rule moves m_BRLst onto the second argument, so the next rule nests
				// inside it.
				if (!m_BRLst.PutFunction(".", 2)
					|| (cond = m_BRLst.GetFunctionArgument(1)) == null
					|| (m_BRLst = m_BRLst.GetFunctionArgument(2)) == null)
				{
					return false;
				}

				this.LocStr = cond;
			}

			// base class reports an error if Info.NeedsToBeAVariable is true for NULL .
			// set Info.NeedsToBeAVariable to false
			this.ValTkn = (int)TokensIds.NONE;

			// base class could return false when called with a NULL token, in that case let token and structure to "none"
			if (!base.PutToken(token, rowPos, charPos, text, id) && token != (int)TokensIds.ENDCMD)
			{
				return false;
			}

			this.IsNewRule = token == (int)TokensIds.FINSSN;
			// Closes the condition list when FINSSN ends the rule.
			if (IsNewRule && !LocStr.PutAtom("[]"))
			{
				return false;
			}

			return true;
		}

		public override bool EndStructure()
		{
			// put a null in parent and clean stack (if needed)
			return InitializeResolver() && m_BRLst.PutAtom("[]") && (IsNewRule || LocStr.PutAtom("[]"));
		}

		private bool InitializeResolver()
		{
			return base.PutToken((int)(TokensIds.FINISSN), 0, 0, null, 0)
				&& FinishResolver();// to trigger the rangeResult object update
		}
	}
}
