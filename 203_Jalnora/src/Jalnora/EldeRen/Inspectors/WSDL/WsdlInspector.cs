using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.ExternalObject;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.EldeRen.Inspectors.Common;

namespace Jalnora.EldeRen.Inspectors.WSDL
{
	/// <summary>
	/// The WSDL inspector: reads a web service description (a file or an address, with the
	/// descriptions and schemas it imports) into a SoapProxy, and makes of it an external object
	/// whose methods are the service's operations (GxSoapMethod), with the SDTs and domains of the
	/// schema types they use (KBObjectBuilder). The objects come back through Inspect's out
	/// parameter.
	/// </summary>
	public class WsdlInspector : IExternalObjectInspector
	{
		public string Name
		{
			get { return "WSDL Import"; }
		}

		public string Description
		{
			get { return "Imports a web service description (WSDL) as an external object"; }
		}

		public Icon Icon
		{
			get { return null; }
		}

		public Bitmap Bitmap
		{
			get { return null; }
		}

		public CaldaTro.Common.Properties.EXO.Type_Enum Type
		{
			get { return CaldaTro.Common.Properties.EXO.Type_Enum.Wsdl; }
		}

		/// <summary>
		/// Asks for the description's location and the prefix of the structures' names, reads it
		/// and builds the objects. A description that can't be read is reported in the output and
		/// gives no objects.
		/// </summary>
		public bool Inspect(KBModel model, string name, string description, IKBObjectParent parent, out IEnumerable<KBObject> objects)
		{
			objects = null;
			string location;
			string prefix;
			using (WSDLLocationDialog dialog = new WSDLLocationDialog())
			{
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return false;
				}
				location = dialog.Location;
				prefix = dialog.Prefix;
			}

