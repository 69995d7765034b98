/*
 * Provides merge support pieces that work side by side. IgnoreConflictsObserver settles every
 * reported conflict by taking the left value. MergePartHelper checks the part types before handing
 * off to a typed merge. MergeObjectOptions, MergeModelOptions and MergeVersionOptions form an
 * options chain: MergeObjectOptions keeps its settings in plain auto-properties, while
 * MergeModelOptions and MergeVersionOptions also keep named values in the PropertiesObject store.
 * Each of those two subclasses adds its own definitions on top of those of its base.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Comparer;

using System.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Answers every part, source and property conflict with args.Left and sets Conflicted, which
	/// nothing here resets, so it stays true after the first conflict. Canceled always reports
	/// false, and the start, finish and avoided-merge callbacks do nothing.
	/// </summary>
	public class IgnoreConflictsObserver : IMergeObserver
	{
		public void OnPartConflictFound(object sender, PartConflictFoundEventArgs args)
		{
			Conflicted = true;
			args.Result = args.Left;
		}

		public void OnSourceConflictFound(object sender, SourceConflictFoundEventArgs args)
		{
			Conflicted = true;
			args.Result = args.Left;
		}

		public void OnPropertyConflictFound(object sender, PropertyConflictFoundEventArgs args)
		{
			Conflicted = true;
			args.Result = args.Left;
		}

		public void OnKBObjectMergeStarted(object sender, KBObjectMergeStartedEventArgs args) { }
		public void OnKBObjectMergeFinished(object sender, KBObjectMergeFinishedEventArgs args) { }
		public void OnAvoidedMerge(object sender, KBObjectEventArgs args) { }

		public bool Canceled { get { return false; } }
		public bool Conflicted { get; set; }
	}

	public abstract class MergePartHelper<TObjectPart> : IMergePartHelper where TObjectPart : KBObjectPart
	{
		/// <summary>
		/// Because the checks use "as", a null part and a part of some other type both end in
		/// ArgumentNullException. The basePart check runs first, so basePart.Type is only read once
		/// basePart is known to be non-null. The part targetObj holds under that same type must
		/// also be a TObjectPart, or ArgumentException is thrown.
		/// </summary>
		void IMergePartHelper.MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer)
		{
			if (basePart as TObjectPart == null)
			{
				throw new ArgumentNullException("basePart");
			}
			if (leftPart as TObjectPart == null)
			{
				throw new ArgumentNullException("leftPart");
			}
			if (rightPart as TObjectPart == null)
			{
				throw new ArgumentNullException("rightPart");
			}
			if (targetObj.Parts[basePart.Type] as TObjectPart == null)
			{
				throw new ArgumentException("targetObj");
			}
			this.MergeParts((TObjectPart)basePart, (TObjectPart)leftPart, (TObjectPart)rightPart, targetObj, observer);
		}

		/// <summary>
		/// When reached through the interface, all three parts are already known to be non-null
		/// TObjectPart instances, and targetObj holds a TObjectPart for basePart.Type.
		/// </summary>
		public abstract void MergeParts(TObjectPart basePart, TObjectPart leftPart, TObjectPart rightPart, KBObject targetObj, IMergeObserver observer);
	}

	public class MergeObjectOptions : PropertiesObject
	{
		/// <summary>
		/// Defaults: trace output at Info and no comparison skipped, so all three sides are
		/// compared unless a caller sets AvoidComparison.
		/// </summary>
		public MergeObjectOptions()
		{
			OutputLevel = TraceLevel.Info;
			AvoidComparison = AvoidObjectComparison.None;
		}

		public AvoidObjectComparison AvoidComparison { get; set; }

		/// <summary>
		/// The comparisons a merge can skip, by what the skip keeps: KeepLeft skips the
		/// comparison of base and left, KeepRight that of base and right, MergeEqual that of
		/// left and right.
		/// </summary>
		public static class AvoidBehavior
		{
			public const AvoidObjectComparison KeepLeft = AvoidObjectComparison.BaseLeft;
			public const AvoidObjectComparison KeepRight = AvoidObjectComparison.BaseRight;
			public const AvoidObjectComparison MergeEqual = AvoidObjectComparison.LeftRight;
		}
		public IMergeObserver Observer { get; set; }
		public TraceLevel OutputLevel { get; set; }
	}

	public class MergeModelOptions : MergeObjectOptions
	{
		private const string MERGE_MODEL_PROPERTIES = "MergeModelProperties";
		private const string SINCE_DATE = "SinceDate";
		/// <summary>
		/// Calling the base first keeps the inherited definitions. Unset values then read as false
		/// and DateTime.MinValue.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			propDefinition.AddDefinition(MERGE_MODEL_PROPERTIES, typeof(bool), false);
			propDefinition.AddDefinition(SINCE_DATE, typeof(DateTime), DateTime.MinValue);
		}

		public IEnumerable<KeyValuePair<EntityKey, NodeType>> ReferenceToSourceItems { get; set; }
		public IEnumerable<KeyValuePair<EntityKey, NodeType>> ReferenceToTargetItems { get; set; }

		public Dictionary<int, KBModel> ReferenceModels { get; set; }
		public Dictionary<int, KBModel> ReferenceToSourceModels { get; set; }
		public Dictionary<int, KBModel> ReferenceToTargetModels { get; set; }

		/// <summary>
		/// Stored under the MERGE_MODEL_PROPERTIES key in the PropertiesObject store rather than in
		/// a field, so it reads false until set.
		/// </summary>
		public bool MergeModelProperties
		{
			get { return GetPropertyValue<bool>(MERGE_MODEL_PROPERTIES); }
			set { SetPropertyValue(MERGE_MODEL_PROPERTIES, value); }
		}

		public bool MergeEnvironmentProperties
		{
			get { return GetPropertyValue<bool>(MERGE_MODEL_PROPERTIES); }
			set { SetPropertyValue(MERGE_MODEL_PROPERTIES, value); }
		}


		public DateTime SinceDate
		{
			get { return GetPropertyValue<DateTime>(SINCE_DATE); }
			set { SetPropertyValue(SINCE_DATE, value); }
		}
	}

	public class MergeVersionOptions : MergeModelOptions
	{
		private const string CREATE_BACKUP = "CreateBackup";

		/// <summary>
		/// Chaining to the base keeps both MergeModelOptions definitions. CreateBackup is added on
		/// top of them with a default of false.
		/// </summary>
		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			propDefinition.AddDefinition(CREATE_BACKUP, typeof(bool), false);
		}

		public bool CreateBackup
		{
			get { return GetPropertyValue<bool>(CREATE_BACKUP); }
			set { SetPropertyValue(CREATE_BACKUP, value); }
		}
	}
}
