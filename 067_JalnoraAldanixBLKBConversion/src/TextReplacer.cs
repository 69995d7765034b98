/*
 * Rewrites the text of a SourceCodeHelper in one pass: Replace walks the subclass regex's matches,
 * copies the text between them and lets ProcessMatch supply each substitute, which subclasses
 * build with the help of VarsHelper and WapiInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Aldanix.BL.KBConversion
{
	abstract class TextReplacer
	{
		/// <summary>
		/// False by default, so matches that sit inside comments are left as they are.
		/// </summary>
		bool m_IncludeComments;
		Gx90WapiInfo m_WapiInfo;
		VariablesHelper m_VarsHelper;
		SourceCodeHelper m_SourceCodeHelper;

		protected abstract Regex ReplacementRegex { get; }
		protected abstract bool ProcessMatch(Match match, out string replacement, ref int position);

		public virtual void Replace()
		{
			StringBuilder result = new StringBuilder();

			int pos = 0;

			foreach (Match match in ReplacementRegex.Matches(this.SourceCodeHelper.SourceCode))
			{
				// All matches come from the text as it was before any replacement, and one that
				// starts before pos lies inside text an earlier replacement already consumed, so
				// it is skipped.
				if (pos <= match.Index)
				{
					if (this.IncludeComments || !this.SourceCodeHelper.IsCommented(match.Index))
					{
						if (match.Index > 0)
						{
							string r = this.SourceCodeHelper.SourceCode.Substring(pos, match.Index - pos);
							result.Append(r);
						}

						pos = match.Index;

						string repl;

						// When ProcessMatch returns true it must move pos past the text it
						// replaced, or the original match is copied again after the replacement;
						// on false, pos stays at the match start and the match text goes out with
						// the next gap.
						if (ProcessMatch(match, out repl, ref pos))
						{
							result.Append(repl);
						}
					}
				}
			}

			result.Append(this.SourceCodeHelper.SourceCode.Substring(pos));

			this.SourceCodeHelper.SourceCode = result.ToString();
		}

		public bool IncludeComments
		{
			get { return m_IncludeComments; }
			set { m_IncludeComments = value; }
		}

		public Gx90WapiInfo WapiInfo
		{
			get { return m_WapiInfo; }
			set { m_WapiInfo = value; }
		}

		public VariablesHelper VarsHelper
		{
			get { return m_VarsHelper; }
			set { m_VarsHelper = value; }
		}
		
		public SourceCodeHelper SourceCodeHelper
		{
			get { return m_SourceCodeHelper; }
			set { m_SourceCodeHelper = value; }
		}

		/// <summary>
		/// startPosition is just past an opening parenthesis; top-level commas split the arguments,
		/// nested parentheses stay inside one argument, each is trimmed, and endPosition lands
		/// after the matching ')'. For "&amp;a, f(&amp;b, 1))" the result is "&amp;a" and
		/// "f(&amp;b, 1)", and an empty call yields no arguments.
		/// </summary>
		protected void ParseMethodParameters(int startPosition, out IList<string> parameters, out int endPosition)
		{
			parameters = new List<string>();

			int parenthesis = 1;
			int pos = startPosition;

			StringBuilder sb = new StringBuilder();

			while (parenthesis > 0)
			{
				if (this.SourceCodeHelper.SourceCode[pos] == '(')
				{
					parenthesis++;

					if (parenthesis > 1)
						sb.Append(this.SourceCodeHelper.SourceCode[pos]);
				}
				else if (this.SourceCodeHelper.SourceCode[pos] == ')')
				{
					parenthesis--;

					if (parenthesis > 0)
						sb.Append(this.SourceCodeHelper.SourceCode[pos]);
				}
				else if ((parenthesis == 1) && (this.SourceCodeHelper.SourceCode[pos] == ','))
				{
					parameters.Add(sb.ToString().Trim());
					sb = new StringBuilder();
				}
				else
					sb.Append(this.SourceCodeHelper.SourceCode[pos]);

				pos++;
			}

			string last = sb.ToString().Trim();

			if (last != String.Empty)
				parameters.Add(last);

			endPosition = pos;
		}

		public static bool IsWorkflow90Variable(Gx90WapiInfo wapiInfo, Variable var)
		{
			return wapiInfo.DataTypes.ContainsKey(GetVariableTypeId(var));

		}

		/// <summary>
		/// A Guid that is not an integer yields 0.
		/// </summary>
		protected static int GetVariableTypeId(Variable var)
		{
			AttCustomType custType = var.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			
			int typeId = 0;
			
			Int32.TryParse(custType.Guid, out typeId);
			
			return typeId;
		}
	}
}
