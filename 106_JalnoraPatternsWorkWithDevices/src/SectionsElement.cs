/*
 * A typed collection of section elements that copies its own Parent onto each item added, through
 * a handler hooked to ItemAdded at construction. Parent must therefore be set before any add, and
 * FindSection matches items by exact code.
 */
using System;

using Jalnora.Packages.Patterns;
using Jalnora.Common.Collections;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class SectionsElement : BaseCollection<SectionElement>
	{
		protected string m_ElementName;
		private DetailElement m_Parent;

		internal SectionsElement()
		{
			Initialize();
		}

		void Initialize()
		{
            // Placeholder shown until ElementName is assigned.
            m_ElementName = "<Unknown>";
			ItemAdded += new EventHandler<CollectionItemEventArgs<SectionElement>>(Collection_ItemAdded);
		}
		
        internal string ElementName
        {
            get
            {
                return m_ElementName;
            }
            set
            {
                m_ElementName = value;
            } 
        }

		public DetailElement Parent
		{
			get
			{
				return m_Parent;
			}
			internal set
			{
				m_Parent = value;
			}
		}

		/// <summary>
		/// Throws when Parent is still null, so the internal Parent setter must run before items
		/// are added.
		/// </summary>
		void Collection_ItemAdded(object sender, CollectionItemEventArgs<SectionElement> e)
		{
			if(Parent == null)
			{
				throw new PatternInstanceException("Parent of SectionsElement must be set before adding elements.");
			}
            e.Data.Parent = Parent;
		}

		public SectionElement FindSection(string code)
		{
			return Find(delegate(SectionElement sectionItem)
						{
							// Uses case-sensitive ordinal string equality, so a null code matches
							// sections whose Code is null.
							return sectionItem.Code == code;
						}
						);
		}

        public override string ToString()
        {
            return "Sections";
        }
	}
}
