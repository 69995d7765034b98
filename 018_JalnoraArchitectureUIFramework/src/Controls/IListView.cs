/*
 * Contract for a list view with a settable owner Guid and an untyped, settable data source.
 */
using System;
using System.Windows.Forms;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IListView
	{
		Guid Owner { get; set;}
		object DataSource { get; set;}
	}
}
