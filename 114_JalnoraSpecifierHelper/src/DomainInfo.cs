/*
 * Answers domain queries for a model, in the same style as the attribute functions: type, names,
 * key id, whether values are enumerated, and the enumerated values as text. IsEnumerated and
 * GetEnumInfo both read the IDEnumDefinedValues property; they log exceptions and return 0 rather
 * than throwing.
 */
using System;
using System.Globalization;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using System.Text;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Summary description for DomainInfo.
	/// </summary>
	public class DomainInfo
	{		
		public static int i_domain_type(int modelId, int domId, out int type, out int length, out int decimals, out bool signed)
		{			
			Domain dom = Requests.Interop.GetDomain(modelId, domId);
			if(dom == null)
			{
				type = length = decimals = 0;
				signed = false;
				return 0;
			}

			type     = (int) dom.Type;
			length   = dom.Length;
			decimals = dom.Decimals;
			signed   = dom.Signed;

			return 1;
		}
		
		public static int i_domain_name(int modelId, int domId,	out string name, out string fullName)
		{
			Domain dom = Requests.Interop.GetDomain(modelId, domId);			
			if(dom == null)
			{
				name = fullName = String.Empty;
				return 0;
			}
			
			name     = dom.GetSignificantName();
			fullName = dom.Name;
			
			return 1;
		}


		/// <summary>
		/// Returns the key id of the fetched domain, or 0 when it can't be obtained.
		/// </summary>
		public static int GetDomain(int modelId, int domId)
		{
			Domain dom = Requests.Interop.GetDomain(modelId, domId);
			if (dom != null)
			{
				return dom.Key.Id;
			}

			return 0;
		}
		
		/// <summary>
		/// Returns 1 only when the enum property holds at least one value; an exception is logged
		/// and the result stays 0.
		/// </summary>
		public static int IsEnumerated(int modelId, int domId)
		{
			int isEnum = 0;

			try
			{			
				Domain dom = Requests.Interop.GetDomain(modelId, domId);
				if (dom != null)
				{				
					EnumValues enumValues = dom.GetPropertyValue<CaldaTro.Common.CustomTypes.EnumValues>("IDEnumDefinedValues");
					if (enumValues != null && enumValues.Values != null && enumValues.Values.Count > 0)
						isEnum = 1;
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}

			return isEnum;
		}

        /// <summary>
        /// Written in place of the image whenever ImageToSpec gives a null or empty string.
        /// </summary>
        const string NO_ENUM_IMAGE = "none";

		/// <summary>
		/// Each value is written as a list of value, name, description and image, and the entries
		/// are joined with ", ". Returns 0 when the domain is missing or an exception occurs, but
		/// it returns 1 with empty content when the property is null.
		/// </summary>
		public static int GetEnumInfo(int modelId, int domId, out string enumValues )
		{
			int result = 1;
			StringBuilder strValues = new StringBuilder();
            KBModel kbModel = Requests.Interop.SafeGetModel(modelId);

			try
			{				
                Domain dom = Requests.Interop.GetDomain(modelId, domId);
				if (dom != null)
				{				
					EnumValues definedValues = dom.GetPropertyValue<CaldaTro.Common.CustomTypes.EnumValues>("IDEnumDefinedValues");                    
					if (definedValues != null)
					{
                        int pos = 0;
                        string image;
                        foreach (EnumValue value in definedValues.Values)
						{
                            image = Requests.ImageInfo.ImageToSpec(kbModel, value.Image);
                            if (string.IsNullOrEmpty(image))
                                image = NO_ENUM_IMAGE;

                            // For every entry after the first, ", " is placed before it; the null
                            // for the first formats as nothing, so two values give "E1, E2".
                            strValues.Append(string.Format(CultureInfo.InvariantCulture,
                                "{0}{1}", 
                                (pos > 0)? ", " : null,                                 
                                PrologFormat.ToList(new string[]{
                                                        PrologFormat.ToProlog(value.Value),
                                                        PrologFormat.ToProlog(value.Name), 
                                                        PrologFormat.ToProlog(value.Description), 
                                                        image})));
                            pos++;
						}
					}
				}		
				else
					result = 0;
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				result = 0;
			}

            // This wrapping runs after the try, so the out value is assigned even after a failure,
            // holding whatever entries were built before it.
            enumValues = PrologFormat.ToList (new string[]{strValues.ToString()});
			return  result;	
		}	
	}
}
