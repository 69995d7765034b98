/*
 * A KBObjectReference subtype whose TypeConverter attribute sends conversions to
 * DataProviderOutputReferenceConverter, so values typed into a property grid come back as this
 * type. Its constructors forward to the base for an empty reference, a KBObject, or the key of an
 * existing reference.
 */
using Jalnora.Common.Properties;
using System.ComponentModel;
using Jalnora.Common.Properties.Types;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Types;
using Jalnora.Architecture.Common.Categories;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.UI.Framework.Composition;
using Jalnora.Common.Helpers.Security;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Converters;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(DataProviderOutputReferenceConverter))]
	public class DataProviderOutputReference : KBObjectReference
	{
		public DataProviderOutputReference() : base() {}

		public DataProviderOutputReference(KBObject obj): base(obj)
		{}

        /// <summary>
        /// Only obj.EntityKey is carried over; a null obj throws NullReferenceException before the
        /// base constructor runs, which is why the converter checks for null first.
        /// </summary>
        public DataProviderOutputReference(KBObjectReference obj)
            : base(obj.EntityKey)
		{}
	}
}
