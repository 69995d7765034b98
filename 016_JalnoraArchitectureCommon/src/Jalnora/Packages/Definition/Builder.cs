/*
 * Deserializes a Package definition from an XML file path or an existing reader with
 * XmlSerializer. It returns true on success, or logs the exception and returns false. The path
 * overload hands its reader to the reader overload.
 */
using Jalnora.Common.Exceptions;
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnora.Packages.Definition
{
    public class Builder
    {
        private Builder()
        {
        }

        public static bool CreateFrom(string fileDefinition, out Package package)
        {
            using (XmlTextReader reader = new XmlTextReader(fileDefinition))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // named in the file.
                reader.XmlResolver = null;
                return CreateFrom(reader, out package);
            }
        }
        public static bool CreateFrom(XmlReader reader, out Package package)
        {
            package = null;

            try
            {
                XmlSerializer sz = new XmlSerializer(typeof(Package));
                package = sz.Deserialize(reader) as Package;
                return true;
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }
            return false;
        }
    }
}
