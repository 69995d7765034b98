/*
 * Writes through each XML output service created by reflection, leaves a section open and disposes
 * the writer. It then checks that the section's file was completed: a root named after the
 * section, the line as an Info message, and a True status.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Jalnora.Architecture.Common.Services;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The tasks' XML output (081), one file or a file per section, closed by the task at its end.
	/// </summary>
	public class XmlOutputTests
	{
		[Theory]
		[InlineData("XmlOutputService", "")]
		[InlineData("XmlOutputServiceEx", "_Build")]
		public void ClosingTheXmlOutputWithASectionStillOpenEndsTheSectionAndItsFile(string service, string sectionFile)
		{
			string file = Path.Combine(Path.GetTempPath(), "xmlout-" + Guid.NewGuid().ToString("N"));
			Type type = typeof(Jalnora.MsBuild.Common.JalnoraTask).Assembly.GetType("Jalnora.MsBuild.Common." + service);
			// Built with the target path. Per the InlineData suffixes, XmlOutputServiceEx writes
			// the section to file_Build.xml and the other service to file.xml.
			IOutputTarget output = (IOutputTarget)Activator.CreateInstance(type, file + ".xml");
			output.StartSection("Build");
			output.AddLine("Specifying Transaction Customer");
			((IDisposable)output).Dispose();

			XElement section = XDocument.Load(file + sectionFile + ".xml").Root;
			Assert.Equal("Build", section.Name.LocalName);
			Assert.Equal("Specifying Transaction Customer", (string)section.Element("Message").Element("Info"));
			Assert.Equal("True", (string)section.Element("Status"));
		}
	}
}
