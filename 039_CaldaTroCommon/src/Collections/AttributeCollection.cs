/*
 * Declares a collection of Attribute objects that adds no members of its own to BaseCollection.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.Collections
{
	public class AttributeCollection : BaseCollection<CaldaTro.Common.Objects.Attribute>
	{
	}
}
