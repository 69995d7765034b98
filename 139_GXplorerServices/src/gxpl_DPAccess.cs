/*
 * Runs a data provider by reflection and converts its output into the generic Sdtgxpl_SDTStruct
 * form. ExecuteDataprovider loads the namespace's Common assembly and the provider's assembly,
 * converts the string parameters to the types of execute's parameters by position, and puts a new
 * output object in execute's last parameter. After the call, that object is walked against the
 * caller's template structure, recursing into nested and collection items. Loaded assemblies are
 * kept in fields and reused by later calls on the same instance.
 */
using System;
using GeneXus;
using GeneXus.Utils;
using System.Reflection;
using GeneXus.Application;
using System.Globalization;


namespace GXplorer.Services
{ 
    public class gxpl_DPAccess
    {
        #region Private Variables
        /// <summary>
        /// Loaded on first use only; later calls keep this assembly even when a different namespace
        /// is passed.
        /// </summary>
        private Assembly privGXCommon;
        /// <summary>
        /// Replaced whenever a different provider name is requested, compared case-insensitively.
        /// </summary>
        private Assembly privDataProvider;
        #endregion

        #region Public Methods

        public Sdtgxpl_SDTStructCol ExecuteDataprovider(Sdtgxpl_DataproviderInfo dpInfo, GxObjectCollection parameters)
        {
            string err;
            Sdtgxpl_SDTStructCol result = new Sdtgxpl_SDTStructCol();
            string dpNamespace = dpInfo.gxTpr_Namespace;
            
            // GXCommon
            LoadGXCommon(dpNamespace);
            
            // Dataprovider
            if (LoadDataProviderAssembly(dpInfo.gxTpr_Name, out err))
            {
                // The type name is the namespace followed by the lowercased provider name.
                object dp = privDataProvider.CreateInstance(dpNamespace + "." + dpInfo.gxTpr_Name.ToLower());
                Type dpType = dp.GetType();

                MethodInfo mi = dpType.GetMethod("execute");
                ParameterInfo[] pi = mi.GetParameters();
                int index = 0;
                object[] parms = new object[pi.Length];

                object parm;
                // Inputs are matched to execute's parameters by position; the last parameter is
                // reserved for the output object and is overwritten below.
                foreach (Sdtgxpl_Parameter po in (System.Collections.ArrayList)parameters)
                {
                    parm = parseParameter(po.gxTpr_Type, po.gxTpr_Value, pi[index].ParameterType);
                    parms[index] = parm;
                    index++;
                }

                // Collection providers get a GxObjectCollection from the Common assembly;
                // otherwise the output type is taken from execute's signature with its
                // by-reference marker removed.
                string returnType;
                // SDT
                if (dpInfo.gxTpr_Iscollection)
                    parms[pi.Length - 1] = privGXCommon.CreateInstance(dpNamespace + ".GxObjectCollection");
                else
                {
                    returnType = FixTypeName(pi[pi.Length - 1].ParameterType.FullName);
                    parms[pi.Length - 1] = privGXCommon.CreateInstance(returnType);
                }

                // Invoke
                try
                {
                    result.gxTpr_Errdsc = "";
                    mi.Invoke(dp, parms);
                    // execute fills the output object in place, so the result is read back from
                    // the parms array.
                    object returnValue = parms[pi.Length - 1];

                    // Only the first struct of the output template is used, and it serves for
                    // every returned item.
                    Sdtgxpl_SDTStruct templateSdtStruct = dpInfo.gxTpr_Outputsdt.gxTpr_Structcol.Item(1) as Sdtgxpl_SDTStruct;
                    if (dpInfo.gxTpr_Iscollection || dpInfo.gxTpr_Outputsdt.gxTpr_Iscollection)
                        SdtColToGenericSdtCol(returnValue as IGxCollection, result, templateSdtStruct);
                    else
                    {
                        Sdtgxpl_SDTStruct outSdt = SdtToGenericSdt(returnValue, templateSdtStruct);
                        result.gxTpr_Sdtstructs.Add(outSdt, 0);
                    }
                }
                catch (Exception e)
                {
                    result.gxTpr_Errdsc = e.Message;
                }
            }
            else
            {
                result.gxTpr_Errdsc = err;
            }

            return result;
        }
        #endregion

        #region Private Methods

        private void LoadGXCommon(string DPNamespace)
        {
            if (privGXCommon == null)
            {
                // GXCommon
                privGXCommon = Assembly.Load(DPNamespace + ".Common");
            }
        }

        private bool LoadDataProviderAssembly(string dpName, out string err)
        {
            bool res;
            if (privDataProvider == null || !string.Equals(privDataProvider.GetName().Name, dpName, StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    privDataProvider = Assembly.Load(dpName);
                    err = "";
                    res = true;
                }
                catch (Exception e)
                {
                    err = "Error loading dataprovider. " + e.Message + " Did you set the 'Expose as Web Service' property to true?";
                    res = false;
                }
            }
            else
            {
                err = "";
                return true;
            }
            return res;
        }

        private void SdtColToGenericSdtCol(IGxCollection colSdt, Sdtgxpl_SDTStructCol sdt_structcol, Sdtgxpl_SDTStruct templateSdtStruct)
        {
            for (int i = 1; i <= colSdt.Count; i++)
            {
                object sdt = colSdt.Item(i);

                Sdtgxpl_SDTStruct outSdt = SdtToGenericSdt(sdt, templateSdtStruct);
                sdt_structcol.gxTpr_Sdtstructs.Add(outSdt, 0);
            }
        }

