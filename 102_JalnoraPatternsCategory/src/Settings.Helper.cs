/*
 * Holds a category pattern's settings as a tree rooted in a "Config" element with three child
 * elements (AttributesName, TransactionsName, Labels), each of which points back to this root as
 * its Parent. Loading resets every child to its defaults and then replaces those whose element
 * names match; saving writes each child into the same-named child element of the Config element.
 * GetElement maps an element's internal path onto this tree one segment at a time, and Get caches
 * one instance per model, rebuilding it when the pattern settings version changes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns;
using Jalnora.Udm.Framework;
using System.Text.RegularExpressions;

namespace Jalnora.Patterns.Category
{
	public class CategorySettings : ICategorySettingsElement
	{

#region Constructors - Initialization - Properties

		/// <summary>
		/// Key of the model property where Get caches the instance and which ResetCache clears.
		/// </summary>
		private const string k_ModelProperty = "Category:Settings";
		private readonly KBModel m_Model;
		protected string m_ElementName;
		private SettingsAttributesNameElement m_AttributesName;
		private SettingsTransactionsNameElement m_TransactionsName;
		private SettingsLabelsElement m_Labels;

		public CategorySettings(KBModel model)
		{
			m_Model = model;
			this.Initialize();
		}

		/// <summary>
		/// Chains to the model constructor, so Initialize runs there and again inside LoadFrom.
		/// </summary>
		public CategorySettings(PatternSettings settings)
: this(settings.Model)
		{
			this.LoadFrom(settings);
		}

		public void Initialize()
		{
m_ElementName = "<Unknown>";
m_AttributesName = new SettingsAttributesNameElement();
// Parent must be set so a child's Settings property can reach this root through
// ICategorySettingsElement.Settings.
m_AttributesName.Parent = this;
m_TransactionsName = new SettingsTransactionsNameElement();
m_TransactionsName.Parent = this;
m_Labels = new SettingsLabelsElement();
m_Labels.Parent = this;
		}

		public KBModel Model
		{
get { return m_Model; }
		}

		CategorySettings ICategorySettingsElement.Settings
		{
get { return this; }
		}
		ICategorySettingsElement ICategorySettingsElement.Parent
		{
// A null parent marks this object as the root of the tree.
get { return null; }
		}

internal string ElementName
		{
get { return m_ElementName; }
		}

		public SettingsAttributesNameElement AttributesName
		{
get { return m_AttributesName; }
// Rejects null and re-parents the assigned element, which keeps the invariant that each child's
// Parent is this instance.
set
{
	if (value == null) throw new ArgumentNullException("value");
	m_AttributesName = value;
	m_AttributesName.Parent = this;
}
		}

		public SettingsTransactionsNameElement TransactionsName
		{
get { return m_TransactionsName; }
set
{
	if (value == null) throw new ArgumentNullException("value");
	m_TransactionsName = value;
	m_TransactionsName.Parent = this;
}
		}

		public SettingsLabelsElement Labels
		{
get { return m_Labels; }
set
{
	if (value == null) throw new ArgumentNullException("value");
	m_Labels = value;
	m_Labels.Parent = this;
}
		}

		private void LoadFrom(PatternSettings settings)
		{
this.Initialize();
this.LoadFrom(settings.PatternPart.RootElement);
		}

		public void SaveTo(PatternSettings settings)
		{
this.SaveTo(settings.PatternPart.RootElement);
		}

		private string m_InternalPath;
		public string InternalPath
		{
get { return m_InternalPath; }
internal set { m_InternalPath = value; }
		}

internal void LoadFrom(PatternInstanceElement element)
		{
this.InternalPath = element.InternalPath;
if (element == null) throw new ArgumentNullException("element");
if (element.Type != "Config")
{
throw new PatternInstanceException(
string.Format("Objects of class '{0}' can only be loaded from elements of type '{1}'", this.GetType().FullName, "Config"));
}

// Resetting first means a child missing from the element keeps its default values; child names the
// switch does not know are ignored, and a repeated name replaces the earlier one.
this.Initialize();

this.m_ElementName = element.Name;
foreach (PatternInstanceElement child in element.Children)
{
switch (child.Name)
{
case "AttributesName":
{
SettingsAttributesNameElement childElem = new SettingsAttributesNameElement();
childElem.LoadFrom(child);
this.AttributesName = childElem;
break;
}
case "TransactionsName":
{
SettingsTransactionsNameElement childElem = new SettingsTransactionsNameElement();
childElem.LoadFrom(child);
this.TransactionsName = childElem;
break;
}
case "Labels":
{
SettingsLabelsElement childElem = new SettingsLabelsElement();
childElem.LoadFrom(child);
this.Labels = childElem;
break;
}
}
}
		}

internal void SaveTo(PatternInstanceElement element)
		{
if (element == null) throw new ArgumentNullException("element");
if (element.Type != "Config")
{
throw new PatternInstanceException(
string.Format("Objects of class '{0}' can only be saved to elements of type '{1}'", this.GetType().FullName, "Config"));
}

// Each child's SaveTo checks the looked-up element's Type and throws on a mismatch, so the Config
// element must supply children of the matching types.
element.Initialize();

if (m_AttributesName != null)
{
PatternInstanceElement child = element.Children["AttributesName"];
m_AttributesName.SaveTo(child);
}
if (m_TransactionsName != null)
{
PatternInstanceElement child = element.Children["TransactionsName"];
m_TransactionsName.SaveTo(child);
}
if (m_Labels != null)
{
PatternInstanceElement child = element.Children["Labels"];
m_Labels.SaveTo(child);
}
this.InternalPath = element.InternalPath;
// Clears the serializing marker on the Config element; the children set and clear that marker on
// their own elements.
element.Attributes.SilentResetProperty("PatternInstanceElementIsSerializing");
		}


		private void SaveAttribute(PatternInstanceElement element, string attName, object attValue, bool isAttDefault)
		{
// Only values that were set explicitly and are not null are written, so defaults stay implicit in
// the element.
if (isAttDefault == false && attValue != null)
{
element.Attributes.SilentSetPropertyValue(attName, attValue);
}
		}

#endregion

#region ICategorySettingsElement interface

		public CategorySettings Clone()
		{
// Children are cloned through their property setters, which mark every copied value as
// non-default, so saving a clone writes all of them; the setters here re-parent the clones to the
// new root.
return new CategorySettings(this.Model) { AttributesName = this.AttributesName.Clone(), TransactionsName = this.TransactionsName.Clone(), Labels = this.Labels.Clone() };
		}

		ICategorySettingsElement ICategorySettingsElement.Clone()
		{
return this.Clone();
		}


#endregion

#region Helper methods

		/// <summary>
		/// Matches a word name optionally followed by a bracketed number, such as "Labels[2]".
		/// </summary>
		private static Regex ms_Regex = new Regex(@"(?<name>\w*)(\[(?<index>[0-9]+)\])?");

		public TElement GetElement<TElement>(PatternInstanceElement element)
where TElement : class // Avoid comparing struct instance with null
		{
if (element == null) throw new ArgumentNullException("element");

string internalPath = element.InternalPath;

// For internal path "/Config/Labels" this yields ["Config", "Labels"]; after "Config" is removed,
// GetElement returns the Labels element itself.
List<string> path = new List<string>(internalPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));

if (path.Count < 1 || path[0] != "Config")
{
throw new PatternInstanceException(string.Format("Element with path {0} not found in settings", element.Path));
}

path.RemoveAt(0);

object pathElem = GetElement(path);

// A null result passes through as null; an element of another type throws.
if (pathElem != null && !(pathElem is TElement))
{
throw new PatternInstanceException(string.Format("Element with path {0} is not of type {1}", internalPath, typeof(TElement).FullName));
}

return pathElem as TElement;
		}

		internal static void ParseChildPath(string childPath, out string childName, out int childIndex)
		{
// SettingsObject[1] return childName = "SettingsObject", childIndex = 0

Match m = ms_Regex.Match(childPath);
// When the name group is empty, as for "[2]", the whole input is kept as the name.
childName = childPath;
if (m.Groups["name"].Length > 0)
{
childName = m.Groups["name"].Value;
}

childIndex = 0;
// "Items[3]" gives index 2 and "Items" gives 0; digits too large for an int make TryParse fail and
// leave 0.
if (m.Groups["index"].Length > 0 && int.TryParse(m.Groups["index"].Value, out childIndex))
{
// Spec is 1-based, convert to our native representation of 0-based.
childIndex--;
}
		}

		internal object GetElement(List<string> path)
		{
if (path.Count == 0)
{
return this;
}
string childPath = path[0];
string childName;
int childIndex;
ParseChildPath(childPath, out childName, out childIndex);

// Removing the consumed segment lets the child resolve only the remaining ones; the caller's list
// is changed in place.
path.RemoveAt(0);
switch (childName)
{
case "AttributesName":
{
if (this.AttributesName != null)
{
return this.AttributesName.GetElement(path);
}
return null;
}
case "TransactionsName":
{
if (this.TransactionsName != null)
{
return this.TransactionsName.GetElement(path);
}
return null;
}
case "Labels":
{
if (this.Labels != null)
{
return this.Labels.GetElement(path);
}
return null;
}
}

// Reached only for a name none of the cases handle.
throw new PatternInstanceException(string.Format("Child '{0}' not found in '{1}'.", childName, GetType()));
		}


		public override string ToString()
		{
return "Category Configuration";
		}
		#endregion

#region Singleton

		public static CategorySettings Get(KBModel model)
		{
PatternSettings settings = PatternSettings.Get(model, CategoryPattern.Definition);

CategorySettings moduleSettings = model.GetPropertyValue<CategorySettings>(k_ModelProperty);
// A cached instance is reused only while its VersionId equals the settings' VersionId; otherwise a
// fresh one is loaded and stored without raising change notifications.
if (moduleSettings == null || moduleSettings.VersionId != settings.VersionId)
{
moduleSettings = new CategorySettings(settings);
moduleSettings.VersionId = settings.VersionId;

model.SilentSetPropertyValue(k_ModelProperty, moduleSettings);
}

return moduleSettings;
		}

		internal static void ResetCache(KBModel model)
		{
// Forces the next Get to load the settings again.
model.ResetProperty(k_ModelProperty);
		}

		private int m_VersionId;
		internal int VersionId
		{
get
{
return m_VersionId;
}
private set
{
m_VersionId = value;
}
		}
#endregion
	}
}
