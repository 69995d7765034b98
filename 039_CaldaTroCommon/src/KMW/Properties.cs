/*
 * Reads an object's property set from XML and forwards each property's before-deserialize event to
 * static subscribers. The XmlNode overload takes the outer XML of the Properties child and passes
 * it to the string overload. The string overload attaches the forwarding handler, deserializes and
 * then detaches the handler. Any error raised during the read throws a ValidationException; other
 * messages reach the caller only when ShowPropertyErrors is on.
 */
using System;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.KMW
{
	public class Properties
	{
		private static event EventHandler<PropertiesObject.PropertyEventArgs> onBeforeDeserializeProperty;

		/// <summary>
		/// Tri-state cache: -1 means not checked yet, 0 means off, 1 means on.
		/// </summary>
		private static int m_ShowPropertyErrors = -1;

		public static bool ShowPropertyErrors
		{
			get
			{
				// The file is checked only on first access, so adding or removing the marker file
				// later has no effect for the rest of the process.
				if (m_ShowPropertyErrors < 0)
				{
					m_ShowPropertyErrors = 0;

					// Non-error messages are shown only when a PropWarning.config file exists in
					// the startup folder.
					if (File.Exists(Path.Combine(PathHelper.StartupPath, "PropWarning.config")))
						m_ShowPropertyErrors = 1;
				}

				return m_ShowPropertyErrors > 0;
			}
		}

		public static void Read(object objProps, System.Xml.XmlNode source, OutputMessages importMessages)
		{
			// A null source, or a source with no Properties child, leaves the object untouched.
			System.Xml.XmlNode propertiesNode = source != null ? source.SelectSingleNode("Properties") : null;

			if (propertiesNode == null)
				return;

			Read(objProps, propertiesNode.OuterXml, importMessages);
		}

		public static void Read(object objProps, string source, OutputMessages importMessages)
		{
			PropertiesObject props = PropertiesObject.GetFrom(objProps);

			// Objects without a PropertiesObject, and null XML, are skipped silently.
			if (props == null || source == null)
				return;

			// A local list lets this one read be checked for errors on its own, apart from
			// whatever importMessages already holds.
			OutputMessages importSessionMessages = new OutputMessages();
			// The handler is attached only around this call, so the static event fires only for
			// properties read here. Removal works because delegates to the same static method
			// compare equal.
			props.BeforeDeserializeProperty += new EventHandler<PropertiesObject.PropertyEventArgs>(properties_BeforeDeserializeProperty);
			props.DeserializeFromXml<KMString>(source, importSessionMessages); //Não precisa da versão, pois está utilizando o valor presente no XML em si.
			props.BeforeDeserializeProperty -= new EventHandler<PropertiesObject.PropertyEventArgs>(properties_BeforeDeserializeProperty);
			
			if (importSessionMessages.HasErrors)
			{
				// When errors exist, nothing is added to importMessages; the whole session list
				// travels in the exception instead.
				throw new ValidationException(CaldaTro.Common.Resources.Messages.MMError, importSessionMessages);
			}
			else if (ShowPropertyErrors && importSessionMessages.Count > 0)
			{
				importMessages.AddRange(importSessionMessages);
			}
		}

		public static event EventHandler<PropertiesObject.PropertyEventArgs> BeforeDeserializeProperty
		{
			add { onBeforeDeserializeProperty += value; }
			remove { onBeforeDeserializeProperty -= value; }
		}

		/// <summary>
		/// The null check covers the case where no subscriber has registered through
		/// BeforeDeserializeProperty.
		/// </summary>
		private static void OnBeforeDeserializeProperty(object sender, PropertiesObject.PropertyEventArgs e)
		{
			if (onBeforeDeserializeProperty != null)
				onBeforeDeserializeProperty(sender, e);
		}

		private static void properties_BeforeDeserializeProperty(object sender, PropertiesObject.PropertyEventArgs e)
		{
			OnBeforeDeserializeProperty(sender, e);
		}
	}
}
