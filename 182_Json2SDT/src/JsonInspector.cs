using Json2SDT.Data;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Tracing;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using static CaldaTro.Common.Properties.EXO;
using CaldaTro.Common.Services;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Jalnora.Udm.Framework;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Json2SDT
{
    /// <summary>
    /// Json Inspector that imports an SDT structure based on a Json
    /// </summary>
    public class JsonInspector : IExternalObjectInspector
    {
        /// <summary>
        /// Icon used for the inspector
        /// </summary>
        private Bitmap m_bitmap = Resources.Images.json.ToBitmap();

        /// <summary>
        /// List with the tokens that were not added to the SDT
        /// </summary>
        private List<ProcessedItem> m_ignoredItems;

        /// <summary>
        /// List with the tokens that were added to the SDT
        /// </summary>
        private List<ProcessedItem> m_addedItems;

        /// <summary>
        /// Reset on every import, but nothing shown here adds to it.
        /// </summary>
        private List<ProcessedItem> m_duplicatedItems;

        /// <summary>
        /// Determines if there are or not warnings to show
        /// </summary>
        private bool m_warnings;

        /// <summary>
        /// Inspector's icon (combination of IExternalObjectInspector's Icon and Bitmap)
        /// </summary>
        public Bitmap Bitmap
        {
            get { return m_bitmap; }
        }

        /// <summary>
        /// Inspector's description to show in the import wizard dialog
        /// </summary>
        public string Description
        {
            get { return Resources.Messages.Description; }
        }

        /// <summary>
        /// Gets the icon of the inspector.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return Resources.Images.json; }
        }

        /// <summary>
        /// Triggered when the import button in the Wizard is clicked
        /// </summary>
        public bool Inspect(KBModel model, string name, string description, IKBObjectParent parent, out IEnumerable<KBObject> objects)
        {
            objects = null;
            CommonServices.Output.SelectOutput("General");
            try
            {
                using (var begin = new SDTNameFrom())
                {
                    if (begin.ShowDialog(UIServices.Environment.MainWindow) != DialogResult.OK) return false;

                    SDT sdt = new SDT(model);
                    sdt.Name = begin.SDTName;
                    sdt.Description = begin.SDTDescription;
                    sdt.Parent = begin.KBObjectParent.Object;

                    // An SDT with the same qualified name is reused. Without OverrideExistent, new
                    // items merge into its current structure.
                    var existingSdt = SDT.Get(model, new QualifiedName(sdt));
                    if (existingSdt != null)
                    {
                        sdt = existingSdt;
                        if (begin.OverrideExistent)
                        {
                            ClearSDTStructure(sdt.SDTStructure);
                        }
                    }
                    // These lists are reset on every import because the inspector instance keeps
                    // state between runs.
                    m_ignoredItems = new List<ProcessedItem>();
                    m_addedItems = new List<ProcessedItem>();
                    m_duplicatedItems = new List<ProcessedItem>();
                    m_warnings = false;
                    JObject child = null;
                    if (begin.Json.Type == JTokenType.Object)
                    {
                        child = begin.Json as JObject;
                    }
                    else
                    {
                        // A top-level array turns the root into a collection. Only the first
                        // element shapes the structure.
                        sdt.SDTStructure.Root.IsCollection = true;
                        // Indexing [0] throws if the top-level array is empty.
                        child = (begin.Json as JArray)[0] as JObject;
                    }
                    // A false result skips Save, yet the saved message below is still written.
                    if (GenerateSDTLevel(child, sdt.SDTStructure.Root))
                    {
                        sdt.Save();
                    }
                    // Warnings are emitted only after generation, since an ignored item can be
                    // removed later when the same path turns up with a supported type.
                    foreach (var info in m_ignoredItems)
                    {
                        DisplayWarning(Resources.Messages.FormatUnsupportedType(info.Name, info.Token.Type));
                    }
                    CommonServices.Output.AddLine(Resources.Messages.FormatSDTSaved(sdt.Name, begin.KBObjectParent.Name));
                    if (m_warnings)
                    {
                        StandardMessageBox.Warning(Resources.Messages.WarningsFound);
                    }
                    return true;
                }
            }
            catch (ValidationException ex)
            {
                TraceManager.Error("Could not create SDT", ex);
                foreach (BaseMessage current in ex.Output)
                {
                    if (current.Level == MessageLevel.Error)
                    {
                        CommonServices.Output.AddErrorLine(current.Text);
                    }
                    else
                    {
                        if (current.Level == MessageLevel.Warning)
                        {
                            CommonServices.Output.AddWarningLine(current.Text);
                        }
                        else
                        {
                            CommonServices.Output.AddLine(current.Text);
                        }
                    }
                }
                // Messages are copied to the output window and the exception is rethrown so the
                // wizard still sees the failure.
                throw;
            }
            catch (Exception ex)
            {
                CommonServices.Output.AddErrorLine(ex.Message);
                TraceManager.Error("Could not create SDT", ex);
                throw;
            }
        }

        /// <summary>
        /// Clears all the items from a given SDT structure
        /// </summary>
        /// <param name="sDTStructurePart">SDT structure</param>
        private void ClearSDTStructure(SDTStructurePart sDTStructurePart)
        {
            // Removes from the end so that indexes stay valid while the list shrinks.
            for (int i = sDTStructurePart.Root.Items.Count - 1; i >= 0; i--)
            {
                sDTStructurePart.Root.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// Gets the name of the inspector
        /// </summary>
        public string Name
        {
            get
            {
                return Resources.Messages.Name;
            }
        }

        /// <summary>
        /// Gets the type of the external object.
        /// </summary>
        public Type_Enum Type
        {
            get { return Type_Enum.None; }
        }

        /// <summary>
        /// Generates the SDT structure from jObject, which is stored in sdtLevel
        /// </summary>
        /// <param name="jObject">Json object to analyze</param>
        /// <param name="sdtLevel">SDT level to work with</param>
        /// <returns>True if the SDT was successfully generated</returns>
        private bool GenerateSDTLevel(JObject jObject, SDTLevel sdtLevel)
        {
            // A root array whose first element is not an object arrives here as null. Nothing is
            // generated, and Inspect does not save.
            if (jObject == null) return false;
            foreach (var prop in jObject)
            {
                if (prop.Value.Type == JTokenType.Object)
                {
                    SDTLevel level = ProcessChildLevel(sdtLevel, prop);
                    GenerateSDTLevel(prop.Value as JObject, level);
                    // Drops a child level that ended up empty, for example because all its
                    // properties had unsupported types.
                    if (level.Items.Count == 0)
                    {
                        sdtLevel.Items.Remove(level);
                    }
                }
                else
                {
                    if (prop.Value.Type == JTokenType.Array)
                    {
                        // Empty arrays are skipped entirely. Their element type cannot be
                        // inferred.
                        if ((prop.Value as JArray).Count != 0)
                        {
                            SDTLevel level = sdtLevel;
                            try
                            {
                                // Tries a collection leaf first. It throws when element [0] is an
                                // object, and then a collection sub-level is built instead.
                                AddItem(prop.Key, prop.Value, sdtLevel, true);
                            }
                            catch (ApplicationException)
                            {
                                level = ProcessChildLevel(sdtLevel, prop);
                            }
                            // For a leaf collection, level is still the parent, but ProcessArray
                            // only descends into JObject elements, so primitive arrays add nothing
                            // more.
                            ProcessArray(prop.Value as JArray, level);

                        }
                    }
                    else
                    {
                        AddItem(prop.Key, prop.Value, sdtLevel, false);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds an item to the current SDT level.
        /// </summary>
        /// <param name="name">Name of the SDT item</param>
        /// <param name="token">JSON token to add</param>
        /// <param name="level">Level to add the item</param>
        /// <param name="isCollection">True if the item to add is a Json array</param>
        private void AddItem(string name, JToken token, SDTLevel level, bool isCollection)
        {
            // The path is built from property names joined by ':'. For example, a value at
            // {"a":{"b":1}} gives "a:b:", which is trimmed to "a:b".
            string fullName = GetTokenFullName(token);
            //If the full name ends with a ":", remove it
            if (fullName.EndsWith(":"))
            {
                fullName = fullName.Substring(0, fullName.Length - 1);
            }
            // Array elements share the same path, so only the first occurrence of each path and
            // type pair is added. A type change on a later element is processed again.
            ProcessedItem tokenExists = m_addedItems.Where(i => i.Name == fullName).FirstOrDefault();
            //Check if the processed item already exists 
            if (tokenExists == null || tokenExists.Token.Type != token.Type)
            {
                ProcessedItem pItem = new ProcessedItem()
                {
                    Name = fullName,
                    Token = token
                };
                //Get the SDT item to check if it exists
                SDTItem newItem = GetSDTItem(name, pItem, level.SDTStructure);
                // A null result means the type is unsupported. The item was recorded as ignored
                // and nothing is added.
                if (newItem == null) return;
                newItem.IsCollection = isCollection;
                if (!isCollection)
                {
                    //Check if the property was added before
                    IStructureItem existingItem = level.Items.Where(i => i.Name == newItem.Name).FirstOrDefault();
                    //If it exists but the type is wrong, change to the correct type
                    if (existingItem != null)
                    {
                        // The item already exists with a different type. The newer type replaces
                        // it and a warning is shown; the same type is kept as is.
                        if ((existingItem as SDTItem).Type != newItem.Type)
                        {
                            level.Items.Remove(existingItem);
                            DisplayWarning(Resources.Messages.FormatItemTypeUpdate(fullName, newItem.Type));
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                level.AddItem(newItem);
                m_addedItems.Add(pItem);
            }
        }

        /// <summary>
        /// Gets a SDT's child level, store it in the current SDT level
        /// </summary>
        /// <param name="sdtLevel">Current SDT level</param>
        /// <param name="item">item/token that'll be used to get the level</param>
        /// <returns>A SDT child level</returns>
        private SDTLevel ProcessChildLevel(SDTLevel sdtLevel, KeyValuePair<string, JToken> item)
        {
            SDTLevel level = null;
            string fixedName = FixName(item.Key);
            level = GetExistantLevel(fixedName, sdtLevel);
            if (level == null)
            {
                level = new SDTLevel(sdtLevel.SDTStructure);
                level.Name = fixedName;
                //If the name is changed, store it's original value in a property
                if (fixedName != item.Key)
                {
                    // The JSON key is stored when it had to be renamed, so the original name can
                    // still be mapped.
                    level.SetPropertyValue("idJsonName", item.Key);
                }
                // The collection flag comes from the first time the level is created. Levels that
                // are reused keep their existing flag.
                level.IsCollection = item.Value.Type == JTokenType.Array;
                sdtLevel.AddLevel(level);
            }
            return level;
        }

        /// <summary>
        /// Gets an existing SDT level base on a given level and level name
        /// </summary>
        /// <param name="levelName">name of the child level to get</param>
        /// <param name="level">parent </param>
        /// <returns>SDT level if exists, otherwise, null</returns>
        private SDTLevel GetExistantLevel(string levelName, SDTLevel level)
        {
            // A leaf item with the same name blocks creating a level, and the whole import fails
            // through Inspect's handler.
            if (level.Items.Where(l => l.Name == levelName && l.IsLeafItem).Any())
            {
                throw new Exception(Resources.Messages.FormatItemAsLevel(levelName));
            }
            foreach (IStructureItem item in level.Items.Where(l => !l.IsLeafItem))
            {
                if (item is SDTLevel && item.Name == levelName)
                {
                    return item as SDTLevel;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a new SDT item, the original name is used to set a property if the name is not valid
        /// </summary>
        private SDTItem GetSDTItem(string name, ProcessedItem pItem, SDTStructurePart structure)
        {
            eDBType itemType = GetItemType(pItem.Token);
            if (itemType == eDBType.UNKNOWN)
            {
                if (!m_ignoredItems.Contains(pItem))
                {
                    m_ignoredItems.Add(pItem);
                }
                return null;
            }
            else
            {
                // Once a supported type is found for a path that was ignored earlier, the pending
                // warning is withdrawn.
                ProcessedItem duplicated = m_ignoredItems.Where(i => i.Name == pItem.Name).FirstOrDefault();
                if (duplicated != null)
                {
                    m_ignoredItems.Remove(duplicated);
                }
            }
            // Defaults: 100 characters for text. Numbers get 10 digits.
            int length = 100;
            int decimals = 0;
            SDTItem sDTItem = new SDTItem(structure);
            if (itemType == eDBType.NUMERIC || itemType == eDBType.DECIMAL)
            {
                length = 10;
                decimal num = 0M;
                // Any parseable number, integer or float, gets 5 decimals. For example, 3 or 2.5
                // both become length 10 with 5 decimals.
                if (decimal.TryParse(pItem.Token.ToString(), out num))
                {
                    decimals = 5;
                }
            }
            string fixName = FixName(name);
            if (fixName != name)
            {
                sDTItem.SetPropertyValue("idJsonName", name);
            }
            sDTItem.Name = fixName;
            sDTItem.Type = itemType;
            sDTItem.Length = length;
            sDTItem.Decimals = decimals;
            return sDTItem;
        }

        /// <summary>
        /// Returns the original name unless it's necesary to fix it
        /// </summary>
        /// <param name="originalName">name to fix</param>
        /// <returns>Fixed name</returns>
        private string FixName(string originalName)
        {
            Regex validNameRegExp = Entity.GetValidateNameRegEx();
            StringBuilder fixedName = new StringBuilder();
            // A name that is already valid is returned unchanged. Otherwise each invalid character
            // is replaced by "G" and its index.
            if (!validNameRegExp.IsMatch(originalName))
            {
                Regex firstLetterRegExp = new Regex("[a-zA-Z]");
                Regex lettersRegExp = new Regex("[a-zA-Z0-9_]");
                for (int i = 0; i < originalName.Length; i++)
                {
                    Regex regExp = i == 0 ? firstLetterRegExp : lettersRegExp;
                    string c = originalName.Substring(i, 1);
                    if (regExp.IsMatch(c))
                    {
                        fixedName.Append(c);
                    }
                    else
                    {
                        // For example, "1st-x" becomes "G0stG3x". The first character must be a
                        // letter and later ones letters, digits or '_'.
                        fixedName.AppendFormat("G{0}", i);
                    }
                }
            }
            else
            {
                return originalName;
            }
            return fixedName.ToString();
        }

        /// <summary>
        /// Returns the full name of a given JSON token
        /// </summary>
        /// <param name="token">JSON token to get the full name</param>
        /// <returns>Token's full name</returns>
        private string GetTokenFullName(JToken token)
        {
            StringBuilder builder = new StringBuilder();
            if (token is JProperty)
            {
                builder.AppendFormat("{0}:", (token as JProperty).Name);
            }
            // Recurses up to the root, prepending each ancestor's property name. Array indexes do
            // not appear, so all elements of an array share one path.
            if (token.Parent != null)
            {
                builder.Insert(0, GetTokenFullName(token.Parent));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Process an array, but checks that all possible types are the same
        /// </summary>
        /// <param name="array">array to process</param>
        /// <param name="level">current SDT level</param>
        private void ProcessArray(JArray array, SDTLevel level)
        {
            // The type of the first element is fixed. Later elements of another type, and
            // non-object elements, are skipped.
            JTokenType type = JTokenType.None;
            bool first = true;
            foreach (JToken token in array)
            {
                if (first)
                {
                    type = token.Type;
                    first = false;
                }
                if (token.Type == type && token is JObject)
                {
                    GenerateSDTLevel(token as JObject, level);
                }
            }
        }

        /// <summary>
        /// Gets the type of the JSON token
        /// </summary>
        /// <param name="token">JSON token to analyze</param>
        /// <returns>GeneXus data type that corresponds to the JSON token's type</returns>
        private eDBType GetItemType(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Boolean:
                    {
                        return eDBType.BOOLEAN;
                    }
                case JTokenType.Date:
                    {
                        return eDBType.DATETIME;
                    }
                case JTokenType.Float:
                case JTokenType.Integer:
                    {
                        return eDBType.NUMERIC;
                    }
                case JTokenType.String:
                    {
                        // Strings shaped like ISO date-times, for example
                        // "2020-01-02T03:04:05.6Z", become DATETIME. The pattern is unanchored and
                        // its digit groups may be empty.
                        Regex regexDate = new Regex(@"(\d*)-(\d*)-(\d*)T(\d*):(\d*):(\d*).(\d*)Z?");
                        string sToken = token.Value<string>();
                        return regexDate.Match(sToken).Success ? eDBType.DATETIME : eDBType.CHARACTER;
                    }
                case JTokenType.Array:
                    {
                        // Only element [0] decides the type of the whole array. An empty array
                        // throws here, which is why callers skip empty arrays first.
                        return GetItemType((token as JArray)[0]);
                    }
                case JTokenType.Object:
                    {
                        // Callers rely on this exception: GenerateSDTLevel catches
                        // ApplicationException to turn an array of objects into a child level
                        // instead of a leaf item.
                        throw new ApplicationException();
                    }
            }
            // Null, undefined and other token types end up here and are reported as unsupported.
            return eDBType.UNKNOWN;
        }

        /// <summary>
        /// Display a warning message in the output window and sets the warnings flag
        /// </summary>
        /// <param name="message">Warning message</param>
        private void DisplayWarning(string message)
        {
            CommonServices.Output.AddWarningLine(message);
            m_warnings = true;
        }
    }
}
