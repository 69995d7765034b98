/*
 * Identifies the category pattern to the pattern engine by a fixed Id, fetches its definition by
 * that Id, and hands out a new instance generator and a new build process on each call.
 */
using System;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.Category
{
	public class CategoryPattern : PatternImplementation
	{
		public static Guid Id
		{
			get { return new Guid("7060F06D-C463-43ab-A208-A9385E2A6895"); }
		}
		
		public static PatternDefinition Definition
		{
			get { return Jalnora.Packages.Patterns.PatternEngine.GetPatternDefinition(Id); }
		}
		
		public override IDefaultInstanceGenerator GetInstanceGenerator()
		{
			return new CategoryInstanceGenerator();
		}
		public override IPatternBuildProcess GetBuildProcess()
		{
			return new CategoryBuildProcess();
		}
	}
}
