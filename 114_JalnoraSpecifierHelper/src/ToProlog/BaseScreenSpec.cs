/*
 * Base for screen specifiers that yield output lines one at a time from an iterator supplied by a
 * subclass. Callers run InitSpec, which creates the iterator, and then call NextLine until it
 * returns null. IsValidForSpec runs the subclass Validate check on its own.
 */
using System;
using System.Collections.Generic;

using CaldaTro.Common.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Exceptions;


namespace Jalnora.Specifier.Helper.ToProlog
{
	public abstract class BaseScreenSpec : IScreenSpec
	{
		private IEnumerator<string> m_Lines = null;

		protected abstract IEnumerator<string> GetLines();

		protected virtual bool Validate(OutputMessages msgs)
		{
			return true;
		}

		#region IScreenSpec Members

		public bool IsValidForSpec()
		{
			bool result=false;
			try
			{
				OutputMessages msgs = new OutputMessages();
				result = Validate(msgs);
				// Warnings are written only when there is at least one error as well.
				if (msgs.HasErrors)
				{
					foreach (OutputError warningMessage in msgs.OnlyWarnings)
					{
						CommonServices.Output.AddWarningLine(warningMessage.ToString());
                    }
                    foreach (OutputError errorMessage in msgs.OnlyErrors)
                    {
                        CommonServices.Output.AddErrorLine(errorMessage.ToString());
                    }
                }
			}
			catch (Exception e)
			{
				// An exception from Validate is logged and leaves the result false.
				ExceptionManager.LogException(e);
			}

			return result;
		}

		public void InitSpec()
		{
			m_Lines = GetLines();
		}

		public string NextLine()
		{
			try
			{
				if (m_Lines.MoveNext())
				{
					return m_Lines.Current;
				}
			}
			catch (Exception ex)
			{
				// Null comes back both at the end of the lines and after an error, such as calling
				// NextLine before InitSpec; the error text goes to Global.Prolog.
				Global.Prolog.SetError(ex.Message);
			}
			return null;
		}

		#endregion
	}
}
