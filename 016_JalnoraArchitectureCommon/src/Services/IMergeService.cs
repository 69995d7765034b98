using System;
using System.Collections.Generic;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Provides text, xml and kb object merge services
	/// </summary>
	public interface IMergeService : IGxService
	{
		#region KBObject

		/// <summary>
		/// Three-way merge: base is the common ancestor and left and right are the two changed
		/// versions; the result is built in targetModel.
		/// </summary>
		KBObject MergeObjects(KBObject baseObj, KBObject leftObj, KBObject rightObj, KBModel targetModel);
		KBObject MergeObjects(KBObject baseObj, KBObject leftObj, KBObject rightObj, KBModel targetModel, MergeObjectOptions options);
		void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj);
		/// <summary>
		/// options lets a caller change how parts are merged without using a part helper.
		/// </summary>
		void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, MergeObjectOptions options);

		/// <summary>
		/// frozenReference is the common ancestor; changes in developmentSource are merged into
		/// developmentTarget.
		/// </summary>
		bool MergeVersions(KBVersion frozenReference, KBVersion developmentTarget, KBVersion developmentSource, MergeVersionOptions options);

		bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel);
		bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel, MergeModelOptions options);
		/// <summary>
		/// filename names a file used by the model merge.
		/// </summary>
		bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel, MergeModelOptions options, string filename);
		#endregion

		#region Text

		/// <summary>
		/// Line merge of text; the observer overload reports conflicts and lets the caller cancel.
		/// </summary>
		IList<string> Merge(IList<string> baseLines, IList<string> leftLines, IList<string> rightLines);
		IList<string> Merge(IList<string> baseLines, IList<string> leftLines, IList<string> rightLines, IMergeObserver observer);

		#endregion

		#region Xml

		/// <summary>
		/// The same three-way merge applied to XML documents.
		/// </summary>
		XPathDocument Merge(XPathDocument baseDoc, XPathDocument leftDoc, XPathDocument rightDoc);

		#endregion Xml


		#region KBObject

		/// <summary>
		/// Performs a three-way merge between the specified versions of a KB Object. May start
		/// a manual merge process if the objects contain conflicts. Throws an exception if 
		/// the manual merge process is cancelled or fails.
		/// </summary>
		/// <returns>The target (merged) KB Object with conflicts resolved. It is not added to any KB.</returns>
		KBObject MergeObjects(KBObject leftObj, KBObject rightObj, KBModel targetModel, bool ignoreConflicts);

		/// <summary>
		/// Merges two parts. Called by CommonPartType.
		/// </summary>
		void MergeParts(KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, bool ignoreConflicts);

		/// <summary>
		/// ignoreConflicts skips the manual merge that conflicts would otherwise start; the
		/// observer receives conflict events.
		/// </summary>
		KBObject MergeObjects(KBObject leftObj, KBObject rightObj, KBModel targetModel, bool ignoreConflicts, IMergeObserver observer);
		void MergeParts(KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, bool ignoreConflicts, IMergeObserver observer);
		#endregion

		#region Part helpers

		void RegisterPartHelper<TObjectPart>(IMergePartHelper partHelper) where TObjectPart : KBObjectPart;
		/// <summary>
		/// The typed overload registers a helper that is specific to TObjectPart.
		/// </summary>
		void RegisterPartHelper<TObjectPart>(MergePartHelper<TObjectPart> partHelper) where TObjectPart : KBObjectPart;

		/// <summary>
		/// Registers by part type Guid, the key also used by GetPartHelper.
		/// </summary>
		void RegisterPartHelper(Guid partGuid, IMergePartHelper partHelper);

		/// <summary>
		/// Helper used for any part type that has no helper of its own.
		/// </summary>
		IMergePartHelper GetDefaultPartHelper();
		IMergePartHelper GetPartHelper(Guid partType);

		#endregion

		#region Property helpers

		/// <summary>
		/// Registers a property merge helper for a predefined property in a KB object.
		/// </summary>
		/// <param name="propObjType">The object type containing the property.</param>
		/// <param name="propName">The name of the predefined property.</param>
		/// <param name="propHelper">The property merge helper.</param>
		void RegisterPropertyHelper(Guid propObjType, string propName, IMergePropertyHelper propHelper);

		#endregion
	}
}
