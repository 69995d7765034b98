/*
 * Moves web form property values between the editable XML, where each tag holds plain attribute
 * strings, and typed values held in a PropertiesObject. The import path runs in three stages:
 * EditableToStored resolves each form's recorded version and imports it, then the internal
 * overload walks the tags, normalizes image and group values, and converts each string through its
 * property descriptor's TypeConverter in SetTagProperty. Finally it rewrites the tag only when the
 * re-serialized strings differ from what was read. The export path, StoredToEditable, runs the
 * reverse conversion, and ConvertAfterDeserialize runs version conversions before stamping the
 * document with current versions. Nothing is shared between tags except the KB object and model;
 * all working state lives in per-tag hashtables and conversion contexts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Storages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Common.Helpers;
using System.Xml;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using Jalnora.Common.Location;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Location;
using CaldaTro.Common.Entities;
using CaldaTro.Common.KMW;
using Image = CaldaTro.Common.Objects.Image;

namespace CaldaTro.Common.Parts.WebForm
{
	public class WebFormEditable
	{
        /// <summary>
        /// Stripped from image sources by RemoveAboutBlank, longer prefix first:
        /// "about:blankpic.png" and "about:pic.png" both become "pic.png".
        /// </summary>
        private const string REMOVE1 = "about:blank";
        private const string REMOVE2 = "about:";
        /// <summary>
        /// KB property name; while it holds the boolean true, IsImageNameConversion reports every
        /// name that is not GUID-prefixed as unresolved.
        /// </summary>
        private const string CONVERTING_PROP = "CONVERTING_FROM_90";

        #region Members

        #region Deserialize

        /// <summary>
        /// For each form, the version recorded under its handler's XML type name is passed to
        /// Import, or null when the document has no version map or no entry. Every reported message
        /// becomes an OutputError positioned by the control name it carries.
        /// </summary>
        public static void EditableToStored(WebFormPart webPart, OutputMessages messages)
        {
            IDictionary<string, Version> versions = MultiFormSerializer.GetVersions(webPart.Document);

            foreach (MultiFormSerializer.Form f in MultiFormSerializer.GetForms(webPart.Document))
            {
                Version version = null;
                if (versions != null)
                    versions.TryGetValue(f.Handler.XmlTypeName, out version);

                f.Import(webPart.KBObject, version, (msg, level, controlName) => messages.Add(new OutputError(msg, level, WebControlPosition.Get(webPart, controlName))));
            }
        }
        
        /// <summary>
        /// Deserialize::Post process to change values in editable xml part if version of Elderen document is NOT the same as current version of Elderen.
        /// </summary>
        /// <param name="webPart"></param>
        /// <returns></returns>
        public static void ConvertAfterDeserialize(WebFormPart webPart)
        {
            // Only forms with a recorded version are converted. The version map is read once
            // before the loop, and the document is stamped with current versions only after every
            // form has been handled.
            IDictionary<string, Version> versions = MultiFormSerializer.GetVersions(webPart.Document);

            foreach (MultiFormSerializer.Form f in MultiFormSerializer.GetForms(webPart.Document))
            {
                Version version = null;
                if ((versions != null) && versions.TryGetValue(f.Handler.XmlTypeName, out version))
                    f.Convert(webPart.KBObject, version);
            }

            MultiFormSerializer.SetCurrentVersions(webPart.Document);
        }

        /// <summary>
        /// Per-tag import: reads the tag's attribute strings, normalizes image and group values,
        /// converts each value into objProps through SetTagProperty, and writes normalized strings
        /// back to the node when any value changed. Conversion messages go to addError with the
        /// tag's control name.
        /// </summary>
        internal static void EditableToStored(KBObject kbObj, XmlElement webFormElement, Action<string, MessageLevel, string> addError)
        {
            PropertiesObject objProps;
            Hashtable originalVariables, userProps;
            bool changed;
            TypeDescriptorContext typeConvContext;
            Hashtable propsWithoutDescriptor;

            foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(kbObj, webFormElement))
            {
                objProps = webTag.PropertiesDefinition;
                if (objProps != null)
                {
                    // Set silently for the whole tag and reset in the finally block, so it is
                    // cleared even when conversion throws.
                    objProps.SilentSetPropertyValue("AvoidDeserializationFlag", true);
                    try
                    {
                        originalVariables = new Hashtable();
                        webTag.GetProperties(originalVariables); //Obtengo todos los valores almacenados en la parte editable.
                        // Hashtable.Clone is shallow. userProps keeps the keys as read, before the
                        // image and group normalization adds keys and before the primary
                        // properties are removed from originalVariables below.
                        userProps = (Hashtable)originalVariables.Clone();

                        // Image tags turn src and lowsrc into image references, tables and cells
                        // check their backgroundGX image, and groups take a caption from their
                        // legend when they have none.
                        if (webTag.Type == WebTagType.Image)
                        {
                            CheckImageConversion(kbObj.Model, originalVariables, "src", "imagereference");
                            CheckImageConversion(kbObj.Model, originalVariables, "lowsrc", "lowimagereference");
                        }
                        else if ((webTag.Type == WebTagType.Table) || (webTag.Type == WebTagType.TableCell))
                            CheckImageConversion(kbObj.Model, originalVariables, "backgroundGX", "backgroundGX");
                        else if (webTag.Type == WebTagType.Group)
                            CheckGroupConversion(webTag.Node, originalVariables);

                        changed = false;
                        // Collects messages from every SetTagProperty call for this tag; each call
                        // copies its own context's output here.
                        typeConvContext = new TypeDescriptorContext(null, objProps);
                        webTag.OnBeforeLoadingProperties(objProps);

                        propsWithoutDescriptor = new Hashtable();
                        // The primary properties are applied first, in array order, and removed so
                        // the general loop does not apply them twice; Hashtable enumeration order
                        // is otherwise unspecified.
                        foreach (string primaryProp in CONTROL_PRIMARY_DEPENDENCIES_PROPS)
                        {
                            if (originalVariables.Contains(primaryProp))
                            {
                                SetTagProperty(webTag, objProps, typeConvContext, primaryProp, originalVariables[primaryProp], ref changed, propsWithoutDescriptor);
                                originalVariables.Remove(primaryProp);
                            }
                        }

                        foreach (DictionaryEntry prop in originalVariables)
                        {
                            SetTagProperty(webTag, objProps, typeConvContext, prop.Key.ToString(), prop.Value, ref changed, propsWithoutDescriptor);
                        }

                        // The node is left untouched unless at least one value differed from its
                        // re-serialized form or failed to convert back.
                        if (changed)
                        {
                            HtmlTagHelper.SavePropertiesTo(propsWithoutDescriptor, objProps);
                            HtmlTagHelper.SaveUserProperties(userProps, propsWithoutDescriptor, webTag.Node.Attributes, GxControlHelper.HasStyleAttribute(webTag.Node), webTag.Node.Name);
                            webTag.SetProperties(propsWithoutDescriptor);
                        }

                        if (typeConvContext.Output.Count > 0)
                        {
                            foreach (BaseMessage msg in typeConvContext.Output)
                            {
                                addError(msg.Text, msg.Level, WebFormHelper.GetControlName(webTag));
                            }
                        }
                    }
                    finally
                    {
                        objProps.ResetProperty("AvoidDeserializationFlag");
                    }
                }
            }
        }

        /// <summary>
        /// Matched with the Hashtable's default case-sensitive comparer, so a key such as "attid"
        /// falls through to the general loop.
        /// </summary>
        private static string[] CONTROL_PRIMARY_DEPENDENCIES_PROPS = {"AttID", "ColAttId", "Class", "classref"};

        /// <summary>
        /// Converts one editable string to the descriptor's type and stores it in props; a name
        /// without a descriptor is kept verbatim in propsWithoutDescriptor. It sets changed when
        /// the value, read back and re-serialized, differs from propValue. Any exception is logged
        /// and swallowed, so the remaining properties of the tag are still processed.
        /// </summary>
        private static void SetTagProperty  (IWebTag tag,
                                            PropertiesObject props,
                                            TypeDescriptorContext generalContext,
                                            string propName, 
                                            object propValue, 
                                            ref bool changed, 
                                            Hashtable propsWithoutDescriptor)
        {
            // A context per property lets a failed typed conversion clear its own messages without
            // discarding those already gathered in generalContext.
            TypeDescriptorContext typeConvContext = new TypeDescriptorContext(generalContext.PropertyDescriptor, generalContext.Instance);
            
            try
            {
                PropertyDescriptor pd = props.GetPropertyDescriptor(propName);

                if (pd != null)
                {
                    typeConvContext.PropertyDescriptor = pd;

                    string strValue;
                    object convertedValue = null;
                    if (propValue != null)
                    {
                        if ((pd.Converter is BooleanConverter) && 
                            (String.IsNullOrEmpty(propValue.ToString())))
                            return;//To ignore properties that contain boolean properties with "" value in the editable area. It might be ocurring for old Elderen obejcts, that was corrupted.

                        // WebFormCompatibleXKMString is tried before KMString; if neither is
                        // accepted or the result is null, the string parsing below runs.
                        if (pd.Converter.CanConvertFrom(typeof(WebFormCompatibleXKMString)))
                            convertedValue = pd.Converter.ConvertFrom(typeConvContext, CultureInfo.InvariantCulture, new WebFormCompatibleXKMString(propValue.ToString()));
                        else if (pd.Converter.CanConvertFrom(typeof(KMString)))
                            convertedValue = pd.Converter.ConvertFrom(typeConvContext, CultureInfo.InvariantCulture, new KMString(propValue.ToString()));

                        if (convertedValue == null)
                        {
                            // Messages left by the typed attempt are dropped so only those from
                            // string parsing are reported.
                            typeConvContext.Output.Clear();
                            string origStrValue = propValue.ToString();
                            try
                            {
                                // Invariant culture is tried first. A Font whose text does not
                                // begin with the parsed family name is treated as a misparse and
                                // thrown, sending control to the retry.
                                convertedValue = pd.Converter.ConvertFromString(typeConvContext, CultureInfo.InvariantCulture, origStrValue);

                                if ((convertedValue is Font) && (!origStrValue.StartsWith(((Font)convertedValue).FontFamily.Name)))
                                    throw new GxException(Messages.FormatImportInvalidFontExpression(origStrValue));
                            }
                            catch  
                            {
                                try
                                {
                                    // This overload parses with the current culture.
                                    convertedValue = pd.Converter.ConvertFromString(typeConvContext, origStrValue);
                                }
                                catch  
                                {
                                    // Only for Font and TitleFont with no result is the failure
                                    // swallowed, so FixNoninvariantFont can try; any other failure
                                    // is rethrown to the outer catch, which logs it.
                                    if (((propName != "Font") && (propName != "TitleFont")) || (convertedValue != null))
                                        throw;
                                }

                                // FixNoninvariantFont runs when the parsed font's family does not
                                // start the text, or when Font or TitleFont text is non-empty but
                                // still unparsed.
                                if (((convertedValue is Font) && (!origStrValue.StartsWith(((Font)convertedValue).FontFamily.Name))) || 
                                    ((propName == "Font" || propName == "TitleFont") && (convertedValue == null && !String.IsNullOrEmpty(origStrValue))))
                                    convertedValue = FixNoninvariantFont(pd, typeConvContext, origStrValue);
                            }
                        }
                    }

                    // The value is stored, then read back from props before comparing, so the
                    // comparison sees what the property holds after its setter. If either step
                    // cannot produce a string, changed is set regardless.
                    if (HtmlTagHelper.ConvertValueToSave(typeConvContext, convertedValue, out strValue))
                    {   
                        props.SilentSetPropertyValue(propName, convertedValue);
                        if (HtmlTagHelper.ConvertValueToSave(typeConvContext, props.GetPropertyValue(propName), out strValue))
                            changed |= ((!changed) ? !propValue.Equals(strValue) : true);
                        else
                            changed = true;
                    }
                    else
                        changed = true;
                }
                else
                    propsWithoutDescriptor.Add(propName, propValue);
            }
            catch (Exception ex)
            {
                // changed is left as it was, so a property that throws does not by itself cause
                // the tag to be rewritten.
                ExceptionManager.LogException(ex);
            }
            finally
            {
                // Runs even after an exception, so messages from a failed conversion are still
                // reported.
                if (typeConvContext.Output.Count > 0)
                {
                    generalContext.Output.AddRange(typeConvContext.Output);
                }
            }
        }

        /// <summary>
        /// Rebuilds a font string written with non-invariant separators. Tracing "Arial; 8,25pt;
        /// style=Bold": the separator is ";", giving "Arial" then ",". The number " 8,25pt" has its
        /// first non-digit, non-space character replaced to give " 8.25pt", and the rest follows,
        /// so "Arial, 8.25pt, style=Bold" is parsed with invariant culture.
        /// </summary>
        private static object FixNoninvariantFont(PropertyDescriptor pd, TypeDescriptorContext context, string strValue)
        {
            StringBuilder newStrValue = new StringBuilder();
            string separator = null;

            for (int i = 0; i < strValue.Length; i++)
            {
                // The separator is the first character that is neither letter, digit nor
                // whitespace, plus the non-whitespace characters that follow it; "; " yields ";".
                // The outer loop stops after the first one found.
                if (!Char.IsLetterOrDigit(strValue[i]) && !Char.IsWhiteSpace(strValue[i]))
                {
                    do
                    {
                        separator += strValue[i++];
                        if (i >= strValue.Length)
                            break;
                    }
                    while (!Char.IsWhiteSpace(strValue[i]));
                    break;
                }
            }
            
            // With no separator, the text is parsed unchanged.
            if (separator == null)
                newStrValue.Append(strValue);
            else
            {
                int begin = 0, end = 0;

                end = strValue.IndexOf(separator);
                // A separator at index 0 makes end 0, so the whole text is copied as the name
                // part.
                if (end > 0)
                    newStrValue.Append(strValue, 0, end);
                else
                    newStrValue.Append(strValue);

                newStrValue.Append(CultureInfo.InvariantCulture.NumberFormat.NumberGroupSeparator);

                begin = end + separator.Length;
                end = strValue.IndexOf(separator, begin);
                // A digit right after the second separator means it sat inside the number. For
                // "Arial, 8,25pt, style=Bold" the search moves from the "," at 8 to the one at 13,
                // so the number is " 8,25pt".
                if ((end > 0) && (end + 1 < strValue.Length) && Char.IsDigit(strValue[end + 1]))
                    end = strValue.IndexOf(separator, end + 1);

                string number = null;

                if (end > 0)
                    number = strValue.Substring(begin, end - begin);
                else
                    number = strValue.Substring(begin);

                // Only the first character that is neither digit nor whitespace is examined: a
                // letter (a unit such as "pt") stops the scan, and anything else is taken as the
                // decimal mark and replaced.
                for (int i = 0; i < number.Length; i++)
                {
                    if (!Char.IsDigit(number[i]) && !Char.IsWhiteSpace(number[i]))
                    {
                        if (Char.IsLetter(number[i]))
                            break;
                        else
                        {
                            number = number.Remove(i, 1);
                            number = number.Insert(i, CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator);
                            break;
                        }
                    }
                }

                newStrValue.Append(number);

                // Text after the second separator is appended behind another invariant group
                // separator; when end is not positive, nothing more is added.
                if ((end > 0) && (end + separator.Length < strValue.Length))
                {
                    newStrValue.Append(CultureInfo.InvariantCulture.NumberFormat.NumberGroupSeparator);
                    newStrValue.Append(strValue, end + separator.Length, strValue.Length - (end + separator.Length));
                }
            }
            return pd.Converter.ConvertFromString(context, CultureInfo.InvariantCulture, newStrValue.ToString());
        }

        /// <summary>
        /// Looks up the exact name, then its lower-case form, so "src" and "SRC" keys both match
        /// "src".
        /// </summary>
        private static bool HasProperty(Hashtable propsIn, string propName)
        {
            return (propsIn.ContainsKey(propName) || propsIn.ContainsKey(propName.ToLower()));
        }

        /// <summary>
        /// Returns the stored value's ToString, trying the exact name before the lower-case one, or
        /// null when neither key exists.
        /// </summary>
        private static string GetProperty(Hashtable propsIn, string propName)
        {
            if (propsIn.ContainsKey(propName))
                return propsIn[propName].ToString();
            else if (propsIn.ContainsKey(propName.ToLower()))
                return propsIn[propName.ToLower()].ToString();

            return null;
        }

        /// <summary>
        /// Drops a lower-case duplicate before storing under the given spelling, so later lookups
        /// cannot hit a stale value.
        /// </summary>
        private static void SetProperty(Hashtable propsIn, string propName, string propValue)
        {
            if (propsIn.ContainsKey(propName.ToLower()))
                propsIn.Remove(propName.ToLower());

            propsIn[propName] = propValue;
        }

        /// <summary>
        /// When a source exists and the reference is absent or does not resolve, the source, with
        /// any about: prefix removed, is registered through LocalizableImages.SetImage and its name
        /// becomes the reference. Afterwards any reference that names no image, other than
        /// "(none)", gets an empty image created. For tables both names are "backgroundGX", so the
        /// first branch runs only when that value does not resolve.
        /// </summary>
        private static void CheckImageConversion(KBModel model, Hashtable propsIn, string sourcePropName, string referencePropName)
        {
            if (HasProperty(propsIn, sourcePropName))
            {
                if (!HasProperty(propsIn, referencePropName) || !IsImageNameConversion(model, GetProperty(propsIn, referencePropName)))
                {
                    string imgName = RemoveAboutBlank(GetProperty(propsIn, sourcePropName));

                    // Si es "(none)", no guardé nada, seguramente borraron la imagen.
                    if (imgName != "(none)")
                    {
                        Image img = LocalizableImages.SetImage(model, imgName);
                        SetProperty(propsIn, referencePropName, img.Name);
                    }
                }
            }
            if (HasProperty(propsIn, referencePropName))
            {
                // No cargó la imagen, por el motivo que fuera.
                string imgName = GetProperty(propsIn, referencePropName);
                if ((imgName != "(none)") && !IsImageName(model, imgName))
                    LocalizableImages.CreateEmpty(model, imgName);
            }
        }

        /// <summary>
        /// The legend is consulted only when no CaptionExpression key exists in either case; an
        /// empty or null legend adds nothing.
        /// </summary>
        private static void CheckGroupConversion(XmlNode node, Hashtable propsIn)
        {
            if (!HasProperty(propsIn, "CaptionExpression"))
            {
                string captionFromLegend = HtmlTagHelper.GetGroupCaptionFromLegend(node);

                if (!String.IsNullOrEmpty(captionFromLegend))
                    propsIn["CaptionExpression"] = captionFromLegend;
            }
        }

        /// <summary>
        /// A GUID-prefixed name counts as an image without a model lookup.
        /// </summary>
        private static bool IsImageName(KBModel model, string name)
        {
            Guid guid;
            string prefix;
            if (GuidString.TryParseGuidPrefix(name, out guid, out prefix))
                return true;

            return Image.Get(model, name) != null;
        }

        /// <summary>
        /// Same as IsImageName, except that while the KB is flagged as converting every other name
        /// is reported unresolved, so CheckImageConversion rebuilds references from their sources.
        /// </summary>
        private static bool IsImageNameConversion(KBModel model, string name)
        {
            Guid guid;
            string prefix;
            if (GuidString.TryParseGuidPrefix(name, out guid, out prefix))
                return true;

            // The is-bool test means an absent or non-boolean property counts as not converting.
            if (model.KB.Properties[CONVERTING_PROP] is bool && (bool)model.KB.Properties[CONVERTING_PROP])
                return false;

            return Image.Get(model, name) != null;
        }

        /// <summary>
        /// Prefix matching ignores case through ToLower; the second test also applies to what is
        /// left after the first.
        /// </summary>
        private static string RemoveAboutBlank(string src)
        {
            if (src.ToLower().StartsWith(REMOVE1))
                src = src.Substring(REMOVE1.Length);

            if (src.ToLower().StartsWith(REMOVE2))
                src = src.Substring(REMOVE2.Length);

            return src;
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Export counterpart of EditableToStored: each form found in the document exports itself
        /// from kbObj.
        /// </summary>
        public static void StoredToEditable(KBObject kbObj, XmlDocument doc)
        {
            foreach (MultiFormSerializer.Form f in MultiFormSerializer.GetForms(doc))
            {
                f.Export(kbObj);
            }
        }

        /// <summary>
        /// Per-tag export: each attribute string with a descriptor is parsed to the stored value
        /// and re-serialized, and the tag is rewritten only when some string changed. Export reads
        /// webTag.Properties, whereas import reads PropertiesDefinition.
        /// </summary>
        internal static void StoredToEditable(KBObject kbObj, XmlElement webFormElement)
        {
            PropertiesObject objPropsOut;
            TypeDescriptorContext typeConvContext;
            Hashtable propsIn, propsOut;
            bool changed;

            foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(kbObj, webFormElement))
            {
                objPropsOut = webTag.Properties;
                if (objPropsOut != null)
                {
                    typeConvContext = new TypeDescriptorContext(null, objPropsOut);
                    propsIn = new Hashtable();
                    webTag.GetProperties(propsIn);

                    // These keys are removed from propsIn before propsOut is copied, so they are
                    // neither converted nor included in the table passed to SetProperties.
                    if ((webTag.Type == WebTagType.Attribute) || (webTag.Type == WebTagType.FreeStyleGrid))
                    {
                        propsIn.Remove("GxObjClass");
                    }
                    else if (webTag.Type == WebTagType.Image)
                    {
                        propsIn.Remove("src");
                        propsIn.Remove("lowsrc");
                    }
                    else if ((webTag.Type == WebTagType.Table) || (webTag.Type == WebTagType.TableCell))
                        propsIn.Remove("background");

                    // Starting from a copy means keys without a descriptor, or whose conversion
                    // fails, keep their original strings.
                    propsOut = new Hashtable(propsIn);
                    changed = false;

                    foreach (DictionaryEntry input in propsIn)
                    {
                        try
                        {
                            PropertyDescriptor pd = objPropsOut.GetPropertyDescriptor(input.Key.ToString());

                            if (pd != null)
                            {
                                typeConvContext.PropertyDescriptor = pd;
                                object storedValue;

                                if (HtmlTagHelper.ConvertValueToLoad(typeConvContext, input.Value.ToString(), out storedValue))
                                {
                                    string value = null;
                                    // The X-compatible form is used only when the user setting
                                    // EnableXCompatibleExport is true, defaulting to false;
                                    // otherwise KMString is tried. A null or empty result falls
                                    // back to invariant ConvertToString.
                                    if (pd.Converter.CanConvertTo(typeof(WebFormCompatibleXKMString)) && 
                                        ConfigurationHelper.GetUserSetting("EnableXCompatibleExport", false))
                                    {
                                        WebFormCompatibleXKMString str = pd.Converter.ConvertTo(typeConvContext, CultureInfo.InvariantCulture, storedValue, typeof(WebFormCompatibleXKMString)) as WebFormCompatibleXKMString;
                                        if (str != null)
                                        {
                                            value = str.Data;
                                        }
                                    }
                                    else if (pd.Converter.CanConvertTo(typeof(KMString)))
                                    {
                                        KMString str = pd.Converter.ConvertTo(typeConvContext, CultureInfo.InvariantCulture, storedValue, typeof(KMString)) as KMString;
                                        if (str != null)
                                        {
                                            value = str.Data;
                                        }
                                    }

                                    if (String.IsNullOrEmpty(value))
                                    {
                                        value = pd.Converter.ConvertToString(typeConvContext, CultureInfo.InvariantCulture, storedValue);
                                    }

                                    propsOut[input.Key] = value;
                                    // Compared against the string that was read, so a value that
                                    // only changes format still marks the tag for rewriting.
                                    changed |= (!input.Value.Equals(value));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logged and skipped; that key keeps its original string in propsOut.
                            ExceptionManager.LogException(ex);
                        }
                    }

                    // Si hubo cambios, esta parte la debería volver a generar.
                    if (changed)
                        webTag.SetProperties(propsOut);
                }
            }
        }

        #endregion

        #endregion
    }
}
