/*
 * Fills an Attribute from its exported XML element in a fixed order: name, an optional formula,
 * properties, categories, then the data type taken from those properties, an optional base domain
 * looked up in the model, and finally the remaining parts through the knowledge manager service.
 * The data type step must come after ReadProperties, because it reads a value that ReadProperties
 * has just set.
 */
using System;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Procedural;
using Jalnora.Common.Helpers.Kmw;
using CaldaTro.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using System.Xml;
using Jalnora.Packages.KnowledgeManager.Resources;


namespace Jalnora.Packages.KnowledgeManager.Services
{
	internal class Attribute_KMFuncs
	{
		public static void ReadFrom( System.Xml.XPath.XPathNavigator nav, Jalnora.Architecture.Common.Objects.KBModel model, CaldaTro.Common.Objects.Attribute attribute, ImportOptions options, IReferenceResolver resolver, OutputMessages output )
		{
				KBObject_KMFuncs.ReadName(nav, attribute);
				
				string formula =  nav.ReadStr("Formula"); 
				// A missing, empty or whitespace-only Formula element leaves the attribute's
				// current formula in place.
				if (formula != null && formula.Trim().Length>0)
				{				
				attribute.Formula = CaldaTro.Common.Objects.Formula.Parse(formula, attribute, null);
				}
				
				KBObject_KMFuncs.ReadProperties(nav, attribute, output);

				KBObject_KMFuncs.ReadCategories(nav, model, attribute);
				
				 Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor prop = attribute.GetPropertyDescriptor(CaldaTro.Common.Properties.ATT.InternalDataType);
				 // Only a type given explicitly in the properties is copied into Type; a
				 // descriptor still at its default value keeps the attribute's existing type.
				 if ( prop != null && !prop.IsDefaultValue )
				 {
					attribute.Type = (CaldaTro.Common.eDBType) attribute [CaldaTro.Common.Properties.ATT.InternalDataType] ;
				 } 
				
				
				
				string domain = nav.ReadStr("Domain");
				if (domain != null && domain.Length > 0)
				{
					CaldaTro.Common.Objects.Domain dom = CaldaTro.Common.Objects.Domain.Get(model, domain);
					// The named domain must already exist in the model; if it does not, the read
					// stops with an exception instead of leaving the attribute unbased.
					if (dom == null)
					{
						throw new Exception(Messages.FormatMEAttBasedOnDomNotDefined(domain));
					}
					attribute.DomainBasedOn = dom;
				}

				KnowledgeManagerService.Service.ReadObjectParts(attribute, nav, null, options, resolver, output, false);
		}
	}
}
