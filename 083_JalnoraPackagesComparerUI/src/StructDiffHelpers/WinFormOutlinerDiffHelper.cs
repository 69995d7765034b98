/*
 * Builds the outline tree used to compare Windows form parts by walking the form's tag tree with a
 * navigator. Only control tags of the listed kinds become nodes, and the children of any other tag
 * are lifted into the nearest shown ancestor. Node names come from the form helper, and duplicate
 * names at the same level get a numeric suffix. Icons are looked up by a key that, for frames,
 * includes the form type, so the per-form-type images registered in LoadNormalizedIcons can be
 * found.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using CaldaTro.Common.Parts.WinForm;
using CaldaTro.UI.Resources;

namespace Jalnora.Packages.Comparer.UI.StructDiffHelpers
{
	internal class WinFormOutlinerDiffHelper : StructDiffHelper<WinFormPart>
	{
        private const string FORMDOCUMENT = "FORMDOCUMENT";

        private const string CTRL_FRAME = "CTRL_FRAME";
        private const string CTRL_BUTTON = "CTRL_BUTTON";
        private const string CTRL_TEXT = "CTRL_TEXT";
        private const string CTRL_EDIT = "CTRL_EDIT";
        private const string CTRL_GRID = "CTRL_GRID";
        private const string CTRL_RECT = "CTRL_RECT";
        private const string CTRL_TAB_PAGE = "CTRL_TAB_PAGE";
        private const string CTRL_IMAGE = "CTRL_IMAGE";
        private const string CTRL_LINE = "CTRL_LINE";
        private const string CTRL_TAB = "CTRL_TAB";

		public override StructNodes GetNodes(WinFormPart part)
		{
			StructNodes nodes = new StructNodes();

			IWinNavigator navigator = WinFormHelper.CreateNavigator(part);

			// A form with no current tag yields an empty collection.
			if (navigator.Current != null)
			{
				GetNodes(nodes, navigator, part);
			}

			return nodes;
		}

		/// <summary>
		/// Recursive walk over one sibling level. Each tag is handled, then the navigator descends
		/// to its first child and recurses with the collection those children belong to.
		/// MoveToParent then restores the position that MoveToNext continues from.
		/// </summary>
		private void GetNodes(StructNodes nodes, IWinNavigator nav, KBObjectPart part)
		{
			do
			{
				IWinTag tag = nav.Current;
                StructNodes nodesTemp;

				if (ShowInOutliner(tag))
				{
                    string tagName = GetTagName(tag, part);
					string id = tagName;

					int idCounter = 1;

					// Ids only need to be unique within the current level. A second "OK" becomes
					// "OK2" and a third "OK3", because the counter starts at 1 and is incremented
					// before use.
					while (nodes["WinTag:" + id] != null)
					{
						id = tagName + (++idCounter);
					}

					StructNode node = new StructNode("WinTag", id, tagName, GetTagImg(tag));
					PropertiesObject po = tag.Properties;
					
					if (po != null)
					{
						SetExtendedInfo(node, po);
					}

					nodes.AddNode(node);

                    nodesTemp = node.Nodes;
                }
                else
                {
                    // A hidden tag adds no node, so its children attach at this level instead.
                    nodesTemp = nodes;
                }

				if (nav.MoveToFirst())
				{
                    GetNodes(nodesTemp, nav, part);
					nav.MoveToParent();
				}
			}
			while (nav.MoveToNext());
		}

		private static bool ShowInOutliner(IWinTag tag)
		{ 
			if (tag.Type == WinTagType.Control)
			{
        // Names are compared in upper case, so node names of any casing match the constants.
        switch (tag.Node.Name.ToUpper())
        {
          case FORMDOCUMENT:
          case CTRL_FRAME:
          case CTRL_BUTTON:
          case CTRL_TEXT:
          case CTRL_EDIT:
          case CTRL_GRID:
          case CTRL_RECT:
          case CTRL_TAB_PAGE:
          case CTRL_IMAGE:
          case CTRL_LINE:
          case CTRL_TAB:
              return true;
          default:
              return false;
        }
			}

			return false;
		}

		private System.Drawing.Image GetTagImg(IWinTag tag)
		{
      string key = GetTagTypeKey(tag);
      
      return GetImage(key);
		}

    protected override void LoadNormalizedIcons()
    {
        AddNormalizedIcon(FORMDOCUMENT, CaldaTro.Common.Resources.Images.WinFormPart);

        AddNormalizedIcon(CTRL_BUTTON, Images.Button);

        // One frame image is registered per form type, under CTRL_FRAME followed by the enum name,
        // matching the keys that GetTagTypeKey builds.
        foreach (FormType value in Enum.GetValues(typeof(FormType)))
            AddNormalizedImage(CTRL_FRAME + value, FormClass.GetImage(value));            

        AddNormalizedIcon(CTRL_TEXT, Images.TextBlock);
        AddNormalizedIcon(CTRL_EDIT, Images.Edit);
        AddNormalizedIcon(CTRL_GRID, Images.Grid);
        AddNormalizedIcon(CTRL_RECT, Images.Rectangle);
        AddNormalizedIcon(CTRL_TAB_PAGE, Images.Tab);
        AddNormalizedIcon(CTRL_IMAGE, Images.Image);
        AddNormalizedIcon(CTRL_LINE, Images.Line);
        AddNormalizedIcon(CTRL_TAB, Images.Tab);

        base.LoadNormalizedIcons();
    }

    private static string GetTagTypeKey(IWinTag tag)
    {     
      if (tag.Type == WinTagType.Control && tag.Node.Name.Equals(CTRL_FRAME, StringComparison.InvariantCultureIgnoreCase))
      {
        try
        {
          // Enum.Parse throws ArgumentException when the regex finds no FormType property, which
          // leaves an empty group value, or when the value is not an enum name.
          return CTRL_FRAME + GetFormType(tag);
        }
        catch (ArgumentException)
        {
        }
      }

      // Other tags, and frames whose form type cannot be read, use the node name as it stands for the icon key.
      return tag.Node.Name;
    }

    private static FormType GetFormType(IWinTag tag)
    {
      // Reads the FormType value directly from the node's inner XML; \w+ accepts only letters,
      // digits and underscores.
      Regex regex = new Regex("<Property><Name>FormType</Name><Value>(?<id>\\w+)</Value></Property>");

      FormType formType = (FormType)Enum.Parse(typeof(FormType), regex.Match(tag.Node.InnerXml).Groups["id"].Value);

      return formType;
    }

    /// <summary>
    /// The form document itself is shown as "Win Form". Other controls use the helper's control
    /// name, or the raw node name when the helper returns null. Non-control tags keep their node
    /// name.
    /// </summary>
    private static string GetTagName(IWinTag tag, KBObjectPart part)
    {
      if (tag.Type == WinTagType.Control)
      {
        if (tag.Node.Name.Equals(FORMDOCUMENT, StringComparison.InvariantCultureIgnoreCase))
        {
          return "Win Form";
        }

        return WinFormHelper.GetControlName(tag, part) ?? tag.Node.Name;
      }

      return tag.Node.Name;
    }

    public override bool ShowLineByLineDiff
    {
        get { return true; }
    }
	}
}
