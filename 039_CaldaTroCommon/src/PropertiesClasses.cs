using System;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Helpers.Expressions;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties.Rules;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Definitions;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Options;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		#region Partial Classes

		#region Partial Class IDX
		
		/// <summary>
		/// These are keys for index storage properties; the sizes are counted in database blocks,
		/// per the summaries. The texts are public consts copied into callers at compile time, so a
		/// changed text reaches callers only after they are rebuilt. HelpKeyword does not share the
		/// IDX prefix.
		/// </summary>
		public class IDX
		{
			/// <summary>
			/// First Extent Size (in database blocks)
			/// </summary>
			public const String FirstExtentSize = "IDXFEXTENT";
			/// <summary>
			/// Initial Size (in database blocks)
			/// </summary>
			public const String InitialSize = "IDXINISIZE";
			/// <summary>
			/// Minimum number of extents
			/// </summary>
			public const String MinimumNumberOfExtents = "IDXMINEXTENT";
			/// <summary>
			/// Next extents percentage increase
			/// </summary>
			public const String NextExtentsPercentageIncrease = "IDXNEXTENT";
			/// <summary>
			/// Storage area
			/// </summary>
			public const String StorageArea = "IDXSTOAREA";
			/// <summary>
			/// Help Keyword
			/// </summary>
			public const String HelpKeyword = "HelpKeyword";
		}

		#endregion Partial Class IDX

		#region Partial Class IMAGE

		/// <summary>
		/// Member names and key texts differ in places: Defaultimagepreview holds
		/// "DefaultImagePreview", and LanguageDependant and ThemeDependant hold texts starting with
		/// "Is". Look keys up by their text, not by the member name.
		/// </summary>
		public class IMAGE
		{
			/// <summary>
			/// Default Image Generic Value
			/// </summary>
			public const String DefaultImage = "DefaultImage";
			/// <summary>
			/// Default Image Preview Generic Value
			/// </summary>
			public const String Defaultimagepreview = "DefaultImagePreview";
			/// <summary>
			/// Description Generic Value
			/// </summary>
			public const String Description = "Description";
			/// <summary>
			/// Name Generic Value
			/// </summary>
			public const String Name = "Name";
			/// <summary>
			/// Is Language Dependant
			/// </summary>
			public const String LanguageDependant = "IsLanguageDependant";
			/// <summary>
			/// Is Theme Dependant
			/// </summary>
			public const String ThemeDependant = "IsThemeDependant";
		}

		#endregion Partial Class IMAGE

		#endregion

	}
}
