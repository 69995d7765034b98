/*
 * Compares and three-way merges query structure parts by turning each part into six components:
 * property lines, a version string, element lines, parameter lines, a filter string and order-by
 * attribute lines. CompareParts compares each list component line by line through CompareLists,
 * compares the two scalar strings directly, and reports every finding to the comparer observer.
 * MergeParts merges the list components through the shared merge service and the scalar strings
 * through MergeStrings, then writes the result into the target object's part. Both paths check the
 * observer's Canceled flag after each component and stop early when it is set.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Properties;
using BLServices = Jalnora.Architecture.BL.Framework.Services.BLServices;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events.Comparer;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.Comparer;
using Jalnora.GXplorer.Common.Parts;

namespace Jalnora.GXplorer.BL.Comparer
{
	/// <summary>
	/// Compare and merge helper that handles only QueryStructurePart.
	/// </summary>
	internal class QueryDiffHelper : ComparerPartHelper<QueryStructurePart>, IComparerObjectHelper, IMergePartHelper
	{
		#region IComparerPartHelper Members

		/// <summary>
		/// Accepts a part type only when its GUID equals the type GUID of QueryStructurePart.
		/// </summary>
		public bool ShouldComparePart( Guid partType )
		{
			return partType == typeof( QueryStructurePart ).GUID;
		}

		/// <summary>
		/// Every pair of objects is accepted; the part-type check does the filtering.
		/// </summary>
		public bool ShouldCompareObjects( KBObject left, KBObject right )
		{
			return true;
		}

		/// <summary>
		/// Components are checked in a fixed order (properties, version, elements, filter,
		/// parameters, attributes), and the method returns as soon as the observer cancels.
		/// </summary>
		public override void CompareParts( QueryStructurePart left, QueryStructurePart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript )
		{
			IList<string> leftProperties;
			string leftVersion;
			IList<string> leftElements;
			IList<string> leftParameters;
			string leftFilter;
			IList<string> leftAttributes;

			// Serialize fills all six out values; the right part is serialized the same way so
			// each component can be compared with its counterpart.
			left.Serialize( out leftProperties, out leftVersion, out leftElements, out leftParameters, out leftFilter, out leftAttributes );

			IList<string> rightProperties;
			string rightVersion;
			IList<string> rightElements;
			IList<string> rightParameters;
			string rightFilter;
			IList<string> rightAttributes;

			right.Serialize( out rightProperties, out rightVersion, out rightElements, out rightParameters, out rightFilter, out rightAttributes );

			CompareLists( leftProperties, rightProperties, observer, "QueryProperties" );
			if( observer.Canceled )
				return;

			if( leftVersion != rightVersion )
			{
				// The version is a single value, so a mismatch is reported as one difference with
				// the fixed index "1".
				observer.OnDifferenceFound( this, new DifferenceFoundEventArgs( "QueryVersionInfo", "1", leftVersion, rightVersion, true ) );
				if( observer.Canceled )
					return;
			}

			CompareLists( leftElements, rightElements, observer, "QueryElements" );
			if( observer.Canceled )
				return;

			if( leftFilter != rightFilter )
			{
				observer.OnDifferenceFound( this, new DifferenceFoundEventArgs( "QueryFilter", "1", leftFilter, rightFilter, true ) );
				if( observer.Canceled )
					return;
			}

			CompareLists( leftParameters, rightParameters, observer, "QueryParameters" );
			if( observer.Canceled )
				return;

			CompareLists( leftAttributes, rightAttributes, observer, "QueryOrderByAttributes" );
		}

		/// <summary>
		/// Turns the aligned output of the source comparer into orphan and difference events
		/// numbered by one running 1-based index.
		/// </summary>
		private void CompareLists( IList<string> leftStrings, IList<string> rightStrings, IComparerObserver observer, string componentName )
		{
			DiffViewLines leftLines;
			DiffViewLines rightLines;
			// CompareSource yields two aligned line views, and the loop below walks both of them
			// together.
			BLServices.Comparer.CompareSource( leftStrings, rightStrings, out leftLines, out rightLines );

			int index = 0;

			// Despite its name, this enumerator walks the right-hand lines; rightLine is the
			// current right line, or null once they run out.
			using( IEnumerator<DiffViewLine> leftEnumerator = rightLines.GetEnumerator() )
			{
				DiffViewLine rightLine = leftEnumerator.MoveNext() ? leftEnumerator.Current : null;

				// Example: left [Different, Orphan], right [Orphan, Different] gives right orphan
				// 1, difference 2 and left orphan 3, after which rightLine is null.
				foreach( DiffViewLine leftLine in leftLines )
				{
					if( leftLine.LineType == NodeType.Different )
					{
						// Right-side orphans that come before the matching right line are reported
						// first, so the difference pairs the right lines.
						while( rightLine.LineType == NodeType.Orphan )
						{
							index++;
							observer.OnOrphanFound( this, new OrphanFoundEventArgs( componentName, index.ToString(), true, OrphanSide.Right ) );
							if( observer.Canceled )
								return;

							rightLine = leftEnumerator.MoveNext() ? leftEnumerator.Current : null;
						}

						index++;
						// After this the right cursor moves on by one, and the next left line is
						// paired with the next right line.
						observer.OnDifferenceFound( this, new DifferenceFoundEventArgs( componentName, index.ToString(), leftLine.Text, rightLine.Text, true ) );
						if( observer.Canceled )
							return;

						rightLine = leftEnumerator.MoveNext() ? leftEnumerator.Current : null;
						continue;
					}
					// Any left line whose type is not Different is reported as a left-side orphan.
					index++;
					observer.OnOrphanFound( this, new OrphanFoundEventArgs( componentName, index.ToString(), true, OrphanSide.Left ) );
					if( observer.Canceled )
						return;
				}

				// Null here means every right line has already been reported.
				if( rightLine == null )
					return;

				// Current is still the unreported right line, so the do-while reports it before
				// moving on and reports each remaining line as a right orphan.
				do
				{
					rightLine = leftEnumerator.Current;
					index++;
					observer.OnOrphanFound( this, new OrphanFoundEventArgs( componentName, index.ToString(), true, OrphanSide.Right ) );
					if( observer.Canceled )
						return;
				}
				while( leftEnumerator.MoveNext() );
			}
		}

		#endregion

		#region IMergePartHelper Members

		/// <summary>
		/// Three-way merge of a base part with left and right versions; the result is written into
		/// the target object's QueryStructurePart.
		/// </summary>
		public void MergeParts( KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer )
		{
			QueryStructurePart basicObject = basePart as QueryStructurePart;
			QueryStructurePart leftObject = leftPart as QueryStructurePart;
			QueryStructurePart rightObject = rightPart as QueryStructurePart;

			// The cast to QueryStructurePart must succeed for all three parts before any
			// serialization begins.
			if( basicObject == null || leftObject == null || rightObject == null )
				throw new ArgumentException( "Only QueryStructurePats can be merged" );

			IList<string> basePropertyStrings;
			string baseVersionInfoString;
			IList<string> baseElementColumns;
			IList<string> baseParameterColumns;
			string baseFilter;
			IList<string> baseAttributes;

			basicObject.Serialize( out basePropertyStrings, out baseVersionInfoString, out baseElementColumns, out baseParameterColumns, out baseFilter, out baseAttributes );

			IList<string> leftPropertyStrings;
			string leftVersionInfoString;
			IList<string> leftElementColumns;
			IList<string> leftParameterColumns;
			string leftFilter;
			IList<string> leftAttributes;

			leftObject.Serialize( out leftPropertyStrings, out leftVersionInfoString, out leftElementColumns, out leftParameterColumns, out leftFilter, out leftAttributes );

			IList<string> rightPropertyStrings;
			string rightVersionInfoString;
			IList<string> rightElementColumns;
			IList<string> rightParameterColumns;
			string rightFilter;
			IList<string> rightAttributes;

			rightObject.Serialize( out rightPropertyStrings, out rightVersionInfoString, out rightElementColumns, out rightParameterColumns, out rightFilter, out rightAttributes );

			// Components are merged one at a time, and an early return on cancel leaves the target
			// part unchanged.
			IList<string> propertyMergedLines = MergeLists( basePropertyStrings, leftPropertyStrings, rightPropertyStrings, observer );
			if( observer.Canceled )
				return;

			string verisonInfoMergedLine = MergeStrings( baseVersionInfoString, leftVersionInfoString, rightVersionInfoString, observer );
			if( observer.Canceled )
				return;

			IList<string> elementStrings = MergeLists( baseElementColumns, leftElementColumns, rightElementColumns, observer );
			if( observer.Canceled )
				return;

			IList<string> parameterStrings = MergeLists( baseParameterColumns, leftParameterColumns, rightParameterColumns, observer );
			if( observer.Canceled )
				return;

			string filterString = MergeStrings( baseFilter, leftFilter, rightFilter, observer );
			if( observer.Canceled )
				return;

			IList<string> attributesStrings = MergeLists( baseAttributes, leftAttributes, rightAttributes, observer );
			if( observer.Canceled )
				return;

			// Deserialize runs only after all six components have merged without a cancel.
			QueryStructurePart mergedPart = targetObj.Parts.Get<QueryStructurePart>();
			mergedPart.Deserialize( propertyMergedLines, verisonInfoMergedLine, elementStrings, parameterStrings, filterString, attributesStrings );
		}

		/// <summary>
		/// Three-way merge of a single string that asks the observer only when both sides changed
		/// it in different ways.
		/// </summary>
		private string MergeStrings( string baseString, string leftString, string rightString, IMergeObserver observer )
		{
			// When the left side is unchanged, the right side's value wins: base "a", left "a",
			// right "b" gives "b".
			if( baseString == leftString )
				return rightString;
			// When the right side is unchanged, or both sides made the same change, the left value
			// is taken: base "a", left "b", right "a" gives "b".
			if( baseString == rightString || leftString == rightString )
				return leftString;

			// The conflict is raised as one-element lists so the same source-conflict event used
			// for multi-line text can carry it.
			SourceConflictFoundEventArgs args = new SourceConflictFoundEventArgs( new List<string>( new[] { baseString } ), new List<string>( new[] { leftString } ), new List<string>( new[] { rightString } ) );
			observer.OnSourceConflictFound( this, args );
			// The resolved value is read from the first result line; if the observer still marks
			// the merge as conflicted, null is returned.
			if( !observer.Conflicted )
				return args.Result[ 0 ];

			return null;
		}

		/// <summary>
		/// List components go to the framework merge service together with the observer.
		/// </summary>
		private static IList<string> MergeLists( IList<string> baseStrings, IList<string> leftStrings, IList<string> rightStrings, IMergeObserver observer )
		{
			return BLServices.Merge.Merge( baseStrings, leftStrings, rightStrings, observer );
		}

		#endregion
	}
}
