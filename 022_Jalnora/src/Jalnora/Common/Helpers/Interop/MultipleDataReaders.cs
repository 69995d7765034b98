/*
 * Keeps one current CompositeDataReader plus a set of readers parked under short tokens, so nested
 * code can swap in its own reader and later put the outer one back. Every public call works on the
 * ThreadDataReaders instance returned by m_DataReaders.Current. The usual order is
 * SaveCurrentReader, then SetCurrentReader with a new reader, then RestoreCurrentReader with the
 * token. Replacing or closing the current reader disposes it unless it is parked.
 * CompositeDataReader wraps an IDataReader and disposes it together with any objects attached to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Resources;
using Jalnora.Common.Helpers.Threading;

namespace Jalnora.Common.Helpers.Interop
{
	public class MultipleDataReaders
	{
		/// <summary>
		/// Token 0 means nothing was saved: Save never hands it out, and RestoreCurrentReader
		/// ignores it.
		/// </summary>
		internal const int NO_TOKEN = 0;

		private readonly string m_Key;
		private ThreadStorage<ThreadDataReaders> m_DataReaders;

		public MultipleDataReaders(string key)
		{
			m_Key = key;
			m_DataReaders = new ThreadStorage<ThreadDataReaders>();
		}

		public CompositeDataReader GetCurrentReader()
		{
			ThreadDataReaders dataReaders = DataReaders;
			return dataReaders.Current;
		}

		public void SetCurrentReader(CompositeDataReader reader)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			ThreadDataReaders dataReaders = DataReaders;
			dataReaders.Current = reader;
		}

		public void RemoveReader(CompositeDataReader reader)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			ThreadDataReaders dataReaders = DataReaders;
			dataReaders.Remove(reader);
		}

		public short SaveCurrentReader()
		{
			CompositeDataReader current = GetCurrentReader();
			// When there is no current reader this returns NO_TOKEN, so the paired
			// RestoreCurrentReader call does nothing.
			if (current == null)
                return NO_TOKEN;

			ThreadDataReaders dataReaders = DataReaders;
			return dataReaders.Save(current);
		}

		public void RestoreCurrentReader(short token)
		{
			if (token == NO_TOKEN)
                return;

			ThreadDataReaders dataReaders = DataReaders;
			dataReaders.Restore(token);
		}

		public void CloseCurrentReader()
		{
			ThreadDataReaders dataReaders = DataReaders;
			dataReaders.CloseCurrent();
		}

		public void CloseAll()
		{
			ThreadDataReaders dataReaders = DataReaders;
			dataReaders.CloseAll();
		}

		private ThreadDataReaders DataReaders
		{
			get { return m_DataReaders.Current; }
		}

		private class ThreadDataReaders
		{
			private static Random m_Random = new Random();

			private CompositeDataReader m_CurrentReader;
			private BaseDictionary<short, CompositeDataReader> m_SavedDataReaders = new BaseDictionary<short, CompositeDataReader>();

			public CompositeDataReader Current
			{
				get { return m_CurrentReader; }
				set
				{
					// Assigning the same reader again changes nothing; a different value disposes
					// the old reader unless it is also parked, because a token may still point to
					// it.
					if (!object.ReferenceEquals(m_CurrentReader, value))
					{
						if (m_CurrentReader != null && !IsSaved(m_CurrentReader))
							m_CurrentReader.Dispose();

						m_CurrentReader = value;
					}
				}
			}

			public short Save(CompositeDataReader reader)
			{
				short token = MultipleDataReaders.NO_TOKEN + 1;

                // The token starts at 1 and is redrawn at random from 0 to 32766 while it is 0 or
                // already in use; the Random is static and shared, so draws are locked.
                while ((token == MultipleDataReaders.NO_TOKEN) || (m_SavedDataReaders.ContainsKey(token)))
					lock (m_Random)
						token = (short)m_Random.Next(Int16.MaxValue);

				m_SavedDataReaders[token] = reader;
				return token;
			}

			public void Restore(short token)
			{
				CompositeDataReader reader;

				if (m_SavedDataReaders.TryGetValue(token, out reader))
				{
					// The entry is removed before it becomes current, so each token restores only
					// once; the reader that was current is disposed unless it is itself parked.
					m_SavedDataReaders.Remove(token);
					Current = reader;
				}
				else
				{
					throw new InvalidOperationException(Messages.FormatDataReaderCannotRestore(token));
				}
			}

			public void Remove(CompositeDataReader reader)
			{
				// The reader is dropped from the saved set and cleared if current, then disposed.
				m_SavedDataReaders.RemoveValue(reader);

				if (object.ReferenceEquals(m_CurrentReader, reader))
					m_CurrentReader = null;

				reader.Dispose();
			}

			public void CloseCurrent()
			{
				if (Current != null)
					Remove(Current);
			}

			public void CloseAll()
			{
				// Parked readers are disposed here; setting Current to null then disposes the
				// current reader, which is no longer listed as saved.
				foreach (CompositeDataReader reader in m_SavedDataReaders.Values)
					reader.Dispose();

				m_SavedDataReaders.Clear();
				Current = null;
			}

			private bool IsSaved(CompositeDataReader reader)
			{
				return m_SavedDataReaders.Values.Contains(reader);
			}
		}
	}

    public class CompositeDataReader : IDisposable
	{
		private readonly IDataReader m_Reader;
		private readonly List<IDisposable> m_Disposables;
		private object m_Tag;

		public CompositeDataReader(IDataReader reader)
		{
			if (reader == null)
				throw new ArgumentNullException("reader");

			m_Reader = reader;
			m_Disposables = new List<IDisposable>();

			AddDisposable(reader);
		}

		public IDataReader Reader
		{
			get { return m_Reader; }
		}

		public void AddDisposable(IDisposable disposable)
		{
			m_Disposables.Add(disposable);
		}

		public object Tag
		{
			get{ return m_Tag;}
			set{ m_Tag = value;}
		}

		public bool Read()
		{
			return m_Reader.Read();
		}

		public object this[string name]
		{
			get { return m_Reader[name]; }
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Disposal runs in insertion order, starting with the wrapped reader, and each entry
			// is removed once its Dispose returns, so a second Dispose finds an empty list.
			while (m_Disposables.Count > 0)
			{
				m_Disposables[0].Dispose();
				m_Disposables.RemoveAt(0);
			}
		}

		#endregion
	}
}
