using System;
using System.IO;
using System.Xml;
using Jalnora.Udm.Framework;

namespace EldeRen.Server.Contracts
{
	public static class ServiceHelper
	{
		/// <summary>
		/// Builds a KbTemplate document with fixed name, author and description, and one
		/// ModelTemplate per entry holding the parsed model XML plus empty Environments and
		/// DataStores.
		/// </summary>
		private static XmlDocument GenerateXMLTemplate(System.Collections.Generic.List<ModelTemplateData> template)
		{
			XmlDocument retDoc = new XmlDocument();
			XmlElement kbTemplate = retDoc.CreateElement("KbTemplate");
			XmlElement name = retDoc.CreateElement("Name");
			name.InnerText = "Server Environment";
			XmlElement author = retDoc.CreateElement("Author");
			author.InnerText = "Example Vendor";
			XmlElement template_description = retDoc.CreateElement("Description");
			template_description.InnerText = "Server generated template";
			XmlElement models = retDoc.CreateElement("Models");

			foreach (ModelTemplateData md in template)
			{
				XmlElement model_template = retDoc.CreateElement("ModelTemplate");
				XmlElement _name = retDoc.CreateElement("Name");
				_name.InnerText = md.Name;
				XmlElement relative_path = retDoc.CreateElement("RelativePath");
				relative_path.InnerText = md.RelativePath;

				model_template.AppendChild(_name);
				model_template.AppendChild(relative_path);

				// Each ModelTemplate string must be well-formed XML; LoadXml throws otherwise and
				// no document is returned.
				XmlDocument rdoc = new XmlDocument();
				rdoc.LoadXml(md.ModelTemplate);
				XmlElement environments = retDoc.CreateElement("Environments");
				XmlElement datastores = retDoc.CreateElement("DataStores");
				// ImportNode copies the root into retDoc, since a node from another document
				// cannot be appended directly.
				model_template.AppendChild(retDoc.ImportNode(rdoc.DocumentElement, true));
				model_template.AppendChild(environments);
				model_template.AppendChild(datastores);

				models.AppendChild(model_template);
			}

			kbTemplate.AppendChild(name);
			kbTemplate.AppendChild(author);
			kbTemplate.AppendChild(template_description);
			kbTemplate.AppendChild(models);

			// With an empty list the result still has the header elements and an empty Models.
			retDoc.AppendChild(kbTemplate);

			return retDoc;
		}

		/// <summary>
		/// Returns the template XML for every model in the environment as a string.
		/// </summary>
		public static string GetStringEnvironments(Jalnora.Architecture.Common.Objects.KBEnvironment env)
		{
			System.Collections.Generic.List<ModelTemplateData> templates = new System.Collections.Generic.List<ModelTemplateData>();

			foreach (Jalnora.Architecture.Common.Objects.KBModel model in env.Models)
			{
				ModelTemplateData template = new ModelTemplateData();
				template.Name = model.Name;
				template.RelativePath = model.TargetPath;
				string s = model.SerializeToXml();
				template.ModelTemplate = s;
				templates.Add(template);
			}

			return GenerateXMLTemplate(templates).OuterXml;
		}

		/// <summary>
		/// The returned stream is opened here and left open; whoever consumes the KnowledgeBaseInfo
		/// owns closing it.
		/// </summary>
		public static KnowledgeBaseInfo GetKBInfo(KnowledgeBaseRequest request, string fileName)
		{
			FileInfo fi = new FileInfo(fileName);
			// Throws if the file does not exist; Length comes from the same path.
			Stream fileByteStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);

			return new KnowledgeBaseInfo()
			{
				FileName = request.RemoteKB.KBName,
				Length = fi.Length,
				FileByteStream = fileByteStream
			};

		}

		//Funcion que lee un stream y copia en un archivo
		public static void WriteStream(Stream inputStream, string filePath)
		{
			//Create the new file
			using (FileStream targetStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
			{
				//read from the input stream in 50K chunks
				//and save to the output stream
				const int bufferSize = 1024 * 50;
				byte[] buffer = new byte[bufferSize];
				int count;
				// Copies until Read returns 0, so the input stream must reach its end.
				while ((count = inputStream.Read(buffer, 0, bufferSize)) > 0)
				{
					targetStream.Write(buffer, 0, count);
				}
			}

			// The file is created before this check, so an empty input leaves a zero-length file
			// behind when the exception is thrown.
			FileInfo fileInfo = new FileInfo(filePath);
			if (fileInfo.Length == 0)
				throw new Exception(string.Format("File: '{0}' is Empty", filePath));
		}

		/// <summary>
		/// Checks whether a remote version (server's version for supported clients) shares a compatible version with 
		/// another version (e.g. server's version). 
		/// </summary>
		/// <param name="remoteVersion">e.g.13.5.16.1</param>
		/// <param name="supportedVersion">e.g. 13.2.20.3</param>
		/// <returns>true if version is compatible, false if the remote version doesn't match the supported version because its using a framework lower than client framework</returns>
		/// <exception cref="ArgumentNullException">If any parameter is null</exception>
		/// <exception cref="Exception">If the version in any of the parameters has a wrong format</exception>
		public static bool IsRemoteVersionCompatible(string remoteVersion, string supportedVersion)
		{
			if (string.IsNullOrEmpty(remoteVersion))
				throw new ArgumentNullException("remoteVersion");
			
			if(string.IsNullOrEmpty(supportedVersion))
				throw new ArgumentNullException("supportedVersion");
			
			string[] remoteValues = remoteVersion.Split('.');
			
			if(remoteValues.Length != 4)
				throw new Exception("Wrong remote version format");
			
			string[] supportedValues = supportedVersion.Split('.');
			
			if(supportedValues.Length != 4)
				throw new Exception("Wrong supported version format");
			
			for(int i=0;i<4;++i)
			{
				int remoteVal = int.Parse(remoteValues[i]);
				int supportedVal = int.Parse(supportedValues[i]);
				if(remoteVal < supportedVal)
					return false;
				else if( remoteVal > supportedVal)
					return true;
			}
			return true;
		}

	}
}
