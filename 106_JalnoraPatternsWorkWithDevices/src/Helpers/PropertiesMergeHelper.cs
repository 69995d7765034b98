/*
 * Performs three-way merges of pattern property values from a common source and two changed sides.
 * The variables property is merged as XML through the merge service's document merge. Any other
 * name reaching MergeProperty is treated as text and merged line by line. PropertyMergeAvailable
 * reports which names may be sent, matched without regard to case.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.SmartDevices.Common;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	using CaldaTro.Common.CustomTypes;
	
	public class PropertiesMergeHelper: IPropertiesMergerHelper
	{
	    #region IPropertiesMergerHelper Members

	    public bool PropertyMergeAvailable(string name)
	    {
	        return string.Equals(name, "variables", StringComparison.InvariantCultureIgnoreCase) ||
				string.Equals(name, "rules", StringComparison.InvariantCultureIgnoreCase) ||
				string.Equals(name, "conditions", StringComparison.InvariantCultureIgnoreCase) ||
				string.Equals(name, "events", StringComparison.InvariantCultureIgnoreCase);
	    }

	    public bool MergeProperty(string propertyName, object sourceValue, object leftValue, object rightValue, out object result)
	    {
	        result = null;
            if (string.Equals(propertyName, "variables", StringComparison.InvariantCultureIgnoreCase))
            {
                XPathDocument inter = BLServices.Merge.Merge(
                    new XPathDocument(new StringReader(((VariablesType)sourceValue).Xml)),
                    new XPathDocument(new StringReader(((VariablesType)leftValue).Xml)),
                    new XPathDocument(new StringReader(((VariablesType)rightValue).Xml)));
                // A null result from the merge service makes this return false with result still
                // null; the text branch below does the same.
                if (inter == null)
                    return false;

                result = inter.CreateNavigator().OuterXml;
                return true;
            }
            else
            {
                System.Collections.Generic.IList<string> intermediateMerge = BLServices.Merge.Merge(
                    GetLinesList((string)sourceValue),
                    GetLinesList((string)leftValue),
                    GetLinesList((string)rightValue), null);
                if (intermediateMerge == null)
                    return false;

                // Every merged line, the last included, is written with a line terminator.
                StringBuilder aux = new StringBuilder();
                foreach (string line in intermediateMerge)
                    aux.AppendLine(line);

                result = aux.ToString();
                return true;
            }
        }

        /// <summary>
        /// Splits text into lines without a trailing empty entry: "a\nb\n" gives two lines, and an
        /// empty string gives none.
        /// </summary>
        private static List<string> GetLinesList(string source)
        {
            List<string> lineList = new List<string>();
            using (StringReader sr = new StringReader(source))
            {
                while (sr.Peek() > -1)
                {
                    lineList.Add(sr.ReadLine());
                }
            }
            return lineList;
        }

		#endregion
	}
}
