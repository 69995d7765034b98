/*
 * A TextReader fed from a shared StringBuilder: Write and WriteLine append text and pulse waiters
 * under a lock on the instance. Read blocks until a character is available. Peek never blocks and
 * returns -1 when the buffer is empty.
 */
using System.IO;
using System.Text;
using System.Threading;

namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Summary description for QueryReader.
	/// </summary>
	public class QueryReader : TextReader
	{
		//Attributes
		private StringBuilder buffer;

		public QueryReader()
		{
			buffer = new StringBuilder("");
		}
		public override int Read()
		{
			int result;
			lock(this)
			{
				// A loop rather than an if, so after each wake-up the buffer is checked again
				// before a character is removed.
				while(buffer.Length == 0)
				{
					Monitor.Wait(this);
				}
				int c = buffer[0];
				buffer.Remove(0,1);
				result = c;
			}
			return result;
		}

		public override int Peek()
		{
			lock(this)
			{
				if(buffer.Length == 0)
					return -1;
				return buffer[0];
			}
		}

		public void Write(string s)
		{
			lock(this)
			{
				buffer.Append(s);
				if(buffer.Length !=0)
				Monitor.Pulse(this);
			}
		}

		public void WriteLine(string s)
		{
			Write(s + "\r\n");
		}


	}
}
