using System.Text;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.KMW
{
	/// <summary>
	/// Reads a data selector's structure from an import: its DPStructure element (variables,
	/// parameters and levels) in the form the part stores.
	/// </summary>
	internal static class DataSelector
	{
		public static void ReadStructure(DataSelectorStructurePart structure, IReferenceResolver resolver, XPathNavigator xPath)
		{
			XPathNavigator dpStructure = xPath.SelectSingleNode("DPStructure");
			if (structure != null && dpStructure != null)
			{
				DPStructureConverter.FromByteArray(structure, Encoding.UTF8.GetBytes(dpStructure.OuterXml));
				structure.Dirty = true;
			}
		}
	}
}
