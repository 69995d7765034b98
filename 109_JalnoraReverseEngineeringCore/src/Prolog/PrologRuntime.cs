/*
 * Defines the operations a Prolog engine must offer, plus a factory and a helper for parsing
 * list-shaped binding text. GetInstance builds an engine for a numeric code and keeps it in a
 * static field shared by every caller. A code with no branch, including AMZI, returns whatever was
 * stored last, or null if nothing was.
 */
using System;
using System.Collections;
using Jalnora.ReverseEngineering.Core;
namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Summary description for PrologRuntime.
	/// </summary>
	public abstract class PrologRuntime
	{
		protected static PrologRuntime prologRuntime;

		protected PrologRuntime()
		{
		}
		
		/// <summary>
		/// Each call with a known code replaces the shared instance with a fresh engine. Earlier
		/// references keep pointing at the old one.
		/// </summary>
		public static PrologRuntime GetInstance(int runtimeType)
		{
			if(runtimeType == Implementations.APRIL)
			{
				prologRuntime = new AprilRuntime();
			}
			if(runtimeType == Implementations.PSHARP)
			{
				prologRuntime = new PSharpRuntime();
			}
			if(runtimeType == Implementations.CSHARP)
			{
				prologRuntime = new CSharpRuntime();
			}
			return prologRuntime;
		}

		/// <summary>
		/// Index 0 is skipped as the opening bracket. Text is cut at each comma, and the piece
		/// before ']' is kept only if it is not blank. For example, "[a, b]" gives "a" and " b",
		/// with spaces kept because Trim is used only for the test. "[]" and "" give an empty list,
		/// and a null argument throws on Length.
		/// </summary>
		public ArrayList SplitBindString(string strBind)
		{
            ArrayList result = new ArrayList();

            int len = strBind.Length;
            string strAux = "";
            
            for(int i=1;i<len;i++)
            {
				char ch = strBind[i];
                if(ch.Equals(','))
                {
					result.Add(strAux);
					strAux = "";
				}
				else if(ch.Equals(']'))
				{
					if(!strAux.Trim().Equals(""))
					{
						result.Add(strAux);
					}                    
                }
                else
                {
					strAux = strAux + ch;                    
                }
            }

            return result;
        }

		public abstract void ExecuteCommand(string command);

		public abstract string GetResponse();

		public abstract bool MoreBindings();

		public abstract string GetBinding(string bindName);

		public abstract void LoadSource(string path);

		public abstract void LoadDefaultFiles();

		public abstract void Reset();

		/// <summary>
		/// Codes accepted by GetInstance.
		/// </summary>
		public struct Implementations
		{
			public const int APRIL = 1;
			public const int PSHARP = 2;
			public const int CSHARP = 3;
			public const int AMZI = 4;
		}
		public struct Responses
		{
			public const string YES = "YES";
			public const string NO = "NO";
			public const string BIND = "BIND";
		}
	}
}
