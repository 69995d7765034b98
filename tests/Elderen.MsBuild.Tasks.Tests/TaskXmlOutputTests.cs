using System;
using System.Reflection;
using Microsoft.Build.Framework;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// A task's XML output (081's JalnoraTask) as a build closes it.
	/// </summary>
	public class TaskXmlOutputTests
	{
		private static IBuildEngine NewBuildEngine()
		{
			return (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		/// <summary>
		/// The second close finds no XML output open (the first closed any there was) and succeeds all the same.
		/// </summary>
		[Fact]
		public void ClosingTheXmlOutputWhenNoneIsOpenSucceeds()
		{
			Assert.True(new CloseXmlOutputFile { BuildEngine = NewBuildEngine() }.Execute());
			Assert.True(new CloseXmlOutputFile { BuildEngine = NewBuildEngine() }.Execute());
		}
	}
}
