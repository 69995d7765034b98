/*
 * Keeps a back/forward navigation history of documentation pages and the views showing them. A
 * Location holds the document directly only when it has no saved object key; otherwise it keeps
 * the key and model and looks the object up again on each Document read. HistoryManager stores
 * Locations under consecutive integer keys from 0, and m_current marks the entry being shown.
 * Trace records a visit and discards the entries ahead of it. Next and Previous move m_current and
 * return the entry it lands on.
 */
using CaldaTro.Common.Parts;
using Jalnora.Wiki.UI.Common.Views;
using System.Collections.Generic;
using System;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Wiki.UI.Common
{
	public class Location
	{
		private EntityKey m_key;
		private KBModel m_model;
		private IView m_view;
		private IDocumentation m_doc;

        public Location (IDocumentation doc, IView view)
		{
			if ((doc != null) && (doc.Part != null))
			{
				m_key = doc.Part.KBObject.Key;
			}
			m_model = (doc != null) ? doc.Model : null;
			m_view = view;
			
			// Saved documents are not held here, so Document must resolve them through the key.
			if ((m_key == null) || (m_key.Id == 0))
			{
				m_doc = doc;
			}
		}

        public IDocumentation Document
        {
            get
            {
                if ((m_key == null) || (m_key.Id == 0))
                {
                    return m_doc;
                }

                KBObject wikiDoc = KBObject.Get(m_model, m_key);
                // If the object can no longer be found, this returns m_doc, which is null for
                // saved objects.
                if (wikiDoc == null)
                {
                    return m_doc;
                }
                return wikiDoc.Parts.Get<DocumentationPart>();
            }
        }

		public IView View
		{
			get
			{
				return m_view;
			}
			set
			{
				m_view = value;
			}
		}
	}

	public class HistoryManager
    {
		private static HistoryManager m_instance = new HistoryManager();
        private SortedList<int, Location> m_history = new SortedList<int, Location>();
        /// <summary>
        /// This is -1 while the history is empty.
        /// </summary>
        private int m_current = -1;

        public void Reset()
        {
            m_history.Clear();
            m_current = -1;
        }

		public Location Next
		{
			get
			{
				// Reading this property moves the cursor, so checking with HasNext first does not
				// change state.
				if (m_history.ContainsKey(m_current + 1))
				{
					m_current++;
					return m_history[m_current];
                }
                else
                {
					return null;
                }
			}
		}

		public Location Previous
		{
			get
			{
				if (m_current > 0)
				{
					m_current--;
					return m_history[m_current];
				}
				else
				{
					return null;
				}
			}
		}

		public bool HasNext
		{
			get
			{
				return (m_history.ContainsKey(m_current + 1));
			}
		}

		public bool HasPrevious
		{
			get
			{
				return (m_current > 0);
			}
		}

		public void Trace(IDocumentation doc, IView view)
		{
            if (m_history.Count == 0)
            {
                m_current = 0;
                m_history.Clear();
                m_history.Add(m_current, new Location(doc, view));
                return;
            }

            // The Document values are compared by reference. On a match, only the view is updated
            // and no entry is added.
            if (m_history[m_current].Document == doc)
            {
                m_history[m_current].View = view;
                return;
            }

            // Example: with entries 0 to 4 and m_current at 1, the visit overwrites key 2 and the
            // loop then removes keys 3 and 4.
            m_current++;
            m_history[m_current] = new Location(doc, view);

            for (int i = m_history.Count, j = m_current + 1; j < i; j++)
            {
                m_history.Remove(j);
            }
		}
    }
}
