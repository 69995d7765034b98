/*
 * Supplies the default Android package name. It takes the object found by ResolverHelper and turns
 * the knowledge base name and the object name into lowercase identifiers.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// Builds the default as com.jalnora.&lt;kb&gt;.&lt;object&gt;. For example, a knowledge base
    /// "My KB" and object "Main" give "com.jalnora.mykb.main".
    /// </summary>
    public class AndroidPackageNameDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObject obj = ResolverHelper.GetObject(properties);
            if (obj != null)
            {
                string domain = "jalnora";
                string kbName = ToIdentifier(obj.KB.Name);
                string moduleName = ToIdentifier(obj.Name);
                value = string.Format("com.{0}.{1}.{2}", domain, kbName, moduleName);
                return true;
            }
            // With no object, the output is an empty string and the method returns false.
            value = "";
            return false;
        }

        internal static string ToIdentifier(string name)
        {
            // Spaces are removed and the text is lowercased before MakeIdentifier replaces the
            // remaining invalid characters with "_". A name that is a Java keyword then gets a
            // trailing "_", and the result is lowercased again.
            string res = name.Replace(" ", "").ToLower();
            res = Format.MakeIdentifier(res, "_");
            if(AndroidPackageNameValidResolver.IsJavaKeyword(res))
            {
                res += "_";
            }
            return res.ToLower();
        }

        public string[] GetDependencies()
        {
            // "Name" is the object property that the package name is built from.
            return new string[] { "Name" };
        }

    }
}
