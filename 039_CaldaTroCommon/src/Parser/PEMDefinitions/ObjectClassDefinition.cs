/*
 * Presents selected properties of a properties bag as property members of a class. On first access
 * the bag's runtime, browsable descriptors are scanned, and those flagged ShowAsTip are wrapped
 * and cached. Queries return these only for Property or Unknown member types with a non-static
 * modifier. Name lookup is case-insensitive, and prefix search filters the full listing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Common.Properties;
using System.Linq;

namespace CaldaTro.Common.Parser.PEMDefinitions
{
	public class ObjectClassDefinition : PEMClassDefinition, ITypedObjectInfo2
	{
		/// <summary>
		/// Built once on first access and cached, so later changes to the bag's descriptors are not
		/// picked up.
		/// </summary>
		List<ObjectPropertyDefinition> m_Properties;
		public ObjectClassDefinition(KBModel model, PropertiesObject properties)
		{
			Model = model;
			Bag = properties;
		}
		KBModel Model { get; set; }
		PropertiesObject Bag { get; set; }
		List<ObjectPropertyDefinition> InternalProperties
		{
			get
			{
				if (m_Properties == null)
				{
					m_Properties = new List<ObjectPropertyDefinition>();
					// With no bag the cached list stays empty, and every query yields nothing.
					if (Bag != null)
					{
						FlagedAttribute attr = new FlagedAttribute("ShowAsTip");
						// The attribute array restricts the scan to descriptors that match both
						// the runtime-properties marker and Browsable(true).
						PropertyDescriptorCollection properties = Bag.GetProperties(new Attribute[] { RuntimePropertiesAttribute.Instance, BrowsableAttribute.Yes });
						foreach (PropertyDescriptor descr in properties)
						{
							// A descriptor is wrapped only when the collection reports the
							// ShowAsTip attribute and MustBeShown also finds a FlagedAttribute
							// whose Flag equals "ShowAsTip" by ordinal comparison.
							if (descr.Attributes.Contains(attr))
							{
								if (MustBeShown(descr.Attributes))
									m_Properties.Add(new ObjectPropertyDefinition(Model, descr));
							}
						}

					}
				}
				return m_Properties;
			}
		}
		private static bool MustBeShown(AttributeCollection attributes)
		{
			foreach (Attribute a in attributes)
			{
				if (a is FlagedAttribute)
				{
					if (((FlagedAttribute)a).Flag == "ShowAsTip")
						return true;
				}
			}
			return false;
		}
		public override string Name
		{
			get { throw new NotImplementedException(); }
		}
		public override string Namespace
		{
			get { throw new NotImplementedException(); }
		}
		public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			// Unknown acts as "any type"; only non-static queries return properties.
			if (type == PEMType.Property || type == PEMType.Unknown)
			{
				// This can never be PEMModifier.Static.
				if (modifier != PEMModifier.Static)
				{
					foreach (ObjectPropertyDefinition prop in InternalProperties)
					{
						yield return prop;
					}
				}
			}
		}

		#region ITypedObjectInfo2 Members

		public IEnumerable<IMemberInfo> GetMemberInfo(PEMType type, PEMModifier modifier, PEMFlags flags, string memberName)
		{
			if (type == PEMType.Property || type == PEMType.Unknown)
			{
				if (modifier != PEMModifier.Static)
				{
					// Find returns the first case-insensitive name match, so at most one member is
					// yielded.
					ObjectPropertyDefinition prop = InternalProperties.Find(jProp => StringComparer.InvariantCultureIgnoreCase.Equals(jProp.Name, memberName));
					if (prop != null)
						yield return prop;
				}
			}
		}
		public bool SupportSeek()
		{
			throw new NotImplementedException();
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags, string startingWith)
		{
			// A null or empty prefix returns everything; otherwise the filter runs lazily over the
			// listing with a case-insensitive StartsWith.
			IEnumerable<IMemberInfo> members = GetPEMsByType(type, modifier, flags);
			if (!string.IsNullOrEmpty(startingWith))
				members = members.Where(member => member.Name.StartsWith(startingWith, StringComparison.InvariantCultureIgnoreCase));
			return members;
		}

		#endregion
	}
}
