/*
 * Declares a TypeConverter for domains that overrides nothing, so it keeps TypeConverter's default
 * behaviour.
 */
using System.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Converters
{
	public class DomainConverter : TypeConverter
	{
	}
}
