using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Classes.Names;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers;

namespace Jalnora.Patterns.WorkWithDevices
{
}
