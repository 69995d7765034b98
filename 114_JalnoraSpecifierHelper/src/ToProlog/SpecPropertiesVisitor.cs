/*
 * Implements IPropertiesVisitor with a Visit that does nothing and a Properties getter that
 * returns null.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using System.ComponentModel;

namespace Jalnora.Specifier.Helper.ToProlog
{
	public class SpecPropertiesVisitor : IPropertiesVisitor
	{
		#region IPropertiesVisitor Members

		public void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type typeProperty)
		{
		}

		public IEnumerable<StringProperty> Properties
		{
	    get { return null; }
		}

		#endregion
	}
}
