/*
 * Defines two KB object reference types for security properties, each with a converter that limits
 * the choices and keeps the resulting reference typed. Each GetStandardValues lists design-model
 * objects of one kind (SDPanel objects or web panels) that KBObjectHelper reports as
 * security-public, skipping any name already added. ConvertFrom lets KBObjectReferenceConverter
 * parse the value, then rewraps its entity key in the specific reference type. ConvertTo lets the
 * base produce the output and rebuilds a SpecString result with "object" as its second argument.
 */
namespace CaldaTro.Common.CustomTypes
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	
	using System.ComponentModel;

	using Jalnora.Architecture.Common.Objects;

	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parts.WebForm;

	[TypeConverter(typeof(SecurityLoginSDObjectConverter))]
	public class SecurityLoginSDObjectReference: KBObjectReference
	{
		public SecurityLoginSDObjectReference(Jalnora.Udm.Framework.EntityKey key)
			: base(key)
		{
		}

		public SecurityLoginSDObjectReference(KBObject kbObject)
			: base(kbObject)
		{
		}
	}

	public class SecurityLoginSDObjectConverter: KBObjectReferenceConverter
	{
		/// <summary>
		/// Maps the name to the key of each object already listed. It is cleared at the start of
		/// every GetStandardValues call, so it only removes duplicates within one listing.
		/// </summary>
		Hashtable m_LastValues = new Hashtable();

		/// <summary>
		/// Adds a reference only for a security-public object whose name is not yet in lastValues,
		/// so of two objects with the same name only the first one enumerated is listed.
		/// </summary>
		private void Add(IList values, Hashtable lastValues, KBObject obj)
		{
			if (KBObjectHelper.IsSecurityPublic(obj) &&
				!lastValues.ContainsKey(obj.Name))
			{
				SecurityLoginSDObjectReference sdr = new SecurityLoginSDObjectReference(obj);
				values.Add(sdr);
				lastValues.Add(obj.Name, obj.Key);
			}
		}	

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			m_LastValues.Clear();
			ArrayList lstValues = new ArrayList();
			// Objects are always taken from the design model of the context's model, whichever
			// model the context points at.
			KBModel model = ContextWebProp.GetModel(context).GetDesignModel();

			foreach (KBObject smd in model.Objects.GetAll(ObjClass.SDPanel))
			{
				Add(lstValues, m_LastValues, smd);
			}
			return new StandardValuesCollection(lstValues);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			KBObjectReference reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
			if (reference == null)
			{
				return null;
			}

			// A null or non-reference base result gives null; otherwise only the entity key is
			// carried into the new reference.
			return new SecurityLoginSDObjectReference(reference.EntityKey);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object result = base.ConvertTo(context, culture, value, destinationType);
			if (result != null && destinationType == typeof(SpecString))
			{
				result = new SpecString(((SpecString)result).Value, "object");
			}
			return result;
		}
	}

	[TypeConverter(typeof(SecurityWebObjectConverter))]
	public class SecurityWebObjectReference: KBObjectReference
	{
		public SecurityWebObjectReference(Jalnora.Udm.Framework.EntityKey key)
			: base(key)
		{
		}

		public SecurityWebObjectReference(KBObject kbObject)
			: base(kbObject)
		{
		}
	}

	/// <summary>
	/// Follows the same steps as SecurityLoginSDObjectConverter, but lists web panels and produces
	/// SecurityWebObjectReference.
	/// </summary>
	public class SecurityWebObjectConverter: KBObjectReferenceConverter
	{
		Hashtable m_LastValues = new Hashtable();

		private void Add(IList values, Hashtable lastValues, KBObject obj)
		{
			if (KBObjectHelper.IsSecurityPublic(obj) &&
				!lastValues.ContainsKey(obj.Name))
			{
				SecurityWebObjectReference sdr = new SecurityWebObjectReference(obj);
				values.Add(sdr);
				lastValues.Add(obj.Name, obj.Key);
			}
		}	

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			m_LastValues.Clear();
			ArrayList lstValues = new ArrayList();
			KBModel model = ContextWebProp.GetModel(context).GetDesignModel();

			foreach (WebPanel wpanel in WebPanel.GetAll(model))
			{
				Add(lstValues, m_LastValues, wpanel);
			}
			return new StandardValuesCollection(lstValues);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			KBObjectReference reference = base.ConvertFrom(context, culture, value) as KBObjectReference;
			if (reference == null)
			{
				return null;
			}

			return new SecurityWebObjectReference(reference.EntityKey);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			object result = base.ConvertTo(context, culture, value, destinationType);
			if (result != null && destinationType == typeof(SpecString))
			{
				result = new SpecString(((SpecString)result).Value, "object");
			}
			return result;
		}
	}
}
