using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Specifier.Common;
using Xunit;

namespace Jalnora.Specifier.Tests
{
	/// <summary>
	/// The specifier's messages reach the output with the places in the objects they are about, as
	/// the specifier service hands them on (NotifyMessageEx with the message's XML).
	/// </summary>
	[Collection("BusinessLayer")]
	public class SpecifierMessagesTests
	{
		[Fact]
		public void AnErrorWithALocationReachesTheOutputAtTheLineOfTheObjectsPart()
		{
			Output output = new Output();
			CommonServices.Output.AddListener(output);
			try
			{
				int procedure = ObjClass.ToShortObjClass(ObjClass.Procedure);
				new Specifier().NotifyMessageEx((int)MessageCodeType.Error, "<Error><Message><Token>Attribute CustomerId not found</Token>" +
					"<Location><Class>" + procedure + "</Class><Id>7</Id><Type>Source</Type><Line>12</Line></Location></Message></Error>");
			}
			finally
			{
				CommonServices.Output.RemoveListener(output);
			}

			OutputError error = output.Errors.Single();
			Assert.Equal(MessageLevel.Error, error.Level);
			SourcePosition position = Assert.IsType<SourcePosition>(error.Positions.Single());
			Assert.Equal(ObjClass.Procedure, position.Object.Type);
			Assert.Equal(7, position.Object.Id);
			Assert.Equal(PartType.Procedure, position.Part);
			Assert.Equal(12, position.Line);
		}

		/// <summary>
		/// A specifier service as a generator's package declares one (the specifier it starts is not
		/// needed to hand its messages on).
		/// </summary>
		sealed class Specifier : AbstractSpecifierService
		{
			protected override ISpecifierWrapper CreateNewSpecifierInstance()
			{
				throw new NotSupportedException();
			}

			protected override void InitializeSpecifier()
			{
			}
		}

		/// <summary>
		/// An output pane: keeps the messages added to it.
		/// </summary>
		sealed class Output : IOutputTarget
		{
			public readonly List<OutputError> Errors = new List<OutputError>();

			public void Add(OutputError value) { Errors.Add(value); }
			public void StartSection(string sectionName) { }
			public void StartSection(string sectionId, string sectionName) { }
			public void StartSection(string sectionName, bool reuseSection) { }
			public void StartSection(string sectionId, string sectionName, bool reuseSection) { }
			public void EndSection(string sectionName, bool success) { }
			public void EndSection(string sectionId, string sectionName, bool success) { }
			public void Clear() { }
			public void AddText(string value) { }
			public void AddLine(string value) { }
			public void AddWarningLine(string value) { }
			public void AddErrorLine(string value) { }
			public void AddAll(IOutputMessages output, bool textOnly) { }
			public void Show() { }
		}
	}
}
