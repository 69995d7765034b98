/*
 * Decides how the attributes of a transaction level are laid out in a default form: which get a
 * prompt or a forced edit, which are replaced by a description attribute, which are dropped, how
 * wide labels must be and which responsive rows are built. CalculateExcluded runs the private
 * CalculateRelations, which asks GetAttributeValuesDesciptions for each attribute's values and
 * description attributes, and then trims the result for primary keys. CalculateResponsiveSizes
 * builds on CalculateExcluded and CanIncludeAttributeInDefaultForm. GetMaxLabels walks the level
 * with the same kind of substitution table to size labels, and the class keeps no state beyond its
 * constants.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;
using System.Drawing;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;
#endregion

namespace CaldaTro.Common.Parts
{
    public static class DefaultFormHelper
    {
	/// <summary>
	/// Cell widths and offsets are percentages of the 100-column responsive table, so width 100
	/// with offset 0 spans the whole row.
	/// </summary>
	private  const uint ATTRIBUTE_CELL_WIDTH = 100;
	private const uint ATTRIBUTE_CELL_OFFSET = 0;

	/// <summary>
	/// Non-attribute rows are indented: offset 25 plus width 75 adds up to the full 100 columns.
	/// </summary>
	private const uint NON_ATTRIBUTE_CELL_WITDH = 75;
	private const uint NON_ATTRIBUTE_CELL_OFFSET = 25;
        #region Public methods

        /// <summary>
        /// Returns wether the atribute has a Prompt
        /// </summary>
        public static bool HasPrompt(TransactionAttribute trnAttribute)
        {
            // Only foreign keys get a prompt; ForceInputType, ForceEdit and CalculateExcluded use
            // this test to tell foreign keys apart.
            return trnAttribute.IsForeignKey;
        }

        /// <summary>
        /// Returns wether the attribute will generate an Edit, regardless of property settings
        /// </summary>
        public static bool ForceInputType(TransactionAttribute trnAttribute)
        {
            // True only for an attribute that is not a foreign key, whose ControlType is an edit
            // and whose InputType property equals 1; every other case falls through to false.
            if (!HasPrompt(trnAttribute))
            {
                Attribute att = trnAttribute.Attribute;
                RuntimeControlType controlType = att.GetPropertyValue<RuntimeControlType>("ControlType");
                if (controlType == RuntimeControlType.CTRL_EDIT)
                {
                    return att.GetPropertyValue<int>("InputType").Equals(1);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns wether the attribute will generate an Edit, regardless of property settings
        /// </summary>
        public static bool ForceEdit(TransactionAttribute trnAttribute)
        {
            // Foreign keys never qualify; otherwise only non-secondary attributes whose
            // ControlType is a dynamic combo or a dynamic list box return true.
            if (HasPrompt(trnAttribute))
            {
                return false;
            }
            if (trnAttribute.Attribute.Class != AttributeClass.SECONDARY)
            {
                Attribute att = trnAttribute.Attribute;
                RuntimeControlType controlType = att.GetPropertyValue<RuntimeControlType>("ControlType");
                return (controlType == RuntimeControlType.CTRL_DYNCOMBO || controlType == RuntimeControlType.CTRL_DYNLISTBX);
            }
            return false;
        }

        /// <summary>
        /// Calculates relations between attributes in the level.
        /// The key is the attribute in the format, and the value is the attribute which will be 
        /// used to generate the control.
        /// Note tat th key may appear several times, if it has one control for selection, and onr control for description.
        /// </summary>
        public static IDictionary<TransactionAttribute, Attribute> CalculateRelations(TransactionLevel level)
        {
            IDictionary<TransactionAttribute, Attribute> substitutions;
	    MultiDictionary<TransactionAttribute, Attribute> excludedAtts;
	    // The excluded-attribute map is computed but discarded here; callers that need it use
	    // CalculateExcluded.
	    CalculateRelations(level, out substitutions, out excludedAtts);
            return substitutions;
        }

        /// <summary>
        /// Calculates the attributes which should be excluded from the format (because they wil have their info in a combo)
	/// and the combo - attribute relation.
        /// </summary>
        public static IList<int> CalculateExcluded(TransactionLevel level, out IDictionary<TransactionAttribute, Attribute> substitutions)
        {
	    MultiDictionary<TransactionAttribute, Attribute> excludedAtts;
	    CalculateRelations(level, out substitutions, out excludedAtts);

	    // Primary key attributes that are not foreign keys lose their substitution, so they keep
	    // their own control instead of being replaced by a description attribute.
	    foreach (TransactionAttribute key in level.PrimaryKey)
	    {
		if (!HasPrompt(key))
		{
		    substitutions.Remove(key);
		}
	    }

	    List<int> excluded = new List<int>();
	    // Enumerates one pair per excluded value. Only entries whose key attribute has a prompt
	    // contribute, and each attribute id is added once even if several keys exclude it. For
	    // example, two foreign keys that both exclude attribute 7 yield a single 7.
	    foreach (KeyValuePair<TransactionAttribute, Attribute> pair in excludedAtts)
	    {
		if (HasPrompt(pair.Key))
		{
		    if (!excluded.Contains(pair.Value.Id))
		    {
			excluded.Add(pair.Value.Id);
		    }
		}
	    }
	    return excluded;
        }

	/// <summary>
	/// For every attribute whose description attribute differs from itself, records the attribute
	/// to show instead in substitutions and the attributes to leave out in excludedAtts. When the
	/// values attribute is a supertype of the current one, the group scan below may replace the
	/// description attribute with the first matching group member.
	/// </summary>
	private static void CalculateRelations(TransactionLevel level, out IDictionary<TransactionAttribute, Attribute> substitutions, out MultiDictionary<TransactionAttribute, Attribute> excludedAtts)
	{
	    substitutions = new Dictionary<TransactionAttribute, Attribute>();
	    excludedAtts = new MultiDictionary<TransactionAttribute, Attribute>();

            foreach (TransactionAttribute att in level.Attributes)
            {
                Attribute currentAtt = att.Attribute;
		Attribute valuesAtt;
		Attribute descriptionAtt;
		// Both outputs equal currentAtt unless the control type leads to reading the description
		// and values properties, so attributes with ordinary controls fail the test below and
		// record nothing.
		GetAttributeValuesDesciptions(currentAtt, out valuesAtt, out descriptionAtt);

		if (descriptionAtt != currentAtt)
		{
		    // Without a distinct supertype for the values, the description attribute itself is the
		    // one excluded.
		    if (valuesAtt == currentAtt || !currentAtt.IsSubtypeOf(valuesAtt))
		    {
			excludedAtts[att].Add(descriptionAtt);
		    }
		    else
		    {
			//If ,in addition to have another attribute as description, "values" is a supertype of 
			//current attribute, then perform the optimization.
			//Take attributes which ar subtype of the description attribute, which are in a group with 
			//base type(s) the attribute.And added to substitutions table
			//For example
			//In the txt Customer Emergency Sheet, with Attribute: Customer id ##
			//Show no 'Customer id ##' attribute, instead show 'Last name', 'Department'  and 'Division'
			//because 'Last name','Department' and 'Division', are Customer file attributes,
			//and for that reason they are in the group 'Employee File' with base attribute 'Customer Id' attribute.
			Attribute firstSubtype = null;
			// Members are collected across every group containing the current attribute;
			// ContainsValue keeps the same subtype from being added twice for one key, and the
			// first one added becomes the substitute.
			foreach (Group group in Group.GetWithAttribute(currentAtt))
			{
			    foreach (GroupMember member in group.GroupStructure.Members)
			    {
				if (member.Subtype.IsSubtypeOf(descriptionAtt))
				{
				    if(!excludedAtts.ContainsValue(att, member.Subtype))
				    {
					excludedAtts.Add(att, member.Subtype);
					if(firstSubtype==null)
					    firstSubtype = member.Subtype;
				    }
				}
			    }
			}
			if (firstSubtype != null)
			    descriptionAtt = firstSubtype;
		    }
		    // Dictionary.Add throws if the same TransactionAttribute appears twice in
		    // level.Attributes.
		    substitutions.Add(att, descriptionAtt);
		}
            }//foreach
	    
	}

        /// <summary>
        /// Both outputs start as att. Only dynamic combos, dynamic list boxes and edits with
        /// InputType 1 go on to read ControlItemDescription and ControlItemValues, and each output
        /// is replaced only when its property references an attribute.
        /// </summary>
        private static void GetAttributeValuesDesciptions(Attribute att, out Attribute valuesAttribute, out Attribute descriptionAttribute)
	{
	    valuesAttribute = att;
	    descriptionAttribute = att;

	    RuntimeControlType controlType = att.GetPropertyValue<RuntimeControlType>("ControlType");
	    switch (controlType)
	    {
		case RuntimeControlType.CTRL_DYNCOMBO:
		case RuntimeControlType.CTRL_DYNLISTBX:
		    break;
		case RuntimeControlType.CTRL_EDIT:
		    // Edits with any other InputType keep att for both outputs.
		    if (!att.GetPropertyValue("InputType").Equals(1))
		    {
			return;
		    }
		    break;
		default:
		    return;
	    }

	    AttributeVariableReference attDesc = att.GetPropertyValue<AttributeVariableReference>("ControlItemDescription");
	    if (attDesc != null && attDesc.IsAttribute)
	    {
		descriptionAttribute = attDesc.TypedObject as Attribute;
	    }

	    AttributeVariableReference attValues = att.GetPropertyValue<AttributeVariableReference>("ControlItemValues");
	    if (attValues != null && attValues.IsAttribute)
	    {
		valuesAttribute = attValues.TypedObject as Attribute;
	    }
	}


        /// <summary>
        /// Resolves the property bag to the TransactionAttribute of the current structure part,
        /// trying AttID first and ColAttId as fallback. Returns null when there is no structure
        /// part, neither property is set, or the reference does not resolve to an Attribute.
        /// </summary>
        public static TransactionAttribute GetTransactionAttribute(IPropertyBag properties)
        {
            StructurePart structurePart = ContextWebProp.GetStructurePart(new TypeDescriptorContext(null, properties));
            if (structurePart != null)
            {
                AttributeVariableReference attRef = properties.GetPropertyValue<AttributeVariableReference>("AttID");
                if (attRef == null)
                    attRef = properties.GetPropertyValue<AttributeVariableReference>("ColAttId");
                if (attRef != null)
                {
                    Attribute att = attRef.TypedObject as Attribute;
                    if (att != null)
                    {
                        return structurePart.GetAttribute(att);
                    }
                }
            }
            return null;
        }

        public static bool IsHiddenAttribute(TransactionAttribute att)
        {
            // Hidden when there is no underlying Attribute or the IncludeInForms property is
            // false.
            return (att.Attribute == null || !att.Properties.GetPropertyValue<bool>("IncludeInForms"));
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Compares the referenced attribute by Name, not by identity; a null att gives false.
        /// </summary>
        private static bool UsesAttributeAs(Attribute att, string prop, Attribute refAtt)
        {
            if (att == null)
            {
                return false;
            }
            AttributeVariableReference varRef = att.GetPropertyValue<AttributeVariableReference>(prop);
            return (varRef != null && varRef.IsAttribute && varRef.Name == refAtt.Name);

        }

        /// <summary>
        /// Starts from the helper's current Y and returns the widest measured label, or 0 when no
        /// attribute fits.
        /// </summary>
        public static int GetMaxLabels(TransactionLevel level, TemplateHelper helper, IDictionary<TransactionAttribute, Attribute> descAttNames)
        {
            int y = helper.CurrentPoint.Y;
            int result = 0;
            CalcMaxLabels(level, helper, descAttNames, ref y, ref result);
            return result;
        }

        /// <summary>
        /// y and maxLabels are shared by reference across the recursion, so nested levels push
        /// later items down. Only attributes whose control still fits above
        /// MaximumControlAttributeBottom advance y and are measured, and a skipped one leaves y
        /// unchanged. Example: y 0, limit 100, height 20, bottom inset 5: four attributes start at
        /// 0, 25, 50 and 75, leaving y at 100, and a fifth is skipped because 100+20 exceeds 100.
        /// </summary>
        private static void CalcMaxLabels(TransactionLevel level, TemplateHelper helper, IDictionary<TransactionAttribute, Attribute> descAttNames, ref int y, ref int maxLabels)
        {
            foreach (IStructureItem item in level.Items)
            {
                if (item is TransactionAttribute)
                {
                    TransactionAttribute trnAtt = item as TransactionAttribute;
                    Size size = helper.UISettings.GetControlSize(trnAtt.Attribute);

                    // Quizás el template tenga un límite para los atributos.
                    if (y + size.Height <= helper.UISettings.MaximumControlAttributeBottom)
                    {
                        y += size.Height + helper.UISettings.FieldInsets.Bottom;
                        if (maxLabels >= 0)
                        {
                            Attribute att;
                            // A substituted description attribute supplies the title when there is
                            // one, so the label matches the control that is actually generated.
                            if (!descAttNames.TryGetValue(trnAtt, out att))
                            {
                                att = trnAtt.Attribute;
                            }

                            string title = att.Title;
                            if (trnAtt.Parent != null && trnAtt.Parent.AssociatedTable != null && trnAtt.IsLocal)
                            {
                                // Local attributes of a level with an associated table use the
                                // contextual title instead.
                                title = att.ContextualTitleProperty;
                            }
                            // The appended W adds one extra character's width to the measurement.
                            maxLabels = Math.Max(maxLabels, helper.UISettings.GetLabelSize(title + "W").Width);
                        }
                    }
                }
                else if (item is TransactionLevel)
                {
                    TransactionLevel childLevel = item as TransactionLevel;
                    bool hasSublevel = (childLevel.Levels.Count > 0);

                    if (hasSublevel)
                    {
                        // Levels with sublevels recurse with -1, which fails the maxLabels >= 0
                        // test, so their attributes advance y but never count toward the result.
                        int tempResult = -1;
                        CalcMaxLabels(childLevel, helper, descAttNames, ref y, ref tempResult);
                    }
                    else if (y + helper.UISettings.GridInsets.Top + helper.UISettings.GridHeight <= helper.UISettings.MaximumControlAttributeBottom)
                    {
                        // A level without sublevels is treated as a grid and takes space only if
                        // the whole grid fits below the limit.
                        y += helper.UISettings.GridInsets.Top + helper.UISettings.GridHeight + helper.UISettings.GridInsets.Bottom;
                    }
                }
            }
        }

        public static bool CanIncludeAttributeInDefaultForm(IList<int> itemsToExclude, TransactionAttribute trnAttribute)
        {
            if (IsHiddenAttribute(trnAttribute)) return false;

            // Keys are included even when their id is in the excluded list; hidden attributes
            // never are.
            if ((trnAttribute.IsKey) || !itemsToExclude.Contains(trnAttribute.Attribute.Id))
            {
                return true;
            }

            return false;
        }

	/// <summary>
	/// Creates a cell with the given width, offset and default flags and appends it to the row.
	/// </summary>
	private static ResponsiveCellValues AddCell(ResponsiveRowsValues row, uint widthPercentage, bool widthIsDefault, uint offsetPercentage, bool offsetIsDefault)
	{
	    ResponsiveCellValues cell = new ResponsiveCellValues();

	    cell.WidthPercentage = widthPercentage;
	    cell.WidthIsDefault = widthIsDefault;
	    cell.OffsetPercentage = offsetPercentage;
	    cell.OffsetIsDefault = offsetIsDefault;

	    row.Cells.Add(cell);
	    return cell;
	}

	private static ResponsiveCellValues AddSingleCellResponsiveRow(ResponsiveScaleValues scale, uint widthPercentage, uint offsetPercentage)
	{
	    // Passes false for both default flags.
	    return AddSingleCellResponsiveRow(scale, widthPercentage, false, offsetPercentage, false);
	}

	/// <summary>
	/// Wraps a single cell in a new row and appends the row to the scale, returning the cell.
	/// </summary>
	private static ResponsiveCellValues AddSingleCellResponsiveRow(ResponsiveScaleValues scale, uint widthPercentage, bool widthIsDefault, uint offsetPercentage, bool offsetIsDefault)
	{
	    ResponsiveRowsValues row = new ResponsiveRowsValues();
	    ResponsiveCellValues cell = AddCell(row, widthPercentage, widthIsDefault, offsetPercentage, offsetIsDefault);

	    scale.Rows.Add(row);
	    return cell;
	}

 	/// <summary>
 	/// Builds one Small scale: a full-width top row, optional toolbar and error viewer rows, one
 	/// full-width row per attribute allowed in the form, two indented rows per other item such as a
 	/// child level, and an optional buttons row. Example: three includable attributes, one child
 	/// level, toolbar and buttons but no error viewer give 1+1+3+2+1 = 8 rows.
 	/// </summary>
 	public static ResponsiveSizes CalculateResponsiveSizes(TransactionLevel level, bool considerToolbar, bool considerErrorViewer, bool considerButtons)
	{
	    IDictionary<TransactionAttribute, Attribute> substitutions;
	    IList<int> itemsToExclude = DefaultFormHelper.CalculateExcluded(level, out substitutions);

	    //The responsive table has 100 columns, so each cell with 100 width, will be 1%.
	    ResponsiveSizes sizes = new ResponsiveSizes();

	    ResponsiveScaleValues scale = new ResponsiveScaleValues();
	    scale.Scale = ResponsiveScale.Small;
	    sizes.Values.Add(scale);
	      
	    //Top row
	    ResponsiveRowsValues topRow = new ResponsiveRowsValues();
	    scale.Rows.Add(topRow);
	    // The top cell has its width fixed at 100 but keeps a default offset.
	    AddCell(topRow, ATTRIBUTE_CELL_WIDTH, false, 0, true);

	    if(considerToolbar)
	    {
		AddSingleCellResponsiveRow(scale, NON_ATTRIBUTE_CELL_WITDH, NON_ATTRIBUTE_CELL_OFFSET);
	    }

	    if(considerErrorViewer)
	    {
		AddSingleCellResponsiveRow(scale, NON_ATTRIBUTE_CELL_WITDH, NON_ATTRIBUTE_CELL_OFFSET);
	    }
	    
	    // Only the level's direct items are walked; nested levels are not expanded here.
	    foreach (IStructureItem item in level.Items)
	    {
		if (item is TransactionAttribute)
		{
		    TransactionAttribute trnAttribute  = item as TransactionAttribute;
		    bool include = CanIncludeAttributeInDefaultForm(itemsToExclude, trnAttribute);

		    if(include)
		    {
			AddSingleCellResponsiveRow(scale, ATTRIBUTE_CELL_WIDTH, false, 0, true); 
		    }
		}
		else
		{
		    AddSingleCellResponsiveRow(scale, NON_ATTRIBUTE_CELL_WITDH, NON_ATTRIBUTE_CELL_OFFSET);
		    AddSingleCellResponsiveRow(scale, NON_ATTRIBUTE_CELL_WITDH, NON_ATTRIBUTE_CELL_OFFSET);
		}
	    }

	    if(considerButtons)
	    {
		AddSingleCellResponsiveRow(scale, NON_ATTRIBUTE_CELL_WITDH, NON_ATTRIBUTE_CELL_OFFSET);
	    }

	    return sizes;
	}
        #endregion
    }
}
