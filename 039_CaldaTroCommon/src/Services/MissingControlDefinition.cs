/*
 * Describes a control definition flagged as not valid, built only from a name. The constructor
 * uses that name as the description, marks the control resizable with the standard width and
 * height property names, and clears m_validControl. Its property set and its XSL rendering come
 * from the two overrides.
 */
using System.IO;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Services;
using Jalnora.Udm.Framework;
using System.Reflection;
using Jalnora.Common.Helpers;
using System.Xml.Xsl;
using Jalnora.Common.Helpers.Structure;
using System.Xml;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Variables;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Helpers;
using System.Xml.Serialization;

namespace CaldaTro.Common.Services
{
	public class MissingControlDefinition : ControlDefinition
	{
		public MissingControlDefinition(string name)
		{
			this.Name = name;
			this.HeightPropertyName	= HEIGHT;
			this.WidthPropertyName	= WIDTH;
			this.ResizeSupported	= true; 
			this.ObjClass			= "MissingControl";
			this.Description		= name;
			m_validControl			= false;
		}
		public override PropertiesDefinition GetPropertiesDefinition()
		{
			// The definition is built on the first call and cached. It holds the name property,
			// which applies only at design time, plus width and height, both defaulting to "100".
			if (m_propertiesDefinition == null)
			{
				m_propertiesDefinition = new PropertiesDefinition(ObjClass);
				AddProperty(NAMEPROPERTYNAME,	null, ControlsResolversFactory.DesignTimeOnlyApply);
				AddProperty(WIDTH,			"100");
				AddProperty(HEIGHT,			"100");
			}
			return m_propertiesDefinition;
		}

		public override XslCompiledTransform GetTransform()
		{
			// Each call loads a new transform from the XSL embedded in this assembly, whose
			// resource name must match this namespace-qualified string.
			Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("CaldaTro.Common.Services.MissingControlRender.xsl");
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load(XmlReader.Create(stream));
			return transform;
		}
	}
}
