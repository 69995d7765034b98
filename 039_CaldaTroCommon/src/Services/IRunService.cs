/*
 * Declares how run environments are plugged in and used. Each GeneratorType code is registered
 * with a factory that builds a RunBase from a GxEnvironment. The run service then reorganizes,
 * compiles, executes, deploys and prepares builds for a KBModel.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Run;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Services
{
	public interface IRunBaseFactory
	{
		RunBase CreateRunBase(GxEnvironment env);
	}

	public interface IRunService
	{
		void RegisterEnvironment(GeneratorType code, IRunBaseFactory runBase);
		bool Reorganize(KBModel model, ReorganizeOptions options);
		/// <summary>
		/// Overloads taking a GxEnvironment let a caller name the environment. The others leave
		/// that choice to the implementation.
		/// </summary>
		bool Reorganize(KBModel model, GxEnvironment gen, ReorganizeOptions options);
		bool Compile(KBModel model, EntityKey objKey);
		bool Compile(KBModel model, IEnumerable<CompileItemInfo> compileItems);
		bool Compile(KBModel model, IEnumerable<CompileItemInfo> compileItems, GxEnvironment useGen);
		bool Execute(KBModel model, EntityKey objKey);
		bool Execute(KBModel model, EntityKey objKey, string execParams);
		bool Execute(KBModel model, EntityKey objKey, string execParams, GxEnvironment gen);
		void Cancel();
		bool Deploy(KBModel model);
		bool BeforeBuild(KBModel model, IObjectListCommand command);
	}
}
