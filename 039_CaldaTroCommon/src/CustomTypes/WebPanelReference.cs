using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// Reference to a web panel (a master page); NoneRef stands for no web panel.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(WebPanelConverter))]
	[KBObjectReferenceSettings(typeof(WebPanel))]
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

		/// <summary>
		/// The web panel's key; null for the none reference.
		/// </summary>
		public EntityKey ObjKey
		{
			get { return IsNone(this) ? null : EntityKey; }
		}
	}

	public class WebPanelConverter : KBObjectReferenceConverter
	{
		public static readonly WebPanelReference NoneRef = new WebPanelReference(EntityKey.Empty);

		/// <summary>
		/// The none reference first, then the web panels of the model.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			values.Add(NoneRef);
			foreach (KBObjectReference reference in base.GetStandardValues(context))
				values.Add(new WebPanelReference(reference.EntityKey));
			return new StandardValuesCollection(values);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			KBObjectReference reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
			if (reference == null)
				return null;
			return KBObjectReference.IsNone(reference) ? NoneRef : new WebPanelReference(reference.EntityKey);
		}
	}
}
