/*
 * Retrieves dynamic form metadata by running an external provider program for the knowledge base's
 * target model and parsing the XML it writes to its output streams. GetForms and GetForm both go
 * through ExecuteProviderProgram, which picks a .NET or Java launcher from the workflow generator
 * type. Each launcher feeds stdout and stderr into a ProgramResult, and any stderr line marks the
 * run as failed. On success, the captured text is read with a forward-only XmlReader into
 * DynamicFormHeader and DynamicFormElement objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.DynamicForms;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Utils;

namespace Jalnora.Aldanix.BL.DynamicForms
{
	public class PelnoDorDynamicFormsProvider : IDynamicFormsProvider
	{
		/// <summary>
		/// Base program names, which each launcher prefixes with "a". The .NET path also appends
		/// ".exe", so it starts apwfidynamicformsprovidergetforms.exe.
		/// </summary>
		private const string PGM_GET_FORMS = "pwfidynamicformsprovidergetforms";
		private const string PGM_GET_FORM = "pwfidynamicformsprovidergetform";

		/// <summary>
		/// Keyed by header and filled by the constructor with two fixed forms.
		/// </summary>
		Dictionary<DynamicFormHeader, DynamicForm> m_Forms;

		public PelnoDorDynamicFormsProvider()
		{
	       m_Forms = new Dictionary<DynamicFormHeader, DynamicForm>();

			DynamicFormHeader header = new DynamicFormHeader(new Guid("17A07D62-53A7-4151-AB47-D55F3BCD50A5"), 1, "MyForm");
			List<DynamicFormElement> elements = new List<DynamicFormElement>(new[] {        
				new DynamicFormElement(new Guid("8C9E6CA9-5728-4d65-82A7-35A2657D3017"), 1, "Field1", DynamicFormElementType.Character),
				new DynamicFormElement(new Guid("8C9E6CA9-5728-4d65-82A7-35A2657D3018"), 2, "Field2", DynamicFormElementType.Boolean),
				new DynamicFormElement(new Guid("8C9E6CA9-5728-4d65-82A7-35A2657D3019"), 1, "Field3", DynamicFormElementType.Numeric),
				new DynamicFormElement(new Guid("AC9E6CA9-5728-4d65-82A7-35A2657B3017"), 3, "Field4", DynamicFormElementType.Date),
				new DynamicFormElement(new Guid("BC9E6CA9-5728-4d65-82A7-35A2657D301A"), 1, "Field5", DynamicFormElementType.Multimedia),
			});


			m_Forms.Add(header, new DynamicForm(header, elements));

			header = new DynamicFormHeader(new Guid("17A07D62-A123-4151-AB47-D55F3BCD50A5"), 1, "Hobbit");
			elements = new List<DynamicFormElement>(new[] {        
				new DynamicFormElement(new Guid("8C9E6CA9-AAAA-4d65-82A7-35A2657D3017"), 1, "Field1", DynamicFormElementType.Character),
				new DynamicFormElement(new Guid("8C9E6CA9-AAAA-4d65-82A7-35A2657D3018"), 2, "Field2", DynamicFormElementType.Boolean),
			});

			m_Forms.Add(header, new DynamicForm(header, elements));
		}

		public bool ClientShouldCacheValues
		{
			get { return true; }
		}

		/// <summary>
		/// This is an iterator, so the program runs only when enumeration starts, and any exception
		/// surfaces at that point. Each new enumeration runs the program again.
		/// </summary>
		public IEnumerable<DynamicFormHeader> GetForms(KnowledgeBase kb)
		{
			string output = ExecuteProviderProgram(kb.DesignModel.Environment.TargetModel, PGM_GET_FORMS);

			foreach (DynamicFormHeader header in ParseDyanmicFormHeaders(output))
			{
				yield return header;
			}
		}

		public DynamicForm GetForm(KnowledgeBase kb, Guid guid, int version)
		{
			// The guid and version are passed as program arguments in their default string form,
			// for example "17a07d62-53a7-4151-ab47-d55f3bcd50a5" and "1".
			string xmlForm = ExecuteProviderProgram(kb.DesignModel.Environment.TargetModel, PGM_GET_FORM, guid.ToString(), version.ToString());
			return ParseDyanmicForm(xmlForm);
		}

		#region Private Methods

		/// <summary>
		/// Resolves the platform and workflow environment, dispatches to the launcher for the
		/// generator type and returns the combined output text. It throws GxException when no
		/// compatible platform exists, when the launcher throws, or when the run reports failure.
		/// </summary>
		string ExecuteProviderProgram(KBModel targetModel, string programName, params string[] args)
		{
			PlatformDescriptor platformDescriptor = AldanixBLServices.Platforms.GetCompatiblePlatformDescriptor(targetModel);

			if (platformDescriptor == null)
				throw new GxException("");

			
			KBModelHelper.UpdateModelDirectory(targetModel);
			
			GxEnvironment wfEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);

			ProgramResult programResult;
			try
			{
				// Any other generator type gets an empty ProgramResult. That result counts as
				// successful and carries empty output, so the parsers receive an empty string.
				switch (KBModelHelper.GetWorkflowEnvironmentType(targetModel))
				{
					case GeneratorType.NGNet:
					case GeneratorType.NGNetMobile:
						programResult = ExecuteProviderProgramNet(platformDescriptor, wfEnv, programName, args);
						break;
					case GeneratorType.NGJav:
					case GeneratorType.NGJavMobile:
						programResult = ExecuteProviderProgramJava(platformDescriptor, wfEnv, programName, args);
						break;
					default:
						programResult = new ProgramResult();
						break;
				}
			}
			catch (Exception ex)
			{
				// Launcher exceptions are wrapped with the unexpected-error message. The success
				// check sits outside the try, so its own GxException is not wrapped again.
				throw new GxException(Messages.UnexpectedErrorRetrievingDynamicFormsMetatada, ex);
			}

			if (!programResult.Sucess)
			{
				// The failure message carries the full captured output, with stdout and stderr
				// lines interleaved in arrival order.
				throw new GxException(Messages.FailedToRetrieveDynamicFormsMetadata + Environment.NewLine + Environment.NewLine + programResult.Output);
			}

			return programResult.Output;
		}

		/// <summary>
		/// Launches the .NET build of the program from the platform directory, using the workflow
		/// temp path and a single database connection config.
		/// </summary>
		private ProgramResult ExecuteProviderProgramNet(PlatformDescriptor descriptor, GxEnvironment wfEnv, string programName, params string[] args)
		{
			GxDataStore dataStore = KBModelHelper.GetWorkflowDataStore(wfEnv.Model);
			DBConnectionConfig connConfig = KBModelHelper.GetConnectionConfig(wfEnv, dataStore);

			ProgramResult returnValue = new ProgramResult();

			ExecHelper execHelper = new ExecHelper();
			execHelper.StandardOutput += returnValue.SandardOutputHandler;
			execHelper.StandardError += returnValue.ErrorOutputHandler;

			// The launcher call is evaluated before Sucess is read, so stderr lines received
			// during the run are counted. Success needs both a true return from the launcher and
			// no stderr output.
			returnValue.Sucess = execHelper.ExecuteWFNetUtilityProc(
				descriptor.PlatformDirectory, KBModelHelper.GetWorkflowTempFullPath(wfEnv),
				new[] { connConfig }, true, String.Format("a{0}.exe", programName), args) &&
				returnValue.Sucess;
			return returnValue;
		}

		private ProgramResult ExecuteProviderProgramJava(PlatformDescriptor descriptor, GxEnvironment wfEnv, string programName, params string[] args)
		{
			GxDataStore dataStore = KBModelHelper.GetWorkflowDataStore(wfEnv.Model);
			DBConnectionConfig connConfig = KBModelHelper.GetConnectionConfig(wfEnv, dataStore);

			ProgramResult returnValue = new ProgramResult();

			ExecHelper execHelper = new ExecHelper();
			execHelper.StandardOutput += returnValue.SandardOutputHandler;
			execHelper.StandardError += returnValue.ErrorOutputHandler;

			// A missing Classpath property is passed as an empty string further down.
			ClassPathType classPath = wfEnv.Properties.GetPropertyValue<ClassPathType>("Classpath");
			string interpreterPath = null;

			FileType filePathType = wfEnv.Properties.GetPropertyValue<FileType>("InterpreterPath");

			if (filePathType != null)
				interpreterPath = filePathType.Location;

			// A JDK interpreter path is used when InterpreterPath is unset or its Location is
			// null.
			if (interpreterPath == null)
				interpreterPath = JdkInfoHelper.GetJdkInterpreterPath();

			// The workflow temp path is passed twice, and the program name is passed without the
			// ".exe" suffix the .NET path uses.
			returnValue.Sucess = execHelper.ExecuteWFJavaUtilityProc(interpreterPath,
			descriptor.PlatformDirectory, KBModelHelper.GetWorkflowTempFullPath(wfEnv), KBModelHelper.GetWorkflowTempFullPath(wfEnv), classPath != null ? classPath.ToString() : String.Empty,
				new[] { connConfig }, true,
				"a" + programName, args) &&
				returnValue.Sucess;
			return returnValue;
		}

		/// <summary>
		/// Collects every DynamicFormHeader element at any depth. The list is built in full before
		/// returning, so a parse error for any header fails the whole call with
		/// FailedToRetrieveDynamicFormsMetadata.
		/// </summary>
		private IEnumerable<DynamicFormHeader> ParseDyanmicFormHeaders(string xml)
		{
			List<DynamicFormHeader> headers = new List<DynamicFormHeader>();
			try
			{
				// With XmlResolver set to null, external resources named in the document are not
				// fetched.
				using (XmlReader reader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null })
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "DynamicFormHeader")
						{
							// ReadSubtree bounds the header parser to this element. Once that
							// parser has finished, the outer reader continues after the element.
							headers.Add(ParseDynamicFormHeader(reader.ReadSubtree()));
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new GxException(Messages.FailedToRetrieveDynamicFormsMetadata, ex);
			}

			return headers;
		}

		/// <summary>
		/// Fills a header from its child elements, matched by local name at any depth. Unknown
		/// elements are skipped, and absent ones keep their default values.
		/// </summary>
		private DynamicFormHeader ParseDynamicFormHeader(XmlReader reader)
		{
			DynamicFormHeader header = new DynamicFormHeader();

			// Moves the subtree reader onto the DynamicFormHeader element itself.
			reader.Read();
			while (!reader.EOF)
			{
				if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "GUID")
				{
					// ReadInnerXml consumes the element and moves the reader past it, which is why
					// these branches have no separate Read. A malformed GUID throws, and the
					// caller wraps that exception.
					header.Guid = XmlConvert.ToGuid(reader.ReadInnerXml());
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Name")
				{
					header.Name = reader.ReadInnerXml();
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Version")
				{
					header.Version = XmlConvert.ToInt32(reader.ReadInnerXml());
				}
				else
				{
					reader.Read();
				}
			}

			return header;
		}

		/// <summary>
		/// Builds a single form from its header and element records. If the XML holds several
		/// headers, the last one parsed wins. If it holds none, Header keeps its default.
		/// </summary>
		private DynamicForm ParseDyanmicForm(string xml)
		{
			DynamicForm form = new DynamicForm();
			List<DynamicFormElement> elems = new List<DynamicFormElement>();

			try
			{
				using (XmlReader reader = new XmlTextReader(new StringReader(xml)) { XmlResolver = null })
				{
					while (reader.Read())
					{
						if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "DynamicFormHeader")
						{
							form.Header = ParseDynamicFormHeader(reader.ReadSubtree());
						}
						else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "DynamicFormElement")
						{
							elems.Add(ParseDynamicFormElement(reader.ReadSubtree()));
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new GxException(Messages.FailedToRetrieveDynamicFormsMetadata, ex);
			}
			// Elements are assigned only after a parse that did not throw.
			form.Elements = elems;
			return form;

		}

		/// <summary>
		/// Follows the same consume-or-advance loop as ParseDynamicFormHeader and also reads Type
		/// and Length.
		/// </summary>
		private DynamicFormElement ParseDynamicFormElement(XmlReader reader)
		{
			DynamicFormElement elem = new DynamicFormElement();

			reader.Read();
			while (!reader.EOF)
			{
				if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "GUID")
				{
					elem.Guid = XmlConvert.ToGuid(reader.ReadInnerXml());
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Name")
				{
					elem.Name = reader.ReadInnerXml();
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Version")
				{
					elem.Version = XmlConvert.ToInt32(reader.ReadInnerXml());
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Type")
				{
					// Type is matched case-insensitively, so "numeric" yields
					// DynamicFormElementType.Numeric. An unknown name throws.
					elem.Type = (DynamicFormElementType)Enum.Parse(typeof(DynamicFormElementType), reader.ReadInnerXml(), true);
				}
				else if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Length")
				{
					elem.Length = XmlConvert.ToInt32(reader.ReadInnerXml());
				}
				else
				{
					reader.Read();
				}
			}
			return elem;
		}

		#endregion

		/// <summary>
		/// Collects output from a launched program. It starts out successful, and the launchers
		/// combine this flag with the launcher's own return value.
		/// </summary>
		public class ProgramResult
		{
			bool m_Sucesss = true;

			public string Output
			{
				get { return m_OutputSB.ToString(); }
			}           
			public bool Sucess { get { return m_Sucesss; } set { m_Sucesss = value; } }
			StringBuilder m_OutputSB = new StringBuilder();


			public void SandardOutputHandler(object sender, DataEventArgs data)
			{
				m_OutputSB.AppendLine(data.Data);
			}
			public void ErrorOutputHandler(object sender, DataEventArgs data)
			{
				// A single stderr line is enough to mark the run as failed, even when the process
				// itself reports success.
				m_Sucesss = false;
				m_OutputSB.AppendLine(data.Data);
			}
		}
	}
}
