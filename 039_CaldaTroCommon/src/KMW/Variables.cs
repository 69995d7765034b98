using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Location;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Location;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Variables;
using Jalnora.Architecture.BL.Framework.Services;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.KMW
{
	internal class Variables
	{
		public static void Read(VariablesPart part, IReferenceResolver resolver, XPathNavigator xPath, OutputMessages messages)
		{
			//Dictionary<variableName, variableId>
			Dictionary<string, int> oldVariables = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
			// Keyed case-insensitively, so names differing only in case share one id.
			foreach (Variable v in part.Variables)
			{
				//Solo se incluyen variables no estandarizadas y de ID asignado
				if (!VariableDefinition.IsStandard(v) //En 8.0 no existían los Id en las variables locales, por lo que todas quedaban en cero.
					&& !(String.IsNullOrEmpty(v.Name) || v.Id == 0))
				{
					oldVariables[v.Name] = v.Id;
				}
			}

			part.Clear();
			if (xPath.MoveToFirstChild())
			{

				KBModel model = part.Model;

				IKnowledgeManagerService kmWhited = BLServices.KnowledgeManager;

				bool isConvertingKB = kmWhited != null && kmWhited.GetIsImporting(model.KB) && kmWhited.GetCurrentImport(model.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90");

				do
				{
					if (xPath.Name.Equals("Variable"))
					{
						ReadVariable(model, resolver, part, xPath, oldVariables, messages, isConvertingKB);
					}
				}
				while (xPath.MoveToNext());
            }
        }

		private static void ReadVariable(KBModel model, IReferenceResolver resolver, VariablesPart variablesPart, XPathNavigator xPath, Dictionary<string, int> oldVariableIds, OutputMessages messages, bool isConvertingKB)
		{
			string name = XPathNavHelper.ReadStr(xPath, "@Name");

			// Standard variables are only ensured to exist; their XML content is not read.
			if (VariableDefinition.IsStandard(name))
			{
				variablesPart.GetVariable(name, true);
				return;
			}
			int id;
			// Unknown names get max+1, for example ids {3,7} give 8; with an empty dictionary id
			// stays 0.
			if (!oldVariableIds.TryGetValue(name, out id) && oldVariableIds.Count > 0)
			{
				id = oldVariableIds.Values.Max() + 1;
				//Agrego la variable con el próximo ID disponible y actualizo mi diccionario de la KB (es necesario para el caso de khapps
				//que no tiene variables ni atributos en la parte de variables)
				oldVariableIds[name] = id;
			}
			Variable variable = variablesPart.Add(name, id);

			// Get variable properties.
			OutputMessages importSessionMessages = new OutputMessages();
			XPathNavigator propNav;
			if (XPathNavHelper.SelectSingleNode(xPath, "Properties", out propNav))
			{
				variable.DeserializeFromXml<KMString>(propNav.OuterXml, importSessionMessages); //Não precisa da versão, pois está utilizando o valor presente no XML em si.
			}

			// Get variable's type.
            XmlDocument variableDoc = new XmlDocument();
            // ReadSubtree advances the navigator past this Variable, so the Help and Documentation
            // lookups below run from the new position.
            variableDoc.Load(xPath.ReadSubtree());
            SetType(model, variable, variableDoc);
            
            XPathNavigator xPathHelp = xPath.SelectSingleNode("Help");
			if (xPathHelp != null)
			{
				bool isCompatibility = Help.ReadCompatibility(xPathHelp);
				TypeDescriptorContext descriptorContext = new TypeDescriptorContext(null, variable);
				TypeConverter refConverter = TypeDescriptor.GetConverter(typeof(KBObjectReference));
				
				foreach (XPathNavigator xPathHelpItem in xPathHelp.SelectChildren("HelpItem", String.Empty))
				{
					HelpItem helpItem = null;
					if (Help.ReadItem(model, null, xPathHelpItem, descriptorContext, refConverter, isCompatibility, out helpItem))
					{
						if (helpItem != null)
							variable.HelpItems.Add(helpItem.Language.EntityKey.ToString(), helpItem);
					}
				}
			}

			string documentation;
			if (XPathNavHelper.TryGetStr(xPath, "Documentation", out documentation))
			{
				variable.DocumentationPage.EditableContent = documentation;
			}

			if (importSessionMessages.Count > 0)
			{
				KBPartPositionByName variablePosition = new KBPartPositionByName(variablesPart, name);

				foreach (OutputError importSessionMessage in importSessionMessages)
				{
					// While converting from 9.0 every property message is downgraded to a warning,
					// tagged with the variable's position.
					messages.Add(new OutputError(importSessionMessage.Text, isConvertingKB ? MessageLevel.Warning : importSessionMessage.Level, variablePosition));
				}
			}
		}

		private static void SetType(KBModel model, PropertiesObject objToSet, XmlDocument variableDoc) //Criei o SetType, pois estoura um erro quando o lançamento das mensagens for feito no XPathNavigator ReadXXXX.
		{
			//Are we basing a variable on an existing attribute or domain?
			XmlNode basedOn = null;
			if ((basedOn = variableDoc.SelectSingleNode("/*/Properties/Property[Name='idBasedOn']")) != null)
			{
				StringProperty basedOnProp = StringProperty.FromXml(basedOn.OuterXml);

				// Expects "attribute:Name" or "domain:Name", case-insensitive prefix; any other
				// shape leaves the value as read.
				string[] parts = basedOnProp.Value.Split(':');

				if (parts.Length == 2)
				{
					KBObject basedOnObj = null;

					if (parts[0].ToLower() == "attribute")
						basedOnObj = Attribute.Get(model, parts[1]);
					else if (parts[0].ToLower() == "domain")
						basedOnObj = Domain.Get(model, parts[1]);

					if (basedOnObj != null)
					{
						//Set the value directly because otherwise the basedOnObj hash tag gets updated and we don't want that
						BasedOnReference bor = new BasedOnReference(basedOnObj.Key, basedOnObj.Name);
						objToSet.SetPropertyValue("idBasedOn", bor);
					}
				}
			}
			else
			{
				//Se estiver lendo um model que não existia o ATTCUSTOMTYPE, é necessário setar o CustomType deste model
				basedOn = variableDoc.SelectSingleNode("/*/Properties/Property[Name='ATTCUSTOMTYPE']");
				// Only when ATTCUSTOMTYPE is absent from the XML is it derived from Type, and only
				// if the two differ.
				if (basedOn == null)
				{
					eDBType dbType = objToSet.GetPropertyValue<eDBType>("Type");
					AttCustomType att = objToSet.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
					
					//Comparação necessária devido à duplicação da variável no processo de importação, ou seja, na geração do hashtag, os customtypes são comparados, 
					//caso sejam iguais, realiza-se a segunda tentativa, sendo assim necessário a verificação abaixo.
					if ((int) dbType != att.DataType)
						objToSet.SetPropertyValue("ATTCUSTOMTYPE", new AttCustomType(null, (int) dbType));
				}
			}
		}
	}
}
