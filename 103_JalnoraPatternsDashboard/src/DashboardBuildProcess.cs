/*
 * Build hooks for a dashboard pattern instance. Before the build, a generator is registered on the
 * model. After objects are saved, procedures called from the instance's Events part are marked as
 * REST through BuildHelper. The class also writes the instance's metadata as JSON to a file and
 * reports the objects that metadata depends on, both through InstanceToJson with a
 * SerializationHelper.
 */
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.Dashboard.Helpers;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Patterns.SmartDevices.Common;

namespace Jalnora.Patterns.Dashboard
{
	class DashboardBuildProcess : PatternBuildProcess, IPatternCustomBuildProcess
	{
		public override void BeforeStartBuild(PatternInstance instance)
		{
			BuildHelper.AddGenerator(instance.Model);
			// The generator is added to the model before the base build-start logic runs.
			base.BeforeStartBuild(instance);
		}

		public override void AfterSaveObjects(PatternInstance instance, InstanceObjects instanceObjects)
		{
			base.AfterSaveObjects(instance, instanceObjects);
			// Procedure marking runs only after the base save has completed.
			SetCalledProceduresAsRest(instance);
		}

		private void SetCalledProceduresAsRest(PatternInstance instance)
		{
			List<int> webCalledProceduresIndexes = new List<int>();
			List<int> smdCalledProceduresIndexes = new List<int>();
			EventsPart eventPart = instance.Parts.Get<EventsPart>();
			// The Events source is parsed with the GX parser in the context of this instance, and
			// BuildHelper uses that to find the called procedures.
			ParserInfo parserInfo = new ParserInfo(instance, ParserType.ParserGX, PartType.Events);
			BuildHelper.SetCalledProceduresAsRest(instance, eventPart.Source, parserInfo, webCalledProceduresIndexes, smdCalledProceduresIndexes);
		}

		public bool WriteMetadata(PatternInstance instance, string location, IDictionary<string, object> outputData)
		{
			SerializationHelper serializationHelper = new SerializationHelper(instance, outputData);

			// File.WriteAllText replaces any existing file at location, and true is returned
			// whenever no exception is thrown.
			File.WriteAllText(location, InstanceToJson.ToJson(instance, serializationHelper));
			return true;
		}

		public IEnumerable<KBObject> GetMetadataDependencies(KBObject obj)
		{
			PatternInstance instance = obj as PatternInstance;
			// Null is passed for the output data, and an obj that is not a PatternInstance makes
			// instance null through the as cast.
			SerializationHelper serializationHelper = new SerializationHelper(instance, null);
			return InstanceToJson.GetDependencies(instance, serializationHelper);
		}
	}
}
