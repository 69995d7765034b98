using System;

namespace Jalnora.Common.Helpers.Strings
{
    public static class VersionString
    {
        /// <summary>
        /// String utilizado cuando se quiere crear una versión generica "0.0".
        /// Se recomienda utilizar la propiedad <see cref="VersionString.Zero"/>
        /// </summary>
        public static string ZeroString
        {
            get { return "0.0"; }
        }

        /// <summary>
        /// Versión correpondiente a "0.0". 
        /// </summary>
        public static Version Zero
        {
            // A new instance is built on every call.
            get { return new Version(ZeroString); }
        }

        /// <summary>
        /// Parsea la cadena enviada por parametro utilizando <see cref="System.Version"/>
        /// si es que la cadena contiene versión, sino utiliza <see cref="VersionString.ZeroString"/>.
        /// </summary>
        /// <param name="strVersion">Cadena de versión a parsear</param>
        /// <returns></returns>
        public static Version Parse(string strVersion)
        {
            return Parse(strVersion, ZeroString);
        }

        /// <summary>
        /// The default must be non-empty and must itself parse, or the constructor throws. Text
        /// with a dot that fails to parse, such as "1.x" or "1.2.3.4.5", falls back to the default.
        /// </summary>
        public static Version Parse(string strVersion, string defaultVersion)
        {
            if (string.IsNullOrEmpty(defaultVersion))
            {
                throw new ArgumentNullException("defaultVersion");
            }
            //Existe la Versión en el string?
            if (!string.IsNullOrEmpty(strVersion))
            {
                // A Version needs at least two parts, so text without a dot takes the integer
                // path: "7" gives 7.0. Text too large for an int fails TryParse and gives the
                // default.
                if (strVersion.Contains("."))
                {
                    try
                    {
                        return new Version(strVersion);
                    }
                    catch (ArgumentException) { }
                    catch (FormatException) { }
                }
                else
                {
                    int version;
                    if (int.TryParse(strVersion, out version))
                    {
                        return new Version(version, 0);
                    }
                }
            }
            return new Version(defaultVersion);
        }
    }
}
