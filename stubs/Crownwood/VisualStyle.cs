// Stand-in for Crownwood.Magic.Common: the visual styles of the controls.
namespace Crownwood.Magic.Common
{
    public enum VisualStyle
    {
        IDE,
        Plain
    }
}
