using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Controls;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A control of a report layout: a form control whose properties are also listed as the text
	/// values they are stored as.
	/// </summary>
	public interface IReportComponent : IGxControl
	{
		new IEnumerable<StringProperty> Properties { get; }
		bool Visible { get; set; }
		KBObject KBObject { get; }
		string InternalName { get; set; }
	}
}
