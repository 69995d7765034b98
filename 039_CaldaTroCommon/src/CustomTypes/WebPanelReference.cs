namespace CaldaTro.Common.CustomTypes
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using Jalnora.Architecture.Common.Objects;
    using CaldaTro.Common.Objects;
    using Jalnora.Udm.Framework;

    /// <summary>
    /// Reference to a web panel (a model's master page is one).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(WebPanelConverter))]
    public class WebPanelReference : KBObjectReference
    {
        public WebPanelReference(EntityKey key)
            : base(key)
        {
        }

        public WebPanelReference(KBObject kbObject)
            : base(kbObject)
        {
        }

        /// <summary>The web panel's key; null when the reference names a missing object.</summary>
        public EntityKey ObjKey
        {
            get { return EntityKey; }
        }
    }

    /// <summary>
    /// Lists the web panels of the design model; text converts to a WebPanelReference, and
    /// NoneRef stands for no web panel.
    /// </summary>
    public class WebPanelConverter : KBObjectReferenceConverter
    {
        public static readonly WebPanelReference NoneRef = new WebPanelReference(EntityKey.Empty);

        protected override object ConvertFromValidValue(object value, ITypeDescriptorContext context)
        {
            KBObjectReference reference = base.ConvertFromValidValue(value, context) as KBObjectReference;
            if (reference == null || reference is WebPanelReference || reference.EntityKey == null)
                return reference;
            return new WebPanelReference(reference.EntityKey);
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList values = new ArrayList();
            KBModel model = KBObjectReferenceHelper.GetModel(context);
            if (model != null)
            {
                foreach (WebPanel obj in WebPanel.GetAll(model.GetDesignModel()))
                    values.Add(new WebPanelReference(obj));
            }
            return new TypeConverter.StandardValuesCollection(values);
        }
    }
}