			SoapProxy proxy;
			try
			{
				proxy = Read(location, null);
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine("Could not read " + location + ": " + ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : ""));
				return false;
			}
			objects = Build(model, name, description, prefix, parent, location, proxy);
			return true;
		}

		/// <summary>
		/// The batch import (the build tasks' ImportExternalObject): reads the description at the
		/// location without asking, makes its objects in the root module, with no prefix, and saves
		/// them.
		/// </summary>
		public void InspectBatch(string location, KBModel model, string name, string description)
		{
			SoapProxy proxy = Read(location, null);
			foreach (KBObject obj in Build(model, name, description, "", model.RootModule, location, proxy))
			{
				obj.Save();
			}
		}

		/// <summary>
		/// Reads the description at the location (a file path or an address), the descriptions it
		/// imports (wsdl:import) and, through GxSchemaDescription, the schemas their types import.
		/// </summary>
		public static SoapProxy Read(string location, NetworkCredential credential)
		{
			ServiceDescriptionCollection descriptions = new ServiceDescriptionCollection();
			string baseUrl = BaseOf(location);
			ReadDescription(location, credential, descriptions);
			return new SoapProxy(descriptions, new XmlSchemas(), baseUrl, credential);
		}

		private static void ReadDescription(string location, NetworkCredential credential, ServiceDescriptionCollection descriptions)
		{
			XmlUrlResolver resolver = new XmlUrlResolver();
			if (credential != null)
			{
				resolver.Credentials = credential;
			}
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.XmlResolver = resolver;
			settings.DtdProcessing = DtdProcessing.Ignore;
			ServiceDescription description;
			using (XmlReader reader = XmlReader.Create(location, settings))
			{
				description = ServiceDescription.Read(reader);
			}
			description.RetrievalUrl = location;
			descriptions.Add(description);
			foreach (Import import in description.Imports)
			{
				if (!string.IsNullOrEmpty(import.Location))
				{
					ReadDescription(GxSchemaDescription.BuildLocation(BaseOf(location), import.Location), credential, descriptions);
				}
			}
		}

		private static string BaseOf(string location)
		{
			int slash = Math.Max(location.LastIndexOf('/'), location.LastIndexOf('\\'));
			return slash < 0 ? "" : location.Substring(0, slash);
		}

		/// <summary>
		/// The structures and domains of the types the operations use (named prefix + type name)
		/// and the external object: one method per operation, its parameters and return value typed
		/// by those structures or by basic types.
		/// </summary>
		public static List<KBObject> Build(KBModel model, string name, string description, string prefix, IKBObjectParent parent, string location, IExternalWebService service)
		{
			List<KBObject> kbObjects = new List<KBObject>();
			List<IGxXmlType> structures = service.GetRelatedTypes();
			Dictionary<XmlQualifiedName, GxObjectName> gxNames = KBObjectBuilder.BuildGxNames(prefix ?? "", structures);
			KBObjectBuilder.LoadSchema(model, parent, structures, gxNames, kbObjects);

			string exoName = string.IsNullOrEmpty(name) ? KBObjectBuilder.ToValidGxName(service.Name) : name;
			ExternalObject exo = new ExternalObject(model);
			exo.Name = exoName;
			exo.Description = string.IsNullOrEmpty(description) ? exoName : description;
			exo.Parent = parent.Object;
			exo.SetPropertyValue("ExoType", (int)CaldaTro.Common.Properties.EXO.Type_Enum.Wsdl);
			exo.SetPropertyValue("ExoName", service.Name);
			exo.SetPropertyValue("ExoNameCSHARP", service.Name);
			exo.SetPropertyValue("ExoSourceURI", location);

			EXOStructurePart part = exo.EXOStructure;
			part.Name = exoName;
			foreach (IExternalOperation operation in service.Operations)
			{
				IExternalMethod method = operation.GetMethod();
				ExternalObjectMethod exoMethod = new ExternalObjectMethod(part);
				exoMethod.Name = KBObjectBuilder.ToValidGxName(method.Name);
				exoMethod.SetPropertyValue("ExoItemDesc", method.Name);
				exoMethod.SetPropertyValue("ExoName", method.XmlName);
				exoMethod.SetPropertyValue("ExoNameCSHARP", method.Name);
				if (method.ReturnValue != null)
				{
					exoMethod.IsCollection = method.ReturnValue.IsCollection;
					KBObjectBuilder.SetEXOType(exoMethod, method.ReturnValue.GxType, gxNames, kbObjects);
				}
				part.ExternalMethods.Add(exoMethod);

				foreach (IExternalMethodParameter parameter in method.Parameters)
				{
					ExternalObjectParameter exoParameter = new ExternalObjectParameter(exoMethod);
					exoParameter.Name = KBObjectBuilder.ToValidGxName(parameter.QualifiedName.Name);
					exoParameter.SetPropertyValue("ExoName", parameter.QualifiedName.Name);
					// GxSoapMethod joins a parameter that is both sent and received as "in/out".
					exoParameter.SetPropertyValue("ExoParamAccessType", parameter.InOut == "in/out" ? "inout" : parameter.InOut);
					exoParameter.IsCollection = parameter.IsCollection;
					if (parameter.GxType != null)
					{
						KBObjectBuilder.SetEXOType(exoParameter, parameter.GxType, gxNames, kbObjects);
					}
					exoMethod.AddParameter(exoParameter);
				}
			}
			kbObjects.Add(exo);
			return kbObjects;
		}
	}

	/// <summary>
	/// Asks for the location of the web service description (a file or an address) and the prefix
	/// of the structures' names.
	/// </summary>
	public class WSDLLocationDialog : Form
	{
		private readonly TextBox m_Location = new TextBox();
		private readonly TextBox m_Prefix = new TextBox();

		public WSDLLocationDialog()
		{
			Text = "WSDL Import";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(460, 110);
			Label location = new Label();
			location.Text = "WSDL location";
			location.SetBounds(12, 15, 95, 20);
			m_Location.Name = "Location";
			m_Location.SetBounds(110, 12, 335, 20);
			Label prefix = new Label();
			prefix.Text = "Prefix";
			prefix.SetBounds(12, 43, 95, 20);
			m_Prefix.Name = "Prefix";
			m_Prefix.SetBounds(110, 40, 335, 20);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(290, 75, 75, 23);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(370, 75, 75, 23);
			Controls.AddRange(new Control[] { location, m_Location, prefix, m_Prefix, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string Location
		{
			get { return m_Location.Text.Trim(); }
			set { m_Location.Text = value; }
		}

		public string Prefix
		{
			get { return m_Prefix.Text.Trim(); }
			set { m_Prefix.Text = value; }
		}
	}
}
