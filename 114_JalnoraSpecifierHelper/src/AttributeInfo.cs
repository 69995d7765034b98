/*
 * Answers per-attribute queries for a model through static functions that put their results in out
 * parameters and return 1 on success or 0 when Requests.Interop.GetAttribute yields no attribute.
 * Most methods copy fields of that attribute: type, length, decimals, sign, picture, name, title
 * or domain id. i_attri_info and i_attri_title both ask UseDescriptionAsTitle whether to report
 * the description instead of the title. all_formulas walks the references pointing at the
 * attribute to collect formula attributes. i_get_attri_info passes control information from
 * ControlSpec through AssertLines.att_ctrl_info_i.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Specifier.Helper.ToProlog;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Summary description for AttributeInfo.
	/// </summary>
	public class AttributeInfo
	{	
		/// <summary>
		/// The sign is reported as 1 or 0, while i_attri_type returns it as a bool; the picture and
		/// title follow the same rules as i_attri_pic and i_attri_title.
		/// </summary>
		public static int i_attri_info(int modelId, int attriId, out string  name, out int type, out int length, out int decimals, out int sign, out string picture, out string title, out string valueList)
		{			
			Attribute att=Requests.Interop.GetAttribute(modelId, attriId);
			if (att==null)
			{ 
				name=String.Empty;
				type=length=decimals=sign=0;
				picture=title=valueList=String.Empty;
				return 0; 
			}	

			// The cast to Entity is used here to reach GetSignificantName, which i_attri_name
			// calls directly on the attribute.
			name=((Jalnora.Udm.Framework.Entity)att).GetSignificantName();
			type=(int)att.Type;
			length=att.Length;
			decimals=att.Decimals;
			sign=(att.Signed)?1:0;
			// The picture is read through the ATT_PICTURE property indexer; a null value becomes
			// an empty string, any other value its ToString form.
			object propValue = att["ATT_PICTURE"];
			picture = (propValue == null) ? String.Empty : propValue.ToString();
            title = (UseDescriptionAsTitle()) ? att.Description : att.Title;	
			
			// nuevos
			valueList = String.Empty;

			return 1;			
		}

        /// <summary>
        /// Both conditions must hold; because of &amp;&amp;, the flag file is only consulted when
        /// the current generator is 5 or 6, and the check runs again on every call.
        /// </summary>
        private static bool UseDescriptionAsTitle()
        {
            return (Global.CurrentGenerator == 6 || Global.CurrentGenerator == 5) && HiddenFeatureFlag.GetFileFlag("ATT_DESCRIPTION_TEXT_COMPATIBILITY.flag");
        }

		public static int i_attri_type(int modelId, int attriId, out int type, out int length, out int decimals, out bool signed)
		{
            Attribute att = Requests.Interop.GetAttribute(modelId, attriId);
			if (att == null)
			{
                type = length = decimals = 0;
                signed = false;
				return 0;
			}

			type     = (int) att.Type;
			length   = att.Length;
			decimals = att.Decimals;
			signed   = att.Signed;

            return 1;
        }
		
		public static int i_attri_pic(int modelId, int attriId,
									out string picture)
		{
			Attribute att=Requests.Interop.GetAttribute(modelId, attriId);
			if (att==null)
			{ 
				picture=String.Empty;
				return 0; 
			}	

			object propValue = att["ATT_PICTURE"];
			picture = (propValue == null) ? String.Empty : propValue.ToString();
			return 1;
		}

		public static int i_attri_name(int modelId, int attriId, out string name, out string fullName)
		{
			Attribute att = Requests.Interop.GetAttribute(modelId, attriId);
			if(att == null)
			{
				name = fullName = String.Empty;
				return 0;
			}

			name     = att.GetSignificantName();
			fullName = att.Name;
			
			return 1;
		}

		public static int i_attri_title(int modelId, int attriId, out string title)
		{
			Attribute att = Requests.Interop.GetAttribute(modelId, attriId);
			if (att == null)
			{
				title = String.Empty;				
				return 0;
			}
			
            title = (UseDescriptionAsTitle()) ? att.Description : att.Title;

			return 1;
		}

		/// <summary>
		/// attributes stays null when the attribute is missing; otherwise it is a list, possibly
		/// empty, of ids of attributes that reference this one with LinkType 1 and have a non-null
		/// Formula.
		/// </summary>
		public static int all_formulas(int modelId, int attriId, out IEnumerable<int> attributes)
		{			
			Attribute att = Requests.Interop.GetAttribute(modelId, attriId);
			attributes = null;

			if (att == null)
				return 0;

			List<int> atts = new List<int>();
			foreach (EntityReference reference in att.GetReferencesTo())
			{
				// Me fijo si esa referencia es una referencia de uso de atributo
				//   que define una formula
				if (reference.LinkType == 1 &&
					reference.From.Type == ObjClass.Attribute)
				{
					// The referencing attribute is resolved in the same model as the inspected
					// attribute, and it is skipped if it can't be obtained.
					Attribute refAtt = Attribute.Get(att.Model, reference.From.Id);

					if (refAtt != null && refAtt.Formula != null)
					{
						atts.Add(reference.From.Id);
					}
				}
			}

			attributes = atts;
			return 1;
		}
		

		/// <summary>
		/// Returns 0 with an empty output both when the attribute is missing and when ControlSpec
		/// yields null, so the caller can't tell the two cases apart.
		/// </summary>
		public static int i_get_attri_info(int modelId, int attriId, out string output)
		{

			output = string.Empty;
			Attribute att = Requests.Interop.GetAttribute(modelId, attriId);
			if (att == null)
				return 0;

			string info = ControlSpec.GetControlInfo(att, att);
			if (info == null)
				return 0;

			output = AssertLines.att_ctrl_info_i(modelId, attriId, info);
			return 1;
		}

		/// <summary>
		/// Returns the key id of the domain the attribute is based on, or 0 when the attribute is
		/// missing or has no domain.
		/// </summary>
		public static int GetAttributeDomain(int modelId, int attId)
		{			
			Attribute att = Requests.Interop.GetAttribute(modelId, attId);
			if (att != null && att.DomainBasedOn != null)            
				return att.DomainBasedOn.Key.Id;
            
			return 0;
		}
		/// <summary>
		/// The result is the model's ATTNAME_LEN property read as an int.
		/// </summary>
		public static int i_attri_name_maxlen(int modelId)
		{			
			Jalnora.Architecture.Common.Objects.KBModel model = Requests.Interop.GetModel(modelId);
			return model.GetPropertyValue<int>("ATTNAME_LEN");
		}																	 		
	}
}
