/*
 * Describes a web service by name, URL and operations, and exposes its related types, schema
 * description and a display tree node.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IExternalWebService
	{
		string Name { get; set; }
		string URL { get; set; }
		List<IExternalOperation> Operations { get; set; }

		List<IGxXmlType> GetRelatedTypes();
		GxSchemaDescription GetSchemaDescription();
		TreeNode GetTreeNode();
	}
}
