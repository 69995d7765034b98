namespace Jalnora.FrameworkDE
{
    using Jalnora.Common.Framework.Commands;
    using Jalnora.Architecture.Common.Packages;
    using Jalnora.Architecture.UI.Framework.Controls;
    using Jalnora.Packages.Definition;
    using Jalnora.Common.Collections;
    using Infragistics.Win.UltraWinToolbars;
    using Jalnora.Common;
    using Jalnora.Common.Properties;
    using Jalnora.Architecture.UI.Framework;
    using Jalnora.Architecture.UI.Framework.Services;
}
