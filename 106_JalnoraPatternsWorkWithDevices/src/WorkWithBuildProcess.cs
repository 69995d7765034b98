/*
 * Customizes how a device pattern instance is built and how its metadata is written. Before the
 * build starts, a generator is added to the model. A parent transaction is made a business
 * component exposed as a REST web service. Each generated object is named after its element. Once
 * all objects exist, every data provider is linked to the structured type of the same element, and
 * after saving, the procedures called from server events are marked as REST. Metadata is written
 * as JSON, with a sibling file that lists user controls.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Helpers;
	using CaldaTro.Common;
	using CaldaTro.Common.Objects;
	using Jalnora.Packages.Patterns.Custom;
	using Jalnora.Packages.Patterns.Engine;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Patterns.SmartDevices.Common;
	using Newtonsoft.Json;
	using CaldaTro.Common.Helpers;

	internal class WorkWithBuildProcess : PatternBuildProcess, IPatternCustomBuildProcess
	{
		public override void BeforeStartBuild(PatternInstance instance)
		{
			BuildHelper.AddGenerator(instance.Model);

			base.BeforeStartBuild(instance);
		}

		public override void UpdateParentObject(KBObject parent, PatternInstance instance)
		{
			if (parent is Transaction transaction)
			{
				BuildHelper.SetPropertyValue(transaction, "idISBUSINESSCOMPONENT", true);
				BuildHelper.SetPropertyValue(transaction, "idISBCWEBSERVICE", true);
				BuildHelper.SetPropertyValue(transaction, "WEBSERVICE_PROTOCOL", "REST");
			}

			base.UpdateParentObject(parent, instance);
		}

		/// <summary>
		/// The base step runs first, and the name is then overwritten. Only data providers and
		/// structured types are expected here; any other type throws.
		/// </summary>
		public override void BeforeGenerateObject(PatternInstance instance, InstanceObject instanceObject)
		{
			base.BeforeGenerateObject(instance, instanceObject);
			if (instanceObject.Type == ObjClass.DataProvider)
				instanceObject.Name = Helpers.ObjectNames.DataProvider(instanceObject.Element);
			else if (instanceObject.Type == ObjClass.SDT)
			{
				instanceObject.Name = Helpers.ObjectNames.Sdt(instanceObject.Element);
				// A structure holds at least one item: a panel that shows no attribute of its own returns none.
				instanceObject.Generate = Helpers.DataProviderTemplate.Attributes(instanceObject.Element).Count > 0;
			}
			else
				throw new ArgumentOutOfRangeException("instanceObject.Type");
		}

		/// <summary>
		/// Each data provider returns the structured type generated for its element (a collection for
		/// a list and a grid).
		/// </summary>
		public override void BeforeSaveObjects(PatternInstance instance, InstanceObjects instanceObjects)
		{
			// Two passes are needed because a data provider may come before its structure in the
			// collection. Structures are first indexed by element path, and only those with a
			// generated object are indexed. A data provider whose structure was skipped or not
			// generated keeps its output properties unset.
			base.BeforeSaveObjects(instance, instanceObjects);
			Dictionary<string, KBObject> structures = new Dictionary<string, KBObject>();
			foreach (InstanceObject structure in instanceObjects)
			{
				if (structure.Type == ObjClass.SDT && structure.GeneratedObject != null)
					structures[structure.Element.Path] = structure.GeneratedObject;
			}
			foreach (InstanceObject dataProvider in instanceObjects)
			{
				KBObject structure;
				if (dataProvider.Type == ObjClass.DataProvider && dataProvider.GeneratedObject != null && structures.TryGetValue(dataProvider.Element.Path, out structure))
				{
					BuildHelper.SetPropertyValue(dataProvider.GeneratedObject, "OutputSDT", new CaldaTro.Common.CustomTypes.DataProviderOutputReference(structure));
					BuildHelper.SetPropertyValue(dataProvider.GeneratedObject, "OutputCollection", Helpers.DataProviderTemplate.IsCollection(dataProvider.Element));
				}
			}
		}

		public override void AfterSaveObjects(PatternInstance instance, InstanceObjects instanceObjects)
		{
			base.AfterSaveObjects(instance, instanceObjects);
			SetCalledProceduresAsRest(instance);
		}

		internal static void SetCalledProceduresAsRest(PatternInstance instance)
		{
			// These lists are shared across every panel's call, so whatever the helper records in
			// them carries over from one panel to the next.
			List<int> pIds = new List<int>();
			List<int> oIds = new List<int>();

			foreach (PatternInstanceElement element in instance.GetPanels())
			{
				ParserInfo pI = Helpers.WorkWithDevicesSources.GetParserInfoForElement(element, ParserType.Events);
				// Panels with no events parser info are skipped.
				if (pI != null)
				{
					string csProperty = element.Attributes.GetPropertyValueString("events");
					// Only the part of the events source whose events IsServerEvent accepts is
					// passed on.
					csProperty = Helpers.WorkWithDevicesSources.GetEventSection(csProperty, pI, s => ActionSerializationHelper.IsServerEvent(s), false);
					BuildHelper.SetCalledProceduresAsRest(instance, csProperty, pI, pIds, oIds);
				}
			}
		}

		bool IPatternCustomBuildProcess.WriteMetadata(PatternInstance instance, string location, IDictionary<string, object> outputData)
		{
			// All serialization runs inside one ScopedValuesCache scope, which is disposed when
			// the method returns.
			using (new ScopedValuesCache())
			{
				Helpers.SerializationHelper customSerialization = new Helpers.SerializationHelper(instance, outputData);
				// The JSON overwrites any file at location. The user controls are collected by the
				// serializer during ToJson, so they can only be written after it.
				File.WriteAllText(location, InstanceToJson.ToJson(instance, customSerialization));

				//save usercontrol file
				WriteUserControlsInformation(customSerialization.UserControls, location);

				// The result reflects the serializer's own success flag, even though both files
				// have already been written.
				return customSerialization.Success;
			}
		}

		IEnumerable<KBObject> IPatternCustomBuildProcess.GetMetadataDependencies(KBObject obj)
		{
			// A missing or differently typed Synchronizer value yields no dependencies. Otherwise
			// exactly one object is yielded.
			if (obj.Properties.GetPropertyValue<KBObjectReference>("Synchronizer") is KBObjectReference sreference)
			{
				yield return sreference.GetKBObject(obj.Model);
			}
		}

		private void WriteUserControlsInformation(HashSet<UserControlsMapping> ucs, string jsonLocation)
		{
			// For example, "panel.json" becomes "panel.usercontrols"; the StreamWriter replaces
			// any existing file.
			string ucInfoFile = Path.ChangeExtension(jsonLocation, ".usercontrols");
			JsonSerializer jsonSeria = new JsonSerializer();
			using (TextWriter jsonFile = new StreamWriter(ucInfoFile))
			{
				jsonSeria.Serialize(jsonFile, ucs);
				jsonFile.Flush();
			}
		}
	}
}
