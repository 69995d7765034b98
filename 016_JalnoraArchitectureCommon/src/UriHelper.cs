using System;
using System.Collections.Generic;
using System.Text;

namespace Jalnora.Architecture.Common
{
    public class UriHelper
    {
        public const string CommandKey = "Command";
        public const string ObjectClass = "Class";
        public const string ObjectName = "Name";
        public const string PartName = "PartName";
        public const string PartClass = "PartClass";

        private const string ProtocolString = "gx://";

        public static string Build(string kbPath, params string[] parameters)
        {
            if (parameters != null && parameters.Length % 2 != 0)
            {
                throw new ArgumentException();
            }
            return ProtocolString + kbPath + CalcQueryString(parameters, true);
        }

        public static string BuildCommand(Guid packageGuid, string cmdName, string[] parameters)
        {
            int size = (parameters == null ? 0 : parameters.Length) + 2;
            string[] fullParams = new string[size];
            fullParams[0] = UriHelper.CommandKey;    
            fullParams[1] = string.Format("{0};{1}" , packageGuid , cmdName);
            if (parameters != null)
            {
                parameters.CopyTo(fullParams, 2);
            }
            return Build(null, fullParams);
        }

        /// <summary>
        /// Even positions get "?" (only for the very first item when first is true) or "&amp;", odd
        /// positions get "="; first is cleared after the first item.
        /// </summary>
        private static string CalcQueryString(string[] parameters, bool first)
        {
            if (parameters == null)
            {
                return String.Empty;
            }
            bool evenParam = true;
            System.Text.StringBuilder paramsString = new System.Text.StringBuilder();
            foreach (string parameter in parameters)
            {
                paramsString.Append(evenParam ? (first ? "?" : "&") : "=");
                paramsString.Append(parameter);
                evenParam = !evenParam;
                if (first) first = false;
            }
            return paramsString.ToString();
        }

        public static string Append(string uri, params string[] parameters)
        {
            if (!uri.StartsWith(ProtocolString))
            {
                throw new ArgumentException();
            }
            // An existing query is continued with "&"; otherwise the new pairs start with "?".
            bool hasParams = (uri.IndexOf('?') >= 0);
            return uri + CalcQueryString(parameters, !hasParams);
        }

        /// <summary>
        /// Returns false with kbPath empty for a non-gx URI; otherwise one leading slash is
        /// dropped, the path runs to the first '?', and pairs are added to info without clearing
        /// it, later duplicate keys overwriting earlier ones.
        /// </summary>
        public static bool Parse(string uri, out string kbPath, IDictionary<string, string> info)
        {
            if (info == null)
            {
                throw new ArgumentException();
            }
            kbPath = "";
            if (!uri.StartsWith(ProtocolString))
            {
                return false;
            }
            string fullPath = uri.Substring(ProtocolString.Length);
            if (fullPath.Length > 0 && fullPath[0] == '/')
            {
                fullPath = fullPath.Remove(0, 1);
            }

            int paramsIndex = fullPath.IndexOf('?');
            if (paramsIndex >= 0)
            {
                kbPath = fullPath.Substring(0, paramsIndex);
                string paramsString = fullPath.Substring(paramsIndex + 1);
                string[] parameters = paramsString.Split(new char[] { '&' });
                foreach (string parameter in parameters)
                {
                    string[] keyValue = parameter.Split(new char[] { '=' });
                    // Pieces without exactly one '=', such as "flag" or "a=b=c", are skipped.
                    if (keyValue.Length == 2)
                    {
                        info[keyValue[0]] = keyValue[1];
                    }
                }
            }
            else
            {
                kbPath = fullPath;
            }
            kbPath = kbPath.Replace('/', '\\');
            return true;
        }
    }
}
