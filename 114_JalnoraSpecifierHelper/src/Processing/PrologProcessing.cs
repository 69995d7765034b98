/*
 * Turns Prolog-style fact text into PrologFact objects, each holding a name and a list of string
 * parameters. The text comes either from files read line by line through PrologFile, or from
 * strings returned by Global.Prolog queries. Parse splits flat file lines. PParse and ParseList
 * handle nested parentheses, brackets and quoted text in query results. BackgroundProcessor runs
 * queued ReferenceProcessor jobs one at a time on a single worker thread, sharing a queue guarded
 * by m_SyncLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;

namespace Jalnora.Specifier.Helper.Processing
{
	#region PrologFile, PrologFact

	class PrologFile
	{
		private readonly List<PrologFact> m_Facts;

		private PrologFile()
		{
			m_Facts = new List<PrologFact>();
		}

		/// <summary>
		/// Returns the first fact whose name matches exactly (case-sensitive), or null.
		/// </summary>
		public PrologFact GetFact(string name)
		{
			return Facts.Find(delegate(PrologFact fact) { return fact.Name == name; });
		}

		/// <summary>
		/// Returns every fact with that name; the list is empty when none match.
		/// </summary>
		public ICollection<PrologFact> GetFacts(string name)
		{
			return Facts.FindAll(delegate(PrologFact fact) { return fact.Name == name; });
		}


		public string Name { get; private set; }
		public List<PrologFact> Facts { get { return m_Facts; } }

		public static PrologFile Parse(string filename)
		{
			// Separates a file that could not be opened, which returns null, from an IOException
			// raised after opening, which is rethrown.
			bool opened = false;
			try
			{
				
				using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					opened = true;
					using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
					{
						PrologFile result = Parse(reader);
						result.Name = filename;
						return result;
					}
				}
			}
			catch (IOException)
			{
				if (opened)
					throw;

				return null;
			}
		}

		public static PrologFile Parse(TextReader textReader)
		{
			PrologFile result = new PrologFile();

			// Lines that yield no fact, such as blank lines, are skipped.
			for (string line = textReader.ReadLine(); line != null; line = textReader.ReadLine())
			{
				PrologFact fact = PrologFact.Parse(line);
				if (fact != null)
					result.Facts.Add(fact);
			}
			return result;
		}
	}

	class PrologFact
	{
		/// <summary>
		/// Each of these characters ends a token in Parse, so a parameter parsed from a file never
		/// contains spaces, parentheses, commas or dots.
		/// </summary>
		const string k_DelimiterChars = "()., \t\r\n";
		const string k_SpuriousChars = "'$";
		readonly string m_Name;
		readonly List<string> m_Parameters;

		private PrologFact(string name, IEnumerable<string> parameters)
		{
			m_Name = name;
			m_Parameters = new List<string>(parameters);
		}

		public string Name { get { return m_Name; } }
		public List<string> Parameters { get { return m_Parameters; } }

		/// <summary>
		/// Keeps only the first solution; CallCut then drops the query's remaining alternatives. A
		/// '$' in the result is ordinary text.
		/// </summary>
		public static PrologFact Call(string factTemplate)
		{
			PrologFact fact = PParse(Global.Prolog.Call(factTemplate), false);
			Global.Prolog.CallCut();
			return fact;
		}

		/// <summary>
		/// Lazily yields one fact per solution, and an empty string from Call or CallBacktrack ends
		/// the sequence. The query starts only when enumeration begins, and no CallCut is issued if
		/// enumeration stops early.
		/// </summary>
		public static IEnumerable<PrologFact> Findall(string factTemplate)
		{
            string fact = Global.Prolog.Call(factTemplate);
            while (fact != "")
            {
                yield return PParse(fact, false);
                fact = Global.Prolog.CallBacktrack();
            }
		}

		public static PrologFact PParse(string line)
		{
			return PParse(line, true);
		}
		public static PrologFact PParse(string line, bool dollarIsStringMarker)
		{
			// Brackets are included so that a leading '[' is stripped along with parentheses and
			// spaces.
			char[] splitChars = "()., \t\r\n[]".ToCharArray();

			if (line != null && line.Trim().Length > 0)
			{
				// For "foo(a, b)" the name is "foo" and "(a, b)" is left for ParseList. For a bare
				// "foo" the rest is empty and the list has no parameters.
				line = line.TrimStart(splitChars);
				int delimIndex = line.IndexOfAny(splitChars);
				if (delimIndex == -1)
					delimIndex = line.Length;
				string strName = line.Substring(0, delimIndex);
				line = line.Substring(delimIndex);
				return new PrologFact(strName, ParseList(line, dollarIsStringMarker));
			}
			return null;
		}

		public static List<string> ParseList(string line)
		{
			return ParseList(line, true);
		}
		/// <summary>
		/// Splits on commas only at nesting depth zero and outside quotes, and keeps inner text
		/// verbatim. "(a, g(b, c), 'x,y')" gives "a", "g(b, c)" and "'x,y'" with the quotes kept.
		/// </summary>
		public static List<string> ParseList(string line, bool dollarIsStringMarker)
		{
			List<string> result = new List<string>();

			// Index 0 is taken to be the opening parenthesis or bracket and is skipped. An empty
			// line never enters the loop.
			int firstChar = 1;
			int len = line.Length;

			int braces = 0;
			bool inString = false;
			int i = firstChar;
			while (i < len)
			{
				switch (line[i])
				{
					case '%':
					case '&':
					case '*':
					case '+':
					case '\\':
						break;

					case '\'':
						inString = !inString;
						break;

					// With dollarIsStringMarker true, '$' toggles string mode like a quote. With
					// false, as for query results, it is ordinary text.
					case '$':
						if (!dollarIsStringMarker)
							break;

						inString = !inString;
						break;

					case '(':
						if (inString)
							break;

						++braces;
						break;

					case ')':
						if (inString)
							break;

						// A closer at depth zero ends the outer list and emits the last parameter.
						// Braces then becomes -1, so later commas and closers emit nothing.
						if (braces == 0)
						{
							result.Add(line.Substring(firstChar, i - firstChar).Trim());
							firstChar = i + 1;
						}
						--braces;
						break;

					case '[':
						if (inString)
							break;

						++braces;
						break;

					case ']':
						if (inString)
							break;

						if (braces == 0)
						{
							result.Add(line.Substring(firstChar, i - firstChar).Trim());
							firstChar = i + 1;
						}
						--braces;
						break;

					case ',':
						if (braces == 0 && !inString)
						{
							result.Add(line.Substring(firstChar, i - firstChar).Trim());
							firstChar = i + 1;
						}
						break;
				}
				++i;
			}
			return result;
		}


		/// <summary>
		/// Flat split with no nesting: "call_i(12, 'Proc', $x$, 3)." gives name call_i and
		/// parameters 12, Proc, x, 3. Because '.' is a delimiter, "1.5" becomes two parameters.
		/// </summary>
		public static PrologFact Parse(string line)
		{
			if (line != null && line.Trim().Length > 0)
			{
				List<string> parameters = new List<string>();

				while (line.Length > 0)
				{
					line = line.TrimStart(k_DelimiterChars.ToCharArray());
					if (line.Length == 0)
						break;
					int delimIndex = line.IndexOfAny(k_DelimiterChars.ToCharArray());
					if (delimIndex == -1)
						delimIndex = line.Length;
					string parameter = line.Substring(0, delimIndex);
					line = line.Substring(delimIndex);
					parameters.Add(parameter.Trim(k_SpuriousChars.ToCharArray()));
				}

				// A line made only of delimiters yields no tokens and therefore no fact.
				if (parameters.Count > 0)
					return new PrologFact(parameters[0], parameters.GetRange(1, parameters.Count - 1));
			}
			return null;
		}

		public override string ToString()
		{
			return "" + Name + "(" + string.Join(", ", Parameters.ToArray()) + ")";
		}
	}

	#endregion

    internal static class BackgroundProcessor
    {
        /// <summary>
        /// Guards m_Queue and also serves as the monitor for Wait and Pulse between Enqueue, Cancel
        /// and the worker.
        /// </summary>
        static readonly object m_SyncLock = new object();
        static Queue<ReferenceProcessor> m_Queue;
        public static bool Cancelled;
        public static bool Working;

        public static void Enqueue(ReferenceProcessor processor)
        {
            lock (m_SyncLock)
            {
                // A null queue means no worker is bound (first use or after Cancel). A fresh queue
                // is created and a new worker is started on it.
                if (m_Queue == null)
                {
                    m_Queue = new Queue<ReferenceProcessor>();
                    Cancelled = false;
                    ThreadPool.QueueUserWorkItem(BackgroundRun, m_Queue);
                }
                // A job for the same model and mask that is still waiting is not added twice. A
                // job that is already running has left the queue, so it can be queued again.
                if (!m_Queue.Any(item => item.m_Model == processor.m_Model && item.fileMask == processor.fileMask))
                {
                    m_Queue.Enqueue(processor);
                    Monitor.Pulse(m_SyncLock);
                }
            }                        
        }

        /// <summary>
        /// Drops only pending jobs; a processor that is already running finishes.
        /// </summary>
        public static void Clear()
        {
            lock (m_SyncLock)
            {
                if (m_Queue != null)
                    m_Queue.Clear();
            }
        }

        /// <summary>
        /// The worker is tied to the queue instance it was started with, and exits once m_Queue
        /// refers to a different queue or to null.
        /// </summary>
        private static void BackgroundRun(object arg)
        {
            Queue<ReferenceProcessor> queue = (Queue<ReferenceProcessor>)arg;

            while (!Cancelled)
            {
                ReferenceProcessor processor;
                lock (m_SyncLock)
                {
                    // A worker is woken by a pulse from Enqueue or Cancel. It ends when its queue
                    // is no longer the current one, and waits again while its queue is empty.
                    while (m_Queue == queue && !queue.Any())
                        Monitor.Wait(m_SyncLock);

                    if (m_Queue == queue && queue.Any())
                        processor = queue.Dequeue();
                    else
                        break;
                }

                // Run is called outside the lock, so Enqueue and Clear are not blocked while a
                // file batch is processed.
                Working = true;
                processor.Run();
                Working = false;
            }
        }

        /// <summary>
        /// Sets Cancelled, detaches the queue and pulses the worker so that it leaves its wait. It
        /// then polls every 250 ms until Working shows no processor running.
        /// </summary>
        public static void Cancel()
        {
            Cancelled = true;
            lock (m_SyncLock)
            {
                m_Queue = null;
                Monitor.Pulse(m_SyncLock);
            }

            while (Working)
            {
                try { Thread.Sleep(250); }
                catch { }
            }
        }
    }

}
