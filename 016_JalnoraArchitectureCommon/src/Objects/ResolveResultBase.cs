/*
 * Holds the outcome of resolving a name, optionally limited to one object type, as a list of
 * candidates. It turns that list into match flags and an error message. Subclasses only say how to
 * get a candidate's type and its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
    public abstract class ResolveResultBase<T>: IResolveResult<T> where T: class
    {
        private readonly Guid? m_Type;
        private readonly string m_Name;
        private readonly List<T> m_Matches;

        protected abstract Guid GetItemType(T item);

        protected abstract string GetItemName(T item);

        protected ResolveResultBase(Guid? type, string name, IEnumerable<T> matches)
        {
            m_Type = type;
            m_Name = name;
            // Copied at construction, so later changes to the caller's sequence do not affect the
            // result; Matches hands out this list itself.
            m_Matches = new List<T>(matches);
        }

        public bool IsMatch
        {
            get 
            {
                return m_Matches.Count == 1; 
            }
        }

        public bool IsAmbiguous
        {
            get 
            {
                return m_Matches.Count > 1; 
            }
        }

        public T Match
        {
            get
            {
                // Null both for zero matches and for several; IsAmbiguous tells the two apart.
                if (Matches.Count != 1)
                    return null;
                return Matches[0]; 
            }
        }

        public IList<T> Matches
        {
            get { return m_Matches; }
        }

        public string ErrorMessage
        {
            get
            {
                string description = (m_Type == null) ? Messages.Object : KBObjectDescriptor.Get(m_Type.Value).Description;

                if (IsAmbiguous)
                {
                    IEnumerable<string> names;
                    if (m_Type == null)
                    {
                        // With no type filter, each candidate is prefixed by its own type's
                        // description, e.g. "Transaction 'Sales.Invoice', Procedure
                        // 'Sales.Invoice'".
                        names = Matches.Select(item => string.Format(
                            "{0} '{1}'", KBObjectDescriptor.Get(GetItemType(item)).Description, GetItemName(item)));
                    }
                    else
                    {
                        names = Matches.Select(GetItemName);
                    }

                    return Messages.FormatResolveNameIsAmbiguous(m_Name, description, string.Join(", ", names.ToArray()));
                }
                if (!IsMatch)
                    return Messages.FormatResolveNameNoMatch(description, m_Name);
                // Exactly one match gives an empty string rather than null.
                return string.Empty;
            }
        }
    }
}
