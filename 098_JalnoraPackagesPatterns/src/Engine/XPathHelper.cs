/*
 * Runs XPath queries against a pattern instance and returns an element collection, a single
 * element or a typed value. Every entry point first passes the navigable and query through
 * PrepareQuery. PrepareQuery rejects nulls and handles queries that start with the
 * "pattern-settings::" prefix: it redirects them to the pattern part of the model's pattern
 * settings and strips the prefix. SelectValue then reduces a node-set result to at most one value
 * and converts it to the requested type through TypeDescriptor converters. It fails when the
 * result still does not fit that type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Metadata;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class XPathHelper
	{
		/// <summary>
		/// Prefix that switches a query from the instance to the pattern settings; PrepareQuery
		/// removes it before evaluation.
		/// </summary>
		const string SETTINGS_SELECTION = "pattern-settings::";
		public static IBaseCollection<PatternInstanceElement> SelectElements(IPatternXPathNavigable navigable, string query)
		{
			PrepareQuery(ref navigable, ref query);
			return PatternInstanceXPathNavigator.SelectElements(navigable, query);
		}

		public static PatternInstanceElement SelectElement(IPatternXPathNavigable navigable, string query)
		{
			PrepareQuery(ref navigable, ref query);
			return PatternInstanceXPathNavigator.SelectSingleElement(navigable, query);
		}

		public static object SelectValue(IPatternXPathNavigable navigable, string query, Type returnType)
		{
			PrepareQuery(ref navigable, ref query);
			object result = navigable.CreateNavigator().Evaluate(query);
			// A node-set result is reduced by size: no nodes gives null, one node gives its value
			// as returnType, and more throws. For example, a query matching three nodes throws
			// with length 3.
			if (result is XPathNodeIterator)
			{
				var nodes = ((XPathNodeIterator)result).Cast<XPathNavigator>();
				int length = nodes.Count();
				if (length == 0)
				{
					result = null;
				}
				else if (length == 1)
				{
					result = nodes.First().ValueAs(returnType);
				}
				else
				{
					throw new PatternDefinitionException(Messages.FormatXPathNodeSetWithMultipleElements(length));
				}
			}
			// Scalar results can differ from returnType. The target type's converter is tried
			// first, then the source type's converter. For example, a string result with
			// returnType int is converted by the Int32 converter's ConvertFrom.
			if (result != null && result.GetType() != returnType)
			{
				var converterTo = TypeDescriptor.GetConverter(returnType);
				var converterFrom = TypeDescriptor.GetConverter(result.GetType());
				if (converterTo != null && converterTo.CanConvertFrom(result.GetType()))
				{
					result = converterTo.ConvertFrom(result);
				}
				else if (converterFrom != null && converterFrom.CanConvertTo(returnType))
				{
					result = converterFrom.ConvertTo(result, returnType);
				}
			}
			// When neither converter applies, the mismatch surfaces here as an exception. A null
			// result is returned as is.
			if (result != null && !returnType.IsAssignableFrom(result.GetType()))
			{
				throw new PatternDefinitionException(Messages.FormatXPathWrongResultType(result.GetType(), returnType));
			}
			return result;
		}

		/// <summary>
		/// Parameters are passed by ref so callers continue with the redirected navigable and the
		/// shortened query.
		/// </summary>
		private static void PrepareQuery(ref IPatternXPathNavigable navigable, ref string query)
		{
			if (navigable == null)
				throw new ArgumentNullException("navigable");
			if (query == null)
				throw new ArgumentNullException("query");
			if (query.StartsWith(SETTINGS_SELECTION))
			{
				// The settings prefix is only allowed when the pattern defines a settings
				// specification.
				if (navigable.Pattern.SettingsSpecification.IsEmpty)
					throw new PatternDefinitionException(Messages.FormatAttributeSelectFromSettingsInvalid(SETTINGS_SELECTION));
				navigable = PatternSettings.Get(navigable.Model, navigable.Pattern).PatternPart;
				// For example, "pattern-settings::/a" is evaluated as "/a" against the settings
				// part.
				query = query.Substring(SETTINGS_SELECTION.Length);
			}
		}


	}

}
