using System;

namespace Jalnora.Common
{
	///<summary>
	/// Represent a class for files being compatible.
	///</summary>
    public abstract class CompatibilityAttribute : Attribute
    {
        /// <summary>
        /// Version is 0 unless set where the derived attribute is applied.
        /// </summary>
        private int m_Version;
        ///<summary>
		///Version of the data format
		///</summary>
        public int Version 
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        ///<summary>
        ///Default constructor
        ///</summary>
        protected CompatibilityAttribute()
        {
        }
     }
}
