/*
 * Defines an object reference limited to web components and the converter that lists and parses
 * them for property editing. The converter offers web panels and transactions in the design model
 * whose WEB_COMP property is "Yes", keeping only the first of each name. Parsing defers to the
 * base object-reference converter and rewraps its result. When a KMString names an object that
 * cannot be resolved, it reports an error or warning through the context, or throws during a
 * committing import. Output conversion also defers to the base, retagging SpecString results as
 * "object".
 */
namespace CaldaTro.Common.CustomTypes
{
    using System;
    using System.ComponentModel;
    using System.Collections;

    using Jalnora.Architecture.Common.Objects;
    using CaldaTro.Common.Parts;
    using CaldaTro.Common.Parts.WebForm;
    using CaldaTro.Common.Objects;
    using Jalnora.Architecture.Common.Collections;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Architecture.BL.Framework.Services;

    using Jalnora.Common.Properties;
    using CaldaTro.Common.Resources;
    using Jalnora.Common.Helpers.Structure;
    using Jalnora.Common.Helpers;
    using Jalnora.Udm.Framework;
    using Jalnora.Architecture.Common.Packages;

    [Serializable]
    [TypeConverter(typeof(WebComponentConverter))]
    public class WebComponentReference : KBObjectReference
    {
        public WebComponentReference(EntityKey key)
            : base(key)
        {
        }

        public WebComponentReference(KBObject kbObject)
            : base(kbObject)
        {
        }
    }


    public class WebComponentConverter : KBObjectReferenceConverter
    {
        #region Variables

        /// <summary>
        /// Names already offered in the current list, mapped to their keys; cleared at the start of
        /// each GetStandardValues call on this instance.
        /// </summary>
        private Hashtable m_LastValues = new Hashtable(); 

        #endregion

        #region Static methods

        /// <summary>
        /// The property must equal "Yes" exactly; null, empty or any other text means not a web
        /// component.
        /// </summary>
        public static bool IsWebComponent(IKBObject wbp)
        {
            string webComp = wbp.GetPropertyValue<string>("WEB_COMP");
            return !string.IsNullOrEmpty(webComp) && webComp.Equals("Yes");
        }

        /// <summary>
        /// Later objects with an already-seen name are skipped, so a web panel wins over a
        /// transaction of the same name because panels are scanned first.
        /// </summary>
        private void AddWebComponent(IList values, Hashtable lastValues, KBObject obj)
        {
            if (IsWebComponent(obj) && !lastValues.ContainsKey(obj.Name))
            {
                WebComponentReference webObject = new WebComponentReference(obj);
                values.Add(webObject);
                lastValues.Add(obj.Name, obj.Key);
            }
        }

        #endregion

        #region Overrides

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {            
            ArrayList values = new ArrayList();
            m_LastValues.Clear();            
            // Choices always come from the design model of the context's model.
            KBModel parent = ContextWebProp.GetModel(context).GetDesignModel();
            
            foreach (WebPanel obj in WebPanel.GetAll(parent))
            {
                AddWebComponent(values, m_LastValues, obj);
            }        
            foreach (Transaction obj in Transaction.GetAll(parent))
            {
                AddWebComponent(values, m_LastValues, obj);
            }

            return new TypeConverter.StandardValuesCollection(values);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            KBObjectReference reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
            // The base converter could not produce a reference; only KMString input is diagnosed
            // here.
            if (reference == null)
            {
                if (value is KMString)
                {
                    KBModel model = KBObjectReferenceHelper.GetModel(context);
                    string text = value.ToString();
                    // Empty, blank and "(none)" text count as no selection and are dropped without
                    // any message.
                    if (text != null && text.Trim() != string.Empty && text != "(none)")
                    {
                        Guid id;
                        string name;
                        // The composite key carries the object type id and name, used only to
                        // build the message.
                        KBObjectReferenceConverter.GetObjectInfoFromCompositeKey(((KMString)value).Data, out id, out name);
                        Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor kBObjectDescriptor = Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor.Get(id);
                        string message = Jalnora.Common.Properties.Resources.Messages.FormatPropertyInvalidValueEx(name, (context == null || context.PropertyDescriptor == null) ? Jalnora.Common.Properties.Resources.Messages.Unknown : context.PropertyDescriptor.Name, CaldaTro.Common.Resources.Messages.FormatObjectDoesNotExist((kBObjectDescriptor == null) ? Jalnora.Common.Properties.Resources.Messages.Unknown : kBObjectDescriptor.Name, name));
                        // True only when a knowledge manager is available, an import is running
                        // for this KB, and its settings have Commit set to true.
                        bool flag = model != null && BLServices.IsKnowledgeManagerAvailable && BLServices.KnowledgeManager.GetCurrentImport(model.KB) != null && BLServices.KnowledgeManager.GetCurrentImport(model.KB).Options.Settings.GetPropertyValue<bool>("Commit");
                        if (context is IOutputNotification)
                        {
                            // A committing import turns the problem into an error; otherwise it is
                            // only a warning.
                            if (flag)
                            {
                                ((IOutputNotification)context).AddError(message);
                            }
                            else
                            {
                                ((IOutputNotification)context).AddWarning(message);
                            }
                        }
                        else if (flag)
                        {
                            // Without a notification context, failure raises only during a
                            // committing import; otherwise null is returned silently.
                            throw new GxException(message);
                        }
                    }
                }
                return null;
            }
            // Rewraps the base result so the value carries this type and its converter.
            return new WebComponentReference(reference.EntityKey);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object obj = base.ConvertTo(context, culture, value, destinationType);
            // SpecString output is rebuilt with the "object" tag, keeping the base value text.
            if (null != obj && destinationType == typeof(SpecString))
            {
                obj = new SpecString(((SpecString)obj).Value, "object");
            }
            return obj;
        }

        #endregion
    }

}
