/*
 * Describes one row of a transaction level instead of the level's collection of rows, and takes
 * all of its member lookup from BCLevelTypeInfo.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.BuiltInDefinition;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;

namespace CaldaTro.Common.Types
{
	public class BCLevelItemTypeInfo : BCLevelTypeInfo
	{
		/// <summary>
		/// Passing false marks this type as a non-collection.
		/// </summary>
		public BCLevelItemTypeInfo(TransactionLevel trnLevel) : base(trnLevel, false)
		{
		}
	}
}
