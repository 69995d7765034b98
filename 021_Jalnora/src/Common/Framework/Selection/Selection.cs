/*
 * Holds the current selection either as one object or as a collection, together with the objects
 * to save and an opaque context. Whichever form was set last is stored, and the other form is
 * derived lazily and cached by the SelectedObject and SelectedObjects getters. SetSelection
 * replaces the state and raises SelectionChanged; the constructors and Clear do not raise it.
 */
using System;
using System.Collections;

namespace Jalnora.Common.Framework.Selection
{
    public class Selection : ISelectionContainer
    {
        public Selection()
        {
        }

        public Selection(ICollection items, ICollection objToSave)
        {
            m_SelectedObjects = items;
            m_ObjectsToSave = objToSave;
        }

        /// <summary>
        /// The object to save is wrapped in a one-element array, so ObjectsToSave holds one entry
        /// even when objToSave is null.
        /// </summary>
        public Selection(object item, object objToSave)
        {
            m_SelectedObject = item;
            m_ObjectsToSave = new object[] { objToSave };
        }

        public void SetSelection(ICollection items, ICollection objToSave)
        {
            // Dropping the cached single object lets SelectedObject derive it again from the new
            // collection.
            m_SelectedObject = null;
            m_SelectedObjects = items;
            m_ObjectsToSave = objToSave;
            if (SelectionChanged != null)
            {
                SelectionChanged(this, new EventArgs());
            }
        }

        public void SetSelection(object item, object objToSave)
        {
            // Both arguments must be collections to take the collection path; a collection item
            // paired with a non-collection objToSave is stored as a single object.
            if (item is ICollection && objToSave is ICollection)
            {
                SetSelection(item as ICollection, objToSave as ICollection);
            }
            else
            {
                // Clearing the collection makes SelectedObjects rebuild it from the new single
                // object.
                m_SelectedObjects = null;
                m_SelectedObject = item;
                m_ObjectsToSave = new object[] { objToSave };
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, new EventArgs());
                }
            }
        }

        #region ISelectionContainer Members

        #region Data Members

        object m_Context;
        object m_SelectedObject;
        ICollection m_SelectedObjects;
        ICollection m_ObjectsToSave;

        public object Context
        {
            get { return this.m_Context; }
            set { this.m_Context = value; }
        }

        #endregion

        #region Events

        public event EventHandler SelectionChanged;

        #endregion

        public int Count
        {
            get 
            {
                return SelectedObjects.Count;
            }
        }

        public bool KeepSelection
        {
            // Always false.
            get { return false; }
        }

        public object SelectedObject
        {
            get 
            {
                // For a collection [a, b, c], the loop leaves c, the last enumerated item, which
                // is then cached.
                if (m_SelectedObject == null && (m_SelectedObjects != null && m_SelectedObjects.Count > 0))
                {
                    foreach (object obj in m_SelectedObjects)
                    {
                        m_SelectedObject = obj;
                    }
                }
                return this.m_SelectedObject; 
            }
        }

        public ICollection SelectedObjects
        {
            get 
            {
                if (m_SelectedObjects == null)
                {
                    // The list is empty when no single object is set, so Count and enumeration
                    // never see a null collection.
                    ArrayList al = new ArrayList();
                    if (m_SelectedObject != null)
                    {
                        al.Add(m_SelectedObject);
                    }

                    m_SelectedObjects = al;
                }

                return this.m_SelectedObjects; 
            }
        }

        public ICollection ObjectsToSave
        {
            get { return this.m_ObjectsToSave; }
        }

        public bool Contains(object obj)
        {
            // A null argument never matches; otherwise obj.Equals decides equality.
            return null != obj && Contains(obj2 => obj.Equals(obj2));
        }
        public bool Contains(Predicate<object> match)
        {
            if (null == match) throw new ArgumentNullException("match");
            // The single object is tested first and may be tested again in the loop when it is
            // also in the collection.
            if (null != m_SelectedObject && match(m_SelectedObject)) return true;
            foreach (object obj in SelectedObjects)
            {
                if(match(obj)) return true;
            }
            return false;
        }

        public void Clear()
        {
            // Clear also resets Context, but raises no SelectionChanged.
            m_SelectedObject = null;
            m_SelectedObjects = null;
            m_ObjectsToSave = null;
            m_Context = null;
        }
        #endregion
    }
}
