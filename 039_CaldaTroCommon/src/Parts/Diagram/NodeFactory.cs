/*
 * Maps a KMW element name to a new, empty node of the matching type. Only TableNode,
 * TransactionNode and ModuleNode are recognised.
 */
using System.Globalization;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Types;

namespace CaldaTro.Common.Parts.Diagram
{
	public class NodeFactory
	{
		public static Node CreateNode(string kmwName)
		{
			switch (kmwName)
			{
				case "TableNode":
					return new TableNode();
				case "TransactionNode":
					return new TransactionNode();
				case "ModuleNode":
					return new ModuleNode();
				// The match is exact and case-sensitive. Any other name, including null, throws a
				// GxException that names the unknown value.
				default:
					throw new GxException(string.Format(CultureInfo.CurrentCulture, Messages.idUnknownNodeType,kmwName));
			}
		}
	}



}
