using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Paint;
using Jalnora.Common.Controls.Editors.Columns;
using Jalnora.Common.Texts.Localizer;

namespace Jalnora.Common.Controls.Editors.Elements
{
}
