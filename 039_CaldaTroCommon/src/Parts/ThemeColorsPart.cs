/*
 * Keeps a theme's palette of named colors in step with the model's ThemeColor objects and with
 * style properties that point at palette ids. After deserialization, each palette entry is matched
 * to a ThemeColor by id and then by name, and model colors not yet in the palette are appended.
 * Before saving, new entries get real ThemeColors and their temporary ids are swapped in the
 * styles, renamed entries update their ThemeColor, and deleted entries are removed from the model
 * and from every other theme of the same type. Style rewrites go through BulkSetColorProperty,
 * which edits the theme's ThemeStyles part.
 */
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Objects.Themes.Serialization;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common.Parts
{
    [System.Runtime.InteropServices.Guid("5D481862-64BC-4e88-8AF2-E21C276DAB77")]
    [KBObjectPartDescriptor("ThemeColors", "CaldaTro.Common.Resources.Images, ThemeColorsPart",
        Description = "Colors",
        SupportDefault = false)]

    public class ThemeColorsPart : KBObjectPart
    {
        /// <summary>
        /// Palette entries; only Initialize assigns a collection here.
        /// </summary>
        private ThemePaletteColorCollection m_colors;

        public ThemeColorsPart(Jalnora.Architecture.Common.Objects.KBObject kbObject)
            : this(typeof(ThemeColorsPart).GUID, kbObject)
        {
        }

        /// <summary>
        /// Counter for NextTemporaryId. It starts at -1 and only decreases, so one instance hands
        /// out -1, -2, -3 and so on.
        /// </summary>
        private int m_TemporaryId = -1;

        protected ThemeColorsPart(Guid partGuid, KBObject kbObject)
            : base(partGuid, kbObject)
        {
            // After construction, PaletteColors is never null and PartBeforeSave is subscribed
            // exactly once for this instance.
            Initialize();
        }

        private void Initialize()
        {
            PaletteColors = new ThemePaletteColorCollection();
            this.BeforeSave += PartBeforeSave;
        }

        [KmwCollection(CollectionName = "PaletteColors", CustomEnumeratorType = typeof(ThemePaletteColorsKmwCollection))]
        public ThemePaletteColorCollection PaletteColors
        {
            get { return m_colors; }
            private set { m_colors = value; }
        }

        protected internal override void BeforeSaveKBObject()
        {
            base.BeforeSaveKBObject();
            // Create and save the theme colors of the new palette colors.
            foreach (PaletteColor palColor in PaletteColors)
            {
                // A New entry has no ThemeColor yet. One is created under the entry's name and
                // saved so that it gets its model id.
                if (palColor.Mode == Mode.New)
                {
                    ThemeColor color;
                    color = ThemeColor.Create(KBObject.Model, palColor.Name);
                    color.Save();
                    // The old id has to be read before it is overwritten, because it is the value
                    // that style properties still reference.
                    int oldId = palColor.Id;
                    palColor.Id = color.Id;
                    // Marking the entry Unchanged keeps a later save from creating a second
                    // ThemeColor for it.
                    palColor.Mode = Jalnora.Common.Mode.Unchanged;
                    // Matching ignores alpha, and the replacement keeps each property's own alpha.
                    // A property that held the old id at alpha 128 ends up holding the new id at
                    // alpha 128.
                    BulkSetColorProperty(new ColorType2(oldId, 255), new ColorType2(palColor.Id, 255));
                }
            }
        }

        /// <summary>
        /// Runs on the part's BeforeSave event. Deleted entries are only collected during the first
        /// loop, because removing them from PaletteColors while it is being enumerated would change
        /// the collection mid-loop.
        /// </summary>
        private void PartBeforeSave(object sender, EntityEventArgs e)
        {
            List<PaletteColor> deletedColors = new List<PaletteColor>();
            foreach (PaletteColor palColor in PaletteColors)
            {
                if (palColor.Mode == Mode.Modified)
                {
                    ThemeColor color = ThemeColor.Get(KBObject.Model, palColor.Id);
                    // The ThemeColor is written only when the name really differs, so a Modified
                    // entry with the same name causes no save.
                    if (color != null && color.Name != palColor.Name)
                    {
                        color.Name = palColor.Name;
                        color.Dirty = true;
                        color.Save();
                    }
                }
                else if (palColor.Mode == Mode.Deleted)
                {
                    deletedColors.Add(palColor);
                }
            }

            if (deletedColors.Count > 0)
            {
                List<int> idToDelete = new List<int>();
                foreach (PaletteColor paletteColor in deletedColors)
                {
                    PaletteColors.Remove(paletteColor);
                    ThemeColor color = ThemeColor.Get(KBObject.Model, paletteColor.Id);
                    if (color != null)
                    {
                        color.Delete();
                        // Only ids whose ThemeColor existed and was deleted are passed on to the
                        // other themes.
                        idToDelete.Add(paletteColor.Id);
                    }
                }

                if (idToDelete.Count > 0)
                {
                    foreach (Theme theme in KBObject.Model.Objects.GetAll(KBObject.Type))
                    {
                        // The current theme is skipped because its entries were already removed
                        // above. Every other theme of this object type drops the ids and is saved.
                        if (theme != KBObject)
                        {
                            theme.ThemeColors.RemoveColors(idToDelete);
                            theme.Save();
                        }
                    }
                }
            }
        }

        public void RemoveColors(List<int> idToDelete)
        {
            // ToList takes a snapshot before anything is removed, so removal does not disturb the
            // enumeration. The part is marked Dirty even when no id matched.
            List<PaletteColor> removeColors = PaletteColors.Where(col => idToDelete.Contains(col.Id)).ToList();
            foreach (PaletteColor color in removeColors)
            {
                PaletteColors.Remove(color);
            }
            Dirty = true;
        }

        // Used to obtain a temporary palette color id:
        public int NextTemporaryId()
        {
            // This is a post-decrement: the first call returns -1 and leaves -2 for the next call.
            return m_TemporaryId--;
        }

        /// <summary>
        /// Entries marked Deleted are ignored, and a repeated name is reported only once. For the
        /// names A, A, A, the second A adds one error and the third is skipped, so the result is
        /// false with a single message. Names are compared with default string equality.
        /// </summary>
        public override bool ValidateData(OutputMessages output)
        {
            bool res = true;

            HashSet<string> currentNames = new HashSet<string>();
            HashSet<string> duplicatedNames = new HashSet<string>();
            foreach (PaletteColor palColor in PaletteColors)
            {
                if (palColor.Mode != Mode.Deleted)
                {
                    if (duplicatedNames.Contains(palColor.Name))
                        continue;
                    if (currentNames.Contains(palColor.Name))
                    {
                        duplicatedNames.Add(palColor.Name);
                        output.Add(new OutputError(Messages.FormatValidatePaletteColorDuplicatedName(palColor.Name)));
                        res = false;
                    }
                    else
                        currentNames.Add(palColor.Name);
                }
            }
            return res;
        }

        public override IEnumerable<EntityReference> GetPartReferences()
        {
            foreach (PaletteColor paletteColor in PaletteColors)
            {
                // Only colours that have a color (type not None) produce a reference to their ThemeColor.
                if (paletteColor.Color.Type != CaldaTro.Common.Objects.Themes.CustomTypes.ColorType2Enum.None)
                {
                    ThemeColor tc = ThemeColor.Get(this.Model, paletteColor.Id);
                    if (tc != null)
                    {
                        // A reference is emitted only when the model still has a ThemeColor with
                        // this entry's id.
                        yield return new EntityReference(Model, KBObject.Key, tc.Key, 20, ReferenceType.Outdated);
                    }
                }
            }
        }

        protected override byte[] SerializeData()
        {
            // The version id is set before the helper writes the bytes.
            TypeVersionId = 1;
            byte[] result;
            ThemeColorsPartHelper.ToByteArray(this, out result);
            return result;
        }

        protected override void DeserializeData(byte[] data)
        {
            ThemeColorsPartHelper.FromByteArray(this, data);
            // Runs after every load, so palette ids and names reflect the current model.
            SynchronizeColors();
        }

        /// <summary>
        /// When a ThemeColor exists for a non-zero id, the palette takes its name from the model.
        /// Otherwise the color is looked up by name; if that finds one, style references are moved
        /// to the model id. If neither lookup finds a ThemeColor, the entry is marked New so that
        /// BeforeSaveKBObject will create it.
        /// </summary>
        private void SynchronizeColors()
        {
            HashSet<int> idProcessed = new HashSet<int>();
            foreach (PaletteColor palColor in PaletteColors)
            {
                ThemeColor color = null;
                if (palColor.Id != 0)
                    color = ThemeColor.Get(this.Model, palColor.Id);
                if (color != null)
                    palColor.Name = color.Name;
                else
                {
                    color = ThemeColor.Get(this.Model, palColor.Name);
                    if (color != null)
                    {
                        // The ThemeStyles dirty flag is saved here and restored after the rewrite,
                        // so loading does not make the styles look edited.
                        bool isDirtyStyles = ((Theme)KBObject).ThemeStyles.Dirty;
                        BulkSetColorProperty(new ColorType2(palColor.Id, 255), new ColorType2(color.Id, 255));
                        ((Theme)KBObject).ThemeStyles.Dirty = isDirtyStyles;
                        palColor.Id = color.Id;
                    }
                    else
                    {
                        palColor.Mode = Mode.New;
                    }
                }
                // The id is recorded after any reassignment, so the loop below does not add a
                // duplicate entry for a color matched by name.
                idProcessed.Add(palColor.Id);
            }
            foreach (ThemeColor color in ThemeColor.GetAll(this.Model))
            {
                if (!idProcessed.Contains(color.Id))
                    PaletteColors.Add(new PaletteColor(color.Id, color.Name, new ColorType2()));
            }
            // Clearing Dirty at the end keeps the changes made during loading from counting as
            // edits.
            Dirty = false;
        }

        /// <summary>
        /// Every ColorType2 property of every style is compared with colorType, ignoring alpha. A
        /// null newColorType resets each match; otherwise each match is set to the new color with
        /// its own alpha. These changes use the silent setters. Afterwards, the last match is
        /// applied once more through the non-silent setter, and ThemeStyles is marked Dirty. The
        /// method returns true if any property matched.
        /// </summary>
        public bool BulkSetColorProperty(ColorType2 colorType, ColorType2 newColorType)
        {
            ThemeStyle foundStyle = null;
            string foundName = null;
            object newValue = null;
            ThemeStylesPart themeStylesPart = ((Theme)KBObject).ThemeStyles;
            foreach (ThemeStyle style in themeStylesPart.GetAllStyles())
            {
                foreach (PropertyManager.PropertySpecDescriptor descriptor in style.GetPropertiesDescriptors())
                {
                    if (descriptor.Value is ColorType2)
                    {
                        ColorType2 targetColorType = (ColorType2)descriptor.Value;
                        if (ColorType2.EqualsNoAlpha(colorType, targetColorType))
                        {
                            foundStyle = style;
                            foundName = descriptor.Name;
                            if (newColorType == null)
                            {
                                newValue = null;
                                style.SilentResetProperty(descriptor.Name);
                            }
                            else
                            {
                                newValue = new ColorType2(newColorType, targetColorType.Alpha);
                                style.SilentSetPropertyValue(descriptor.Name, newValue);
                            }
                        }
                    }
                }
            }

            if (foundStyle != null)
            {
                if (newValue == null)
                {
                    foundStyle.ResetProperty(foundName);
                }
                else
                {
                    foundStyle.SetPropertyValue(foundName, newValue);
                }
                themeStylesPart.Dirty = true;
                return true;
            }

            return false;
        }
    }
}
