using System;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWith.Custom;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The WorkWith pattern's implementation: the package host finds it through the assembly's
	/// PatternImplementation attribute and asks it for the generator and the processes.
	/// </summary>
	public class WorkWithPattern : PatternImplementation
	{
		/// <summary>
		/// Definition is looked up by this id (the Id of Pattern/WorkWith.xml), so it must stay constant.
		/// </summary>
		public static Guid Id
		{
			get { return new Guid("2A9C5B0E-7D41-4F63-9E1A-0C6B8F3D5E27"); }
		}

		public static PatternDefinition Definition
		{
			get { return Jalnora.Packages.Patterns.PatternEngine.GetPatternDefinition(Id); }
		}

		public override IDefaultInstanceGenerator GetInstanceGenerator()
		{
			return new WorkWithInstanceGenerator();
		}

		public override IPatternBuildProcess GetBuildProcess()
		{
			return new WorkWithBuildProcess();
		}

		public override IPatternDeleteProcess GetDeleteProcess()
		{
			return new WorkWithDeleteProcess();
		}

		public override IPatternVersionAdapter GetSettingsVersionAdapter()
		{
			return new WorkWithSettingsVersionAdapter();
		}

		public override IPatternReferenceHelper GetReferenceHelper()
		{
			return new WorkWithReferenceHelper();
		}
	}
}
