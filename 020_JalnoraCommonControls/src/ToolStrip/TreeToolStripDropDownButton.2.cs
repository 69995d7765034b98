using System.Windows.Forms;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Controls.Resources;

namespace Jalnora.Common.Controls.ToolStrip
{
}
