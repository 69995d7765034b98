/*
 * Holds one device skin's display settings: its id and name, icon and background images,
 * pixel-per-dip scale factors, and the positions, sizes, colors and images for the list panel,
 * action panel, sections control, sections and lines. DeviceSkinManager.LoadSkin fills every field
 * from one .skin XML file and looks skins up by Identifier.
 */
using System.Drawing;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class DeviceSkin
    {
        public string Name;
        public string Identifier;
        public Image Icon;
        public Image Background;

        /// <summary>
        /// Parsed with the invariant culture, so a period is the decimal separator in the skin file
        /// whatever the machine's locale.
        /// </summary>
        public decimal PixelPerDipX;
        public decimal PixelPerDipY;

        public Point EntityName_Location;
        public Point FiltersLabel_Location;
        public Point OrdersLabel_Location;

        public Color ListPanel_BackColor;
        public Point ListPanel_Location;
        public Size ListPanel_Size;
        public Color ListPanel_ForeColor;
        public Color ListPanel_LinkColor;
        public Image ListPanel_Split;
        public Image ListPanel_RightImage;

        public Color ActionPanel_BackColor;
        public Point ActionPanel_Location;
        public int ActionPanel_Width;

        public Color SectionsControl_BackColor;
        public Point SectionsControl_Location;
        public Size SectionsControl_Size;

        public Size Section_Size;
        public bool SectionPictureBox1_Visible;
        public Point SectionPanelAttributes_Location;
        public Size SectionPanelAttributes_Size;

        public Image LineBackground;
        public Image LineSelectedBackground;
        public Point LineLeftItem_Location;
        public Color LineLeftItem_ForeColor;
        public Color LineLeftItem_SelectedForeColor;
        public Point LineRightAtt_Location;
        /// <summary>
        /// False when the skin file leaves the relative attribute out or empty.
        /// </summary>
        public bool LineRightAtt_Relative;
        public Color LineRightAtt_ForeColor;
        public Color LineRightAtt_SelectedForeColor;
    }
}
