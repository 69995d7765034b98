using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Architecture.Language.Datatypes.External;

namespace Jalnora.Architecture.Language.Datatypes
{
    public class BasicModifierDefinition : IModifierDefinition, Jalnora.Architecture.Datatypes.IBaseInfo
    {
        #region private members

        /// <summary>
        /// Stores the values.
        /// </summary>
        private List<string> m_Values;

        #endregion

        #region public members

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicModifierDefinition"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public BasicModifierDefinition(string name) : this(name, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BasicModifierDefinition"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public BasicModifierDefinition(string name, string value)
        {
            this.Name = name;

            // A null value is skipped, so the name-only constructor starts with no values.
            if (value != null)
                this.AddValue(value);
        }

        #endregion

        #region private property

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        private List<string> Values
        {
            get
            {
                // Created on first use, so Values never returns null.
                if (this.m_Values == null)
                {
                    this.m_Values = new List<string>();
                }

                return m_Values;
            }
        }

        #endregion

        #region IModifierDefinition Members

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>The values.</value>
        string[] IModifierDefinition.Values
        {
            // ToArray returns a copy, so callers cannot change the stored list through this array.
            get { return this.Values.ToArray(); }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets the namespace.
        /// </summary>
        /// <value>The namespace.</value>
        public string Namespace { get; set; }

        /// <summary>
        /// Gets the full name.
        /// </summary>
        /// <value>The full name.</value>
        public virtual string FullName
        {
            // Namespace comes first, then Name: Namespace "b" and Name "a" give "b.a"; the name
            // alone when there is no namespace.
            get { return Jalnora.Architecture.Datatypes.BaseInfo.FullName(this); }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Adds the value.
        /// </summary>
        /// <param name="value">The value.</param>
        public void AddValue(string value)
        {
            // Duplicates and nulls are kept, in insertion order.
            this.Values.Add(value);
        }

        #endregion
    }
}
