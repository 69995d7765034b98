/*
 * Supplies Windows Forms toolbar and menu renderer colours taken from the Infragistics Office 2007
 * colour table, so standard ToolStrip and MenuStrip controls can be painted to match
 * Infragistics-styled controls. CustomToolColors overrides ProfessionalColorTable properties, and
 * each getter reads Office2007ColorTable.Colors at the moment it is called rather than keeping its
 * own copy. Several gradients give every stop the same colour, which produces a flat fill instead
 * of a visible gradient. CustomToolColorsLight derives from it and overrides only the three
 * toolbar gradient stops.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;

namespace Jalnora.Common.Controls.Style
{
    public class CustomToolColors: ProfessionalColorTable
    {
        /// <summary>
        /// Begin, middle and end all return ToolbarCornerShadowLight, so the toolbar background is
        /// drawn as one solid colour.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }

        /// <summary>
        /// The menu bar is the one strip given a real two-stop gradient, running from the light to
        /// the dark main menu bar colour.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.MainMenuBarGradientLight;
            }
        }
                
        public override Color MenuStripGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.MainMenuBarGradientDark;
            }
        }
        
        /// <summary>
        /// All three overflow button stops share ToolbarGradientDark, giving that button a flat
        /// dark fill.
        /// </summary>
        public override Color OverflowButtonGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarGradientDark;
            }
        }

        public override Color OverflowButtonGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarGradientDark;
            }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarGradientDark;
            }
        }

        /// <summary>
        /// Only the begin stop is light; middle and end share the dark icon-area colour.
        /// </summary>
        public override Color ImageMarginGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.MenuIconAreaGradientLight;
            }
        }

        public override Color ImageMarginGradientMiddle
        {
            get
            {
                return Office2007ColorTable.Colors.MenuIconAreaGradientDark;
            }
        }

        public override Color ImageMarginGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.MenuIconAreaGradientDark;
            }
        }

        /// <summary>
        /// The pressed item keeps the light colour for begin and middle and switches to the dark
        /// colour only at the end stop.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.PressedGradientLight;
            }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get
            {
                return Office2007ColorTable.Colors.PressedGradientLight;
            }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.PressedGradientDark;
            }
        }

        /// <summary>
        /// Hovered menu items borrow the popup menu scroll item hot-tracked colours, written here
        /// with the full namespace.
        /// </summary>
        public override Color MenuItemSelectedGradientBegin
        {
            get
            {
                return Infragistics.Win.Office2007ColorTable.Colors.PopupMenuScrollItemHotTrackedGradientLight;
            }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get
            {
                return Infragistics.Win.Office2007ColorTable.Colors.PopupMenuScrollItemHotTrackedGradientDark;
            }
        }

        /// <summary>
        /// MenuBorder, MenuItemBorder and ToolStripBorder all return PopupMenuBorder, so every
        /// border drawn through this table has one colour.
        /// </summary>
        public override Color MenuBorder
        {
            get
            {
                return Office2007ColorTable.Colors.PopupMenuBorder;
            }
        }

        public override Color MenuItemBorder
        {
             get
             {
                 return Office2007ColorTable.Colors.PopupMenuBorder;
             }
        }

        public override Color ToolStripBorder
        {
            get
            {
                return Office2007ColorTable.Colors.PopupMenuBorder;
            }
        }

        /// <summary>
        /// The separator colours map one to one onto the Infragistics separator entries.
        /// </summary>
        public override Color SeparatorDark
        {
            get
            {
                return Office2007ColorTable.Colors.SeparatorDark;
            }
        }

        public override Color SeparatorLight
        {
            get
            {
                return Office2007ColorTable.Colors.SeparatorLight;
            }
        }
        
    }

    /// <summary>
    /// Overrides the toolbar gradient stops again with ToolbarCornerShadowLight, the same colour
    /// the base class returns, and inherits every other colour unchanged.
    /// </summary>
    public class CustomToolColorsLight : CustomToolColors
    {
        public override Color ToolStripGradientBegin
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                return Office2007ColorTable.Colors.ToolbarCornerShadowLight;
            }
        }
    }
}
