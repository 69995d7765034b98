using System;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// What a build does; a build command's arguments combine several (HasOption is true when any
	/// of the flags asked for is set).
	/// </summary>
	[Flags]
	public enum BuildOptions : long
	{
		None = 0,
		// 066's: the build only specifies and generates.
		GenerateSpecifyOnly = 1L << 54,
		Specify = 1L << 0,
		Generate = 1L << 1,
		Compile = 1L << 2,
		CompileMains = 1L << 3,
		Execute = 1L << 4,
		CreateAnalysis = 1L << 5,
		ImpactAnalysis = 1L << 6,
		Reorganize = 1L << 7,
		ForceRebuild = 1L << 8,
		Rebuild = 1L << 9,
		// The build the BuildAll and BuildOne tasks ask for: specify and generate (compile only when CompileMains is added).
		BuildAll = Specify | Generate,
		BuildCalled = 1L << 11,
		CheckSpecification = 1L << 12,
		DetailedNavigation = 1L << 13,
		DoNotGenerateReorg = 1L << 14,
		DoNotExecuteReorg = 1L << 15,
		ContinueOnErrorCompilation = 1L << 16,
		ContinueOnErrorGeneration = 1L << 17,
		ContinueOnErrorSpecification = 1L << 18,
		Interactive = 1L << 19,
		BeginsConcurrentTasks = 1L << 20,
		ConcurrentSpecifier = 1L << 21,
		BuildProceduresAsynchronously = 1L << 22,
		BuildTypesWhereNecessary = 1L << 23,
		CreateDatabaseDynamic = 1L << 32,
		DontExecute = 1L << 25,
		ExecuteAfterGenerate = 1L << 26,
		FillGeneratedObjects = 1L << 40,
		Force = 1L << 28,
		ForceImpact = 1L << 29,
		ForceReorganization = 1L << 30,
		FullBuild = 1L << 31,
		FullSpecification = 1L << 24,
		GenerateNonIgnored = 1L << 33,
		ManualBatchTopMostGeneration = 1L << 34,
		ManualTopMostGeneration = 1L << 35,
		Navigation = 1L << 36,
		OnlyNecessarySpecify = 1L << 37,
		OnlyThemes = 1L << 38,
		RecompileAllModelObjectsByCleanRegeneration = 1L << 39,
		RecompileModelItself = 1L << 27,
		ReorganizeDatabaseDesign = 1L << 41,
		ReorganizeInWebServer = 1L << 42,
		ReorganizeIndexes = 1L << 43,
		RunAfterBuild = 1L << 44,
		SaveEnvironment = 1L << 45,
		SimulateBuild = 1L << 46,
		SpecifyNavigationDetailed = 1L << 47,
		SubmitChanges = 1L << 48,
		WriteNavigationDetails = 1L << 49,
		BuildProcess = 1L << 50,
		BuildRequested = 1L << 51,
		// The names the query objects' package (062) reads.
		RebuildOption = Rebuild,
		CreateGeneratedObjectsCorrespondingToLastVersion = 1L << 52,
		Build_ = Specify | Generate | Compile,
	}
}
