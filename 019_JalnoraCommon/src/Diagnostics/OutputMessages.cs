/*
 * Keeps output messages in a list created on first use and exposes them as a mutable collection;
 * one private LINQ filter and a level comparison supply its views, flags, joined text and filtered
 * copies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jalnora.Common.Diagnostics
{
	public class OutputMessages : ICollection<BaseMessage>, IOutputMessages
	{
		/// <summary>
		/// Created on first access, so Count and enumeration on a fresh instance work on an empty
		/// list.
		/// </summary>
		List<BaseMessage> m_AllMessages;
		List<BaseMessage> AllMessages 
		{
			get
			{
				if (m_AllMessages == null)
				{
					m_AllMessages = new List<BaseMessage>();
				}
				return m_AllMessages;
			}
		}

		/// <summary>
		/// Keeps items whose Level equals the given level and whose runtime type is TMessage, as a
		/// deferred query that is re-run on each enumeration.
		/// </summary>
		private IEnumerable<TMessage> GetItems<TMessage>(MessageLevel level) where TMessage : BaseMessage
		{
			return from item in AllMessages
				   where item.Level == level && (item is TMessage)
				   select (TMessage)item;
		}

		public IEnumerable<OutputError> OnlyErrors
		{
			get { return GetItems<OutputError>(MessageLevel.Error); }
		}

		public IEnumerable<BaseMessage> OnlyMessages
		{
			get { return GetItems<BaseMessage>(MessageLevel.Information); }
		}

		/// <summary>
		/// Also requires OutputError, so a plain BaseMessage at Warning level is left out and does
		/// not set HasWarnings.
		/// </summary>
		public IEnumerable<OutputError> OnlyWarnings
		{
			get { return GetItems<OutputError>(MessageLevel.Warning); }
		}

		public bool HasErrors
		{
			get { return OnlyErrors.Any(); }
		}

		public bool HasWarnings
		{
			get { return OnlyWarnings.Any(); }
		}

		public string FullText
		{
			get 
			{
				return BuildText(AllMessages);
			}
		}

		public string ErrorText
		{
			get
			{
				return BuildText(OnlyErrors.Cast<BaseMessage>());
			}
		}

		/// <summary>
		/// Puts each message's ToString on its own line; an empty sequence gives an empty string.
		/// </summary>
		private string BuildText(IEnumerable<BaseMessage> messages)
		{
			StringBuilder sb = new StringBuilder();
			foreach (BaseMessage msg in messages)
			{
				sb.AppendLine(msg.ToString());
			}
			return sb.ToString();
		}

		/// <summary>
		/// Converts by underlying integer, so the TraceLevel is read as the MessageLevel with the
		/// same number.
		/// </summary>
		public OutputMessages Filter(System.Diagnostics.TraceLevel level)
		{
			return Filter((MessageLevel)level);
		}

		public OutputMessages Filter(MessageLevel level)
		{
			OutputMessages filtered = new OutputMessages();
			foreach (BaseMessage msg in AllMessages)
			{
				// Compares the numbers: a message passes when its level number is less than or
				// equal to the given one, and the copy shares the same message objects.
				if ((int)msg.Level <= (int)level)
				{
					filtered.Add(msg);
				}
			}
			return filtered;
		}

		public void AddRange(IEnumerable<BaseMessage> collection)
		{
			// A null collection is ignored instead of throwing.
			if (collection != null)
			{
				foreach(BaseMessage item in collection)
				{
					Add(item);
				}
			}
		}

		#region ICollection<BaseMessage> Members

		public int Count { get { return AllMessages.Count; } }
		public bool IsReadOnly { get { return false; } }

		public void Add(BaseMessage item)
		{
			AllMessages.Add(item);
		}

		public void Clear()
		{
			AllMessages.Clear();
		}

		public bool Contains(BaseMessage item)
		{
			return AllMessages.Contains(item);
		}

		public void CopyTo(BaseMessage[] array, int arrayIndex)
		{
			AllMessages.CopyTo(array, arrayIndex);
		}

		public bool Remove(BaseMessage item)
		{
			return AllMessages.Remove(item);
		}

		#endregion

		#region IEnumerable<BaseMessage> Members

		public IEnumerator<BaseMessage> GetEnumerator()
		{
			return AllMessages.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
		    return GetEnumerator();
		}

		#endregion

	}
}
