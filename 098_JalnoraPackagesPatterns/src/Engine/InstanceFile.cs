using System;
using System.Text;

namespace Jalnora.Packages.Patterns.Engine
{
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Packages.Patterns.Definition;
	using Jalnora.Packages.Patterns.Objects;

	/// <summary>
	/// Represents a pattern instance file to be generated.
	/// </summary>
	/// <remarks>
	/// An instance of this class is created for each file to be generated.
	/// The properties can be changed during BeforeGenerate. The returned property 
	/// values are used during generation.
	/// </remarks>
	public class InstanceFile
	{
		private readonly KBModel m_Model;
		private readonly PatternFile m_File;
		private readonly PatternInstance m_Instance;
        private readonly PatternInstanceElement m_Element;
		
		private bool m_Generate;
		private string m_Name;
		private string m_Description;
		private string m_Output;
		private string m_Encoding;
		
		internal InstanceFile(PatternFile patternFile, KBModel model, PatternInstance instance, PatternInstanceElement element)
		{
			// An instance may be null only for a global pattern file. With no instance, a model is
			// required, because Model is the only link to the knowledge base.
			if (instance == null && !patternFile.Global)
				throw new ArgumentNullException("instance");
			if (instance == null && model == null)
				throw new ArgumentNullException("model");

			// The fields must be assigned before the Resolved* calls below, which read Instance
			// and Element through the properties.
			m_Model = model;
			m_File = patternFile;
			m_Instance = instance;
			m_Element = element;

			// On by default. BeforeGenerate may switch it off for this file.
			m_Generate = true;
			
			// Defaults are resolved once, here. Later changes to the instance or element do not
			// refresh them; only the setters change them.
			m_Name = patternFile.ResolvedName(Instance, Element);
			m_Description = patternFile.ResolvedDescription(Instance, Element);
			m_Output = patternFile.ResolvedOutput(Instance, Element);
			m_Encoding = patternFile.ResolvedEncoding(Instance, Element);
		}

		/// <summary>
		/// Gets the model where the pattern instance object resides. 
		/// </summary>
		public KBModel Model
		{
			get { return m_Model; }
		}

		/// <summary>
		/// Gets the pattern file being generated.
		/// </summary>
		public PatternFile File
		{
			get { return m_File; }
		}
		
		/// <summary>
		/// Gets the pattern instance object with the instance information, 
		/// or <c>null</c> if the pattern can not author instances.
		/// </summary>
		public PatternInstance Instance
		{
			get { return m_Instance; }
		}

		/// <summary>
		/// Gets the pattern element being generated, 
		/// or <c>null</c> if the file is not generated for each element.
		/// </summary>
		public PatternInstanceElement Element
		{
			get { return m_Element; }
		}
		
		/// <summary>
		/// Gets or sets a value indicating if the file should be generated.
		/// </summary>
		public bool Generate
		{
			get { return m_Generate; }
			set { m_Generate = value; }
		}

		/// <summary>
		/// Gets or sets the filename of the generated pattern file.
		/// </summary>
		/// <remarks>
		/// The default value is determined by the <see cref="PatternFile.ResolvedName(PatternInstance, ModelPart)"/> method.
		/// </remarks>
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}
		
		/// <summary>
		/// Gets or sets the description of the generated pattern file.
		/// </summary>
		/// <remarks>
		/// The default value is determined by the <see cref="PatternFile.ResolvedDescription(PatternInstance, ModelPart)"/> method.
		/// </remarks>
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// Gets or sets the directory where the pattern file will be generated. Can be a path relative to the instance object path.
		/// </summary>
		/// <remarks>
		/// The default value is determined by the <see cref="PatternFile.ResolvedOutput(PatternInstance, ModelPart)"/> method.
		/// </remarks>
		public string Output
		{
			get { return m_Output; }
			set { m_Output = value; }
		}

		/// <summary>
		/// Gets or sets the encoding used for the generated pattern file.
		/// </summary>
		/// <remarks>
		/// The default value is determined by the <see cref="PatternFile.ResolvedEncoding(PatternInstance, ModelPart)"/> method.
		/// </remarks>
		public string Encoding
		{
			get { return m_Encoding; }
			set { m_Encoding = value; }
		}
	}
}
