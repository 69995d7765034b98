using System.Windows.Forms;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

using Jalnora.Common.Controls.Editors.Repositories;
using Jalnora.Common.Controls.Editors.Columns;
using Jalnora.Common.Controls.Editors.Utils;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Controls.Commands;
using Jalnora.Common.Helpers;
using Resources = Jalnora.Common.Controls.Resources.Editors;

namespace Jalnora.Common.Controls.Editors
{
}