        /// <summary>
        /// Driven by the template rather than by the object: each template item names a property
        /// that is read by reflection. The item is then copied as a simple value, as a collection
        /// of values or structs, or as a nested struct, recursing for structs.
        /// </summary>
        private Sdtgxpl_SDTStruct SdtToGenericSdt(object sdt, Sdtgxpl_SDTStruct templateSdtStruct)
        {
            Sdtgxpl_SDTStruct result = new Sdtgxpl_SDTStruct();
            PropertyInfo pi;
            for (int i = 1; i <= templateSdtStruct.gxTpr_Items.Count; i++)
            {
                Sdtgxpl_SDTItem templateSdtItem = templateSdtStruct.gxTpr_Items.Item(i) as Sdtgxpl_SDTItem;
                string itemName = templateSdtItem.gxTpr_Name;

                pi = sdt.GetType().GetProperty(GetPropertyName(itemName));

                string GXType = templateSdtItem.gxTpr_Type;

                Sdtgxpl_SDTItem sdtItem = new Sdtgxpl_SDTItem();
                sdtItem.gxTpr_Name = itemName;

                if (templateSdtItem.gxTpr_Issimpleitem & !templateSdtItem.gxTpr_Iscollection)
                { // Not collection simple SDT
                    object value = pi.GetValue(sdt, null);
                    sdtItem.gxTpr_Type = GXType;
                    sdtItem.gxTpr_Issimpleitem = true;
                    sdtItem.gxTpr_Iscollection = false;
                    sdtItem.gxTpr_Simplecol.Add(gxpl_Functions.ValueToStr(value, GXType, false), 0);
                }
                else if (templateSdtItem.gxTpr_Iscollection)
                {  // Collection (simple or SDT)
                    sdtItem.gxTpr_Iscollection = true;
                    // A missing property or a null collection throws here, and the message ends up
                    // in Errdsc through the caller's catch.
                    IGxCollection sdtCol = (pi.GetValue(sdt, null) as IGxCollection);

                    for (int i_colitem = 1; i_colitem <= sdtCol.Count; i_colitem++)
                    {
                        object sdtColItem = sdtCol.Item(i_colitem);
                        if (templateSdtItem.gxTpr_Issimpleitem)
                        {
                            sdtItem.gxTpr_Simplecol.Add(gxpl_Functions.ValueToStr(sdtColItem, GXType, false), 0);
                        }
                        else
                        {
                            Sdtgxpl_SDTStruct outSdt3 = SdtToGenericSdt(sdtColItem, templateSdtItem.gxTpr_Structcol.Item(1) as Sdtgxpl_SDTStruct);
                            sdtItem.gxTpr_Structcol.Add(outSdt3, 0);
                        }
                    }
                    if (templateSdtItem.gxTpr_Issimpleitem)
                    {
                        sdtItem.gxTpr_Issimpleitem = true;
                        sdtItem.gxTpr_Type = GXType;
                    }
                    else
                    {
                        sdtItem.gxTpr_Issimpleitem = false;
                    }
                }
                else
                { // Not collection Embedded SDT
                    object sdtValue = pi.GetValue(sdt, null);
                    sdtItem.gxTpr_Issimpleitem = false;
                    sdtItem.gxTpr_Iscollection = false;
                    Sdtgxpl_SDTStruct outSdt2 = SdtToGenericSdt(sdtValue, templateSdtItem.gxTpr_Structcol.Item(1) as Sdtgxpl_SDTStruct);
                    sdtItem.gxTpr_Structcol.Add(outSdt2, 0);
                }
                result.gxTpr_Items.Add(sdtItem, 0);
            }
            return result;
        }

        private object parseParameter(string GXType, string value, Type realType)
        {
            object res = null;

            switch (GXType)
            {
                case "I":
                    if (realType == typeof(Int16))
                        res = Convert.ToInt16(value);
                    else
                        if (realType == typeof(Int32))
                            res = Convert.ToInt32(value);
                        else
                            res = Convert.ToInt64(value);
                    break;
                case "R":
                    res = Convert.ToDecimal(value, new CultureInfo("en-US"));
                    break;
                case "C":
                    res = value;
                    break;
                case "B":
                    res = Convert.ToBoolean(value);
                    break;
                case "D":
                case "T":
                    res = Convert.ToDateTime(value);
                    break;
            }
            return res;
        }

        /// <summary>
        /// .NET reports by-reference parameter types with a trailing &amp;, which has to be removed
        /// before an instance can be created from the name.
        /// </summary>
        private string FixTypeName(string typeName)
        {
            if (typeName.EndsWith("&")) // sdt type are like "GeneXus.Programs.wsdpgenerator_sdt_inputmaster&"
                return typeName.Substring(0, typeName.Length - 1);
            else
                return typeName;
        }

        /// <summary>
        /// customerName becomes gxTpr_Customername: the first letter is upper-cased and the rest
        /// lower-cased, and an empty name throws.
        /// </summary>
        private string GetPropertyName(string Name)
        {
            return "gxTpr_" + Name.Substring(0, 1).ToUpper() + Name.Substring(1, Name.Length - 1).ToLower();
        }
        #endregion
    }
}
