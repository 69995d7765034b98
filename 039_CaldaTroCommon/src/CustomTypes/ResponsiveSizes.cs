/*
 * ResponsiveSizes keeps a list of per-scale value sets, one for each of ExtraSmall, Small, Medium
 * and Large. It maps those scales to indexes, display strings and pixel-width ranges.
 * PropagateDefaults fills in and orders the four entries, then chains defaults from smaller to
 * larger scales; RemoveDefaults strips default content again. Row and cell edits go to every entry
 * so all scales stay aligned with the same table layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.CustomTypes
{
    /// <summary>
    /// Different sizing in Responsive Layout.
    /// </summary>
    [TypeConverter(typeof(ResponsiveSizesConverter))]
    public class ResponsiveSizes
    {
        /// <summary>
        /// Bounds of the index range used by ScaleToIndex and ScaleFromIndex.
        /// </summary>
        public const int MinScaleIndex = 0;
        public const int MaxScaleIndex = 3;
        private List<ResponsiveScaleValues> m_Values = new List<ResponsiveScaleValues>();

        public List<ResponsiveScaleValues> Values
        {
            get { return m_Values; }
        }

        /// <summary>
        /// Converts a percentage to twelfths, rounds, then clamps to min..12. For example, 50 gives
        /// 6, 30 gives 3.6 rounded to 4, 150 gives 12, and 0 with min 1 gives 1. The multiply runs
        /// in double, so large percentages do not wrap.
        /// </summary>
        public static uint GetTwelves(uint percentage, uint min)
        {
            uint tvs = (uint)Math.Round((percentage * 12.0) / 100);
            return Math.Max(min, Math.Min(12, tvs));
        }

        /// <summary>
        /// Adds an entry for any missing scale, sorts by index, then passes each entry the last
        /// non-ExtraSmall entry before it. ExtraSmall and Small both get null, Medium gets Small,
        /// and Large gets Medium.
        /// </summary>
        public void PropagateDefaults(int[] cells)
        {
            for (int i = 0; i < 4; i++)
            {
                ResponsiveScale scale = ResponsiveSizes.ScaleFromIndex(i);
                ResponsiveScaleValues val = m_Values.FirstOrDefault(p => p.Scale == scale);
                if (val == null)
                    m_Values.Add(new ResponsiveScaleValues { Scale = scale });
            }

            // The chaining below depends on this ascending order, and entries added above land at
            // the end of the list.
            m_Values.Sort((x, y) => ResponsiveSizes.ScaleToIndex(x.Scale) - ResponsiveSizes.ScaleToIndex(y.Scale));

            ResponsiveScaleValues prev = null;
            foreach (ResponsiveScaleValues curr in m_Values)
            {
                curr.ProgateDefaults(prev, cells);
                if (curr.Scale != ResponsiveScale.ExtraSmall)
                    prev = curr;
            }
        }

        /// <summary>
        /// Walks backward so RemoveAt does not shift entries not yet visited. Entries that are
        /// wholly default are dropped, and the rest trim their own defaults.
        /// </summary>
        public void RemoveDefaults()
        {
            for (int i = m_Values.Count - 1; i >= 0; i--)
            {
                if (m_Values[i].IsDefault)
                {
                    m_Values.RemoveAt(i);
                }
                else
                {
                    m_Values[i].RemoveDefaults();
                }
            }
        }

        /// <summary>
        /// Any other value maps to 0, the same index as ExtraSmall.
        /// </summary>
        public static int ScaleToIndex(ResponsiveScale scale)
        {
            switch (scale)
            {
                case ResponsiveScale.ExtraSmall:
                    return 0;
                case ResponsiveScale.Small:
                    return 1;
                case ResponsiveScale.Medium:
                    return 2;
                case ResponsiveScale.Large:
                    return 3;
            }
            return 0;
        }

        public static ResponsiveScale ScaleFromIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return ResponsiveScale.ExtraSmall;
                case 1:
                    return ResponsiveScale.Small;
                case 2:
                    return ResponsiveScale.Medium;
                case 3:
                    return ResponsiveScale.Large;
            }
            return ResponsiveScale.ExtraSmall;
        }

        /// <summary>
        /// Unknown scales give an empty string; the four known ones give resource text.
        /// </summary>
        public static string ScaleToString(ResponsiveScale scale)
        {
            switch (scale)
            {
                case ResponsiveScale.ExtraSmall:
                    return Resources.Messages.ResponsiveSize_ExtraSmall;
                case ResponsiveScale.Small:
                    return Resources.Messages.ResponsiveSize_Small;
                case ResponsiveScale.Medium:
                    return Resources.Messages.ResponsiveSize_Medium;
                case ResponsiveScale.Large:
                    return Resources.Messages.ResponsiveSize_Large;
            }
            return string.Empty;
        }


        /// <summary>
        /// Upper bounds are exclusive: 767 px is ExtraSmall, 768 is Small, 992 is Medium and 1200
        /// is Large. Negative widths fall to ExtraSmall.
        /// </summary>
        public static ResponsiveScale ScaleFromWidth(int widthInPx)
        {
            if (widthInPx < 768)
                return ResponsiveScale.ExtraSmall;
            if (widthInPx < 992)
                return ResponsiveScale.Small;
            if (widthInPx < 1200)
                return ResponsiveScale.Medium;
            return ResponsiveScale.Large;
        }

        public void InsertRow(int index)
        {
            foreach (ResponsiveScaleValues val in Values)
            {
                val.InsertRow(index);
            }
        }

        public void DeleteRow(int index)
        {
            foreach (ResponsiveScaleValues val in Values)
            {
                val.DeleteRow(index);
            }
        }

        public void InsertCell(TableLayoutPanelCellPosition pos)
        {
            foreach (ResponsiveScaleValues val in Values)
            {
                val.InsertCell(pos);
            }
        }

        public void DeleteCell(TableLayoutPanelCellPosition pos)
        {
            foreach (ResponsiveScaleValues val in Values)
            {
                val.DeleteCell(pos);
            }
        }

        /// <summary>
        /// Builds a new list from the Clone result of each entry.
        /// </summary>
        public ResponsiveSizes Clone()
        {
            ResponsiveSizes responsiveSizes = new ResponsiveSizes();
            foreach (ResponsiveScaleValues v in m_Values)
            {
                responsiveSizes.Values.Add(v.Clone());
            }

            return responsiveSizes;
        }

        /// <summary>
        /// Reference equality returns early. Otherwise the lists must match entry by entry, in
        /// order, using ResponsiveScaleValues.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
                return true;

            ResponsiveSizes that = obj as ResponsiveSizes;
            if (that == null)
                return false;

            return m_Values.SequenceEqual(that.Values);
        }

        /// <summary>
        /// XOR of entry hashes starting from 0, so an empty list hashes to 0 and the result does
        /// not depend on entry order.
        /// </summary>
        public override int GetHashCode()
        {
            return m_Values.Aggregate<ResponsiveScaleValues, int>(0,
                (int hash, ResponsiveScaleValues val) =>
                    hash ^ val.GetHashCode()
                );
        }

        /// <summary>
        /// The text form comes from ResponsiveSizesConverter.ConvertTo, so it matches what the
        /// converter writes.
        /// </summary>
        public override string ToString()
        {
            return ResponsiveSizesConverter.ConvertTo(this);
        }
    }
}
