/*
 * Describes one new-KB entry for display: its name, description, image, URL, author and creation
 * date, the NewKBCategory values it belongs to, and a string-to-string dictionary of extra
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Forms;
using Jalnora.Architecture.Language.Configuration;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Architecture.Common.Helpers;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Jalnora.Udm.Layers.Common;


namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface INewKBDetail
	{
		string Name { get; }
		string Description { get; }
		System.Drawing.Image Image { get; }
		string URL { get; }
		string Author { get; }
		DateTime CreationDate { get; }
		IEnumerable<NewKBCategory> Categories { get; }
		IDictionary<string, string> Properties { get; }
	}
}
