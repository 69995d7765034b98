using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Extender;
using Jalnora.Architecture.Common.Engineers;
using Jalnora.Common.Framework.Auxiliary;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// Provides information about the creation of an open or no-default instance
	/// </summary>
	public class OpenInformation
	{
        /// <summary>
        /// Select all the content of the document
        /// </summary>
		public bool SelectAll;
        /// <summary>
        /// For internal use only
        /// </summary>
	    public IDictionary<string,object> Flags;
        /// <summary>
        /// Construct the class
        /// </summary>
		public OpenInformation(bool selectAll):this(selectAll,null){}
        /// <summary>
        /// Construct the OpenInformation instance providing all the values
        /// </summary>
        public OpenInformation(bool selectAll,IDictionary<string,object> flags)
        {
		    // Flags may be null. The one-argument constructor always passes null.
		    SelectAll = selectAll;
			Flags = flags;
        }
	}
}
