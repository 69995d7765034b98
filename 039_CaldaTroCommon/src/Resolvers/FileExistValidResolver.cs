/*
 * Accepts a value only when it is non-null, not blank after trimming, and its string form names a
 * file that File.Exists finds.
 */
using Jalnora.Common.Properties;
using System.IO;

namespace CaldaTro.Common.Resolvers
{
   public class FileExistValidResolver:IValidResolver
    {
        #region IValidResolver Members

       public bool IsValid(IPropertyBag propertyBag, object value)
       {
           
            if (value==null || value.ToString().Trim()=="")  
                return false;

            return File.Exists(value.ToString());
       }

            public string[] GetDependencies()
{
    return null;
}

        #endregion
    }
}
