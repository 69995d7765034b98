/*
 * Reads the parts shared by all knowledge base objects from their exported XML element. ReadFrom
 * reads the name, description and user, properties and categories, in that order. Properties are
 * read by loading the Properties subtree into an XDocument, optionally dropping named properties,
 * deserializing the rest into the object, flagging it as importing and validating it; the
 * resulting messages are passed on only when requested. Single property values can also be read
 * straight from the XML by name, either into an object or converted to a typed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services
{
	internal static class KBObject_KMFuncs
	{
		public static void ReadFrom(XPathNavigator nav, KBModel model, KBObject obj, OutputMessages output)
		{
			ReadFrom(nav, model, obj, output, false);
		}

		public static void ReadFrom(XPathNavigator nav, KBModel model, KBObject obj, OutputMessages output, bool showPropertiesErrors)
		{
			ReadName(nav, obj);
			ReadDescriptionAndUserProperties(nav, obj);
			ReadProperties(nav, obj, output, showPropertiesErrors);
			ReadCategories(nav, model, obj);
		}

		public static void ReadName(XPathNavigator nav, Entity obj)
		{
			string name = nav.ReadStr("@name");
			obj.Name = name;
		}

		public static void ReadDescriptionAndUserProperties(XPathNavigator nav, KBObject obj)
		{
			string desc = nav.ReadStr("@description");
			// An empty description attribute keeps the existing description, and a value is
			// assigned only when it differs from the current one.
			if (desc != string.Empty && desc != obj.Description)
			{
				obj.Description = desc;
			}
			string user = nav.ReadStr("@user");
			if (!string.IsNullOrEmpty(user))
			{
				obj.UserName = user;
			}
		}

		public static void ReadCategories(XPathNavigator nav, KBModel model, KBObject obj)
		{
			// Works on a copy so that removal does not run while the category collection is being
			// enumerated; every existing category is cleared, so the XML list replaces the old set
			// rather than adding to it.
			List<Entity> objCategories = new List<Entity>(obj.Categories);
			foreach (Entity cat in objCategories)
			{
				obj.RemoveCategory(cat);
			}
			//Add new categories (create if needed)
			string strCats = nav.ReadStr("Categories");
			if (strCats.Length > 0)
			{
				// Names are split on commas without trimming: for example, "A, B" looks up "A" and
				// " B".
				String[] cats = strCats.Split(',');
				foreach (String cat in cats)
				{
					// A category name that is not found in the model is created and saved before
					// it is linked to the object.
					KBCategory katarakt = KBCategory.Get(model, cat);
					if (katarakt == null)
					{
						katarakt = KBCategory.Create(model);
						katarakt.Name = cat;
						if (model.Objects is KMModelObjects)
						{
							// When importing a new category, assign it the existing guid.
							Guid guid = ((KMModelObjects) model.Objects).GetGuidFromIdentityMap(EntityType.BuiltInType.Category,new QualifiedName( EntityType.BuiltInType.Category,cat));
							// If the identity map gives an empty Guid, the new category keeps the
							// Guid it was created with.
							if (guid != Guid.Empty)
								katarakt.Guid = guid;
						}
						katarakt.Save();
					}
					obj.AddCategory(katarakt);
				}
			}
		}


		/// <summary>
		/// Reads the properties from the provided XPathNavigator fragment.
		/// </summary>
		/// <param name="nav">XPathNavigator positioned on the object element.</param>
		/// <param name="obj">The object that will store the deserialized properties from the fragment.</param>
		/// <param name="objOutput">Output messages must be passed in here.</param>
		public static void ReadProperties(XPathNavigator nav, Entity obj, OutputMessages objOutput)
		{
			ReadProperties(nav, obj, objOutput, false);
		}

		/// <summary>
		/// Reads the properties from the provided XPathNavigator fragment.
		/// </summary>
		/// <param name="nav">XPathNavigator positioned on the object element.</param>
		/// <param name="obj">The object that will store the deserialized properties from the fragment.</param>
		/// <param name="objOutput">Output messages must be passed in here.</param>
		/// <param name="showPropertiesErrors">True to always report properties errors, downgraded to
		/// warnings.</param>
		public static void ReadProperties(XPathNavigator nav, Entity obj, OutputMessages objOutput, bool showPropertiesErrors)
		{
			ReadProperties(nav, obj, objOutput, new string[0], showPropertiesErrors, false);
		}

		public static void ReadProperties(XPathNavigator nav, Entity obj, OutputMessages objOutput, string[] ignoreDeserialize, bool skipValidation)
		{
			ReadProperties(nav, obj, objOutput, ignoreDeserialize, false, skipValidation);
		}

		private static void ReadProperties(XPathNavigator nav, Entity obj, OutputMessages objOutput, string[] ignoreDeserialize, bool showPropertyErrors, bool skipValidation)
		{
			XPathNodeIterator it = nav.Select(KMConstants.Properties);
			it.MoveNext();
			// The name check decides whether a Properties element was found; without one the
			// object is left untouched and not marked dirty.
			if (it != null && it.Current.Name == KMConstants.Properties)
			{
				System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Load(it.Current.ReadSubtree());
				// Removes every Property whose Name is listed, so those properties keep their
				// current values; for example, ignoreDeserialize {"Size"} drops the Property
				// element named Size before deserializing.
				if (ignoreDeserialize != null && ignoreDeserialize.Length > 0)
				{
					doc.Descendants(KMConstants.Property)
						.Descendants(KMConstants.Name)
						.Where(x => ignoreDeserialize.Contains(x.Value))
						.Ancestors(KMConstants.Property)
						.Remove();
				}
				// Property messages are gathered apart from objOutput, so they can be validated
				// and then filtered or dropped.
				OutputMessages propertyOutput = new OutputMessages();
				((PropertiesObject)obj).DeserializeFromXml<KMString>(doc.ToString(), propertyOutput);
				((PropertiesObject)obj).SetPropertyValue(KmPropNames.IsImporting.Name, true);

				// ValidateState throws when errors were collected, and in that case the messages
				// are not copied and Dirty is not set.
				if (!skipValidation)
					ValidateState(obj, propertyOutput);

				if (showPropertyErrors || CaldaTro.Common.KMW.Properties.ShowPropertyErrors)
				{
					if (propertyOutput.Count > 0)
					{
						// With showPropertyErrors, each error is passed on as a warning with the
						// same text; with only the global switch on, messages pass unchanged.
						objOutput.AddRange(propertyOutput.Select(msg =>
						{
							if (showPropertyErrors && msg.Level == MessageLevel.Error)
								return new OutputError(msg.Text, MessageLevel.Warning);
							return msg;
						}));
					}
				}

				obj.Dirty = true;
			}
		}

		public static void ValidateState(Jalnora.Udm.Framework.Entity obj, Jalnora.Common.Diagnostics.OutputMessages output)
		{
			obj.ValidateState(output);

			// HasErrors covers the whole collection, so errors already in output before the call
			// also cause the throw.
			if (output.HasErrors)
			{
				throw new Jalnora.Common.Diagnostics.ValidationException(string.Format(Jalnora.Packages.KnowledgeManager.Resources.Messages.MEFailReadingProperties, obj.GetFullName()), output);
			}
		}

		public static void ReadPropertyValue(this System.Xml.XPath.XPathNavigator nav, Jalnora.Architecture.Common.Objects.KBObject obj, string propertyName)
		{
			string propertyValueString;

			// Wraps the single value in a one-entry StringProperty list and deserializes only that
			// property; its messages are discarded.
			if (ReadPropertyValueString(nav, propertyName, out propertyValueString))
			{
				var props = new List<Jalnora.Common.Properties.StringProperty>();
				props.Add(new Jalnora.Common.Properties.StringProperty(propertyName, propertyValueString));
				Jalnora.Common.Diagnostics.OutputMessages propOutput = new Jalnora.Common.Diagnostics.OutputMessages();
				obj.DeserializeFromXml<KMString>(props, propOutput);
			}
		}

		public static bool ReadPropertyValue<PropType>(this System.Xml.XPath.XPathNavigator nav, Jalnora.Common.Properties.PropertiesObject definitionObj, string propertyName, out PropType propertyValue)
		{
			string propertyValueString;

			if (ReadPropertyValueString(nav, propertyName, out propertyValueString))
			{
				// The conversion uses definitionObj's definition of the property, and the cast to
				// PropType fails at runtime if the converted value is of another type.
				propertyValue = (PropType)definitionObj.ConvertPropertyValueFromString<KMString>(propertyName, propertyValueString);
				return true;
			}

			propertyValue = default(PropType);
			return false;
		}

		private static bool ReadPropertyValueString(System.Xml.XPath.XPathNavigator nav, string propertyName, out string propertyValueString)
		{
			// Selects the Value of the Property whose Name matches; for propertyName Size the path
			// ends in Property[Name='Size']/Value.
			XPathNodeIterator it = nav.Select(string.Format("{0}/Property[Name='{1}']/Value", KMConstants.Properties, propertyName));
			if (it != null)
			{
				it.MoveNext();
				// CurrentPosition stays 0 when MoveNext finds no node, so a nonzero position means
				// a match, and only the first match is used.
				if (it.CurrentPosition != 0)
				{
					propertyValueString = it.Current.Value;
					return true;
				}
			}

			propertyValueString = string.Empty;
			return false;
		}
	}
}
