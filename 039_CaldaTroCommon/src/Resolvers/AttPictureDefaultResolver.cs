/*
 * Builds the default display picture for an attribute. When AttParentResolver finds a parent, that
 * parent's ATT_PICTURE is used directly. Otherwise the mask is derived from OBJ_DATATYPE and the
 * formatting properties: numeric masks from length, decimals, digit style, thousands separator and
 * prefix; character masks from case; date and datetime masks from the date and hour formats; and a
 * fixed mask for GUIDs. Unknown data types still report success, with a null value.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class AttPictureDefaultResolver : IDefaultResolver
    {
        private static readonly string[] m_Dependencies = new string[] {"ATTCUSTOMTYPE", 
            "Length",
            "Decimals", 
            "Signed", 
            "idNUMNUMBERS", 
            "idTHOUSANDSEP", 
            "idNUMPREFIX", 
            "idCHARCASE", 
            "idDATEFORMAT", 
            "idHOURFORMAT" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "ATT_PICTURE");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "ATT_PICTURE");
                return true;
            }

            string picture = "";
            value = null;
            string datatype = properties.GetPropertyValue("OBJ_DATATYPE") as string;
            switch (datatype)
            {
                case "DT_NUMERIC":
                    {
                        // Length and Decimals are parsed from their string forms. A length not
                        // greater than decimals leaves no room for integer digits, so no default
                        // is reported.
                        int length = int.Parse(properties.GetPropertyValue("Length").ToString());
                        int decimals = int.Parse(properties.GetPropertyValue("Decimals").ToString());
                        if (length <= decimals)
                            return false;

                        string numberFormat = properties.GetPropertyValue("idNUMNUMBERS") as string;
                        string numPrefix =  properties.GetPropertyValue("idNUMPREFIX") as string;
                        bool thousandsSep = bool.Parse(properties.GetPropertyValue("idTHOUSANDSEP").ToString());
                        string numberChar = "";
                        string decimalChar = "";
                        // BLANK uses Z for every integer digit except the last, ZERO uses 9
                        // everywhere, and BZERO uses Z everywhere. The last integer digit and all
                        // decimals use decimalChar.
                        switch (numberFormat)
                        {
                            case "idNUMNUMBERS_BLANK":
                                numberChar = "Z";
                                decimalChar = "9";
                                break;

                            case "idNUMNUMBERS_ZERO":
                                numberChar = "9";
                                decimalChar = "9";
                                break;

                            case "idNUMNUMBERS_BZERO":
                                numberChar = "Z";
                                decimalChar = "Z";
                                break;
                        }

                        int count;
                        // Writes the integer part. With decimals it is length minus decimals minus
                        // one characters, since the point takes a position; without decimals it is
                        // length characters. The last character is decimalChar. Example: length 8,
                        // decimals 2 and BLANK give ZZZZ9.
                        for (count = 0; count < length - (decimals>0?decimals+2:1); count++)
                            picture += numberChar;
                        picture += decimalChar;   

                        // Groups the integer part in threes from the right, and the leftmost group
                        // takes the remainder. Example: length 7, no decimals, BLANK gives intLen
                        // 7 and decomp 1, so ZZZZZZ9 becomes Z,ZZZ,ZZ9.
                        if (thousandsSep)
                        {
                            int intLen = length - (decimals>0?decimals+1:0);
                            int decomp = intLen % 3;
                            // A multiple of three gets a full leading group of three instead of an
                            // empty one; intLen 6 gives ZZZ,ZZ9.
                            if (decomp == 0 && intLen > 0)
                            {
                                decomp = 3;
                            }

                            string last = picture.Substring(decomp);
                            picture = picture.Substring(0, decomp);

                            for (count = 0; count < intLen - decomp; count += 3)
                            {
                                picture += "," + last.Substring(count, 3);
                            }
                        }

                        // Appends the point and one decimalChar per decimal, e.g. .99 for two
                        // decimals with BLANK or ZERO.
                        if (decimals > 0)
                        {
                            picture += ".";
                            for (count = 0; count < decimals; count++)
                            {
                                picture += decimalChar;
                            }
                            picture.Remove(0, 1);
                        }
                        
                        // A prefix is separated from the mask by a space.
                        if (!string.IsNullOrEmpty(numPrefix))
                            picture = numPrefix + " " + picture;

                        value = picture.Trim();
                        return true;
                    }
                case "DT_CHARACTER":
                case "DT_VARCHAR":
                case "DT_LONGVARCHAR":
                    {
                        // Upper case gives @!, and any other case setting gives an empty picture.
                        string charCase = properties.GetPropertyValue("idCHARCASE") as string;
                        if (charCase == "idCHARCASE_UPPER")
                            picture = "@!";

                        value = picture.Trim();
                        return true;
                    }

                case "DT_DATE":
                case "DT_DATETIME":
                    string dateFormat = properties.GetPropertyValue("idDATEFORMAT") as string;
                    // Short and long date masks; any other date format leaves the date part empty.
                    switch (dateFormat)
                    {
                        case "idDATEFORMAT_SHORT":
                            picture = "99/99/99";
                            break;
                        case "idDATEFORMAT_LONG":
                            picture = "99/99/9999";
                            break;
                    }

                    if (datatype == "DT_DATETIME")
                    {
                        // The space between date and time is skipped only for idDATEFORMAT_NONE.
                        // Trim below removes a leading space left when any other date format
                        // produced an empty date part.
                        if (dateFormat != "idDATEFORMAT_NONE")
                            picture += " ";

                        string hourFormat = properties.GetPropertyValue("idHOURFORMAT") as string;
                        switch (hourFormat)
                        {
                            case "idHOURFORMAT_ONLYHOUR":
                                picture += "99";
                                break;
                            case "idHOURFORMAT_HOURMIN":
                                picture += "99:99";
                                break;
                            case "idHOURFORMAT_HOURMINSEC":
                                picture += "99:99:99";
                                break;
                        }
                    }
                    // Example: a long date with HOURMIN gives 99/99/9999 99:99.
                    value = picture.Trim();
                    return true;
                                    
                case "DT_GUID":
                    value = "XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX";
                    return true;
            }
            // Any other data type reports success with a null value.
            return true;
        }

        public string[] GetDependencies() 
        {
            return m_Dependencies;
        }

        #endregion
    }
}
