using System;

using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Properties.Patterns;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Classes;
using Jalnora.Common.Framework.IO;
using Jalnora.Common.Framework.UI.Selectors;
using Jalnora.Common.Framework.Tools;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Classes.Names;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Objects;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects.WebForms;
using Jalnora.Common.Helpers.Structure;

using Bool = System.Boolean;
using BoolN = System.Nullable<System.Boolean>;
using Byte = System.Byte;
using DateTimeN = System.Nullable<System.DateTime>;
using Decimal = System.Decimal;
using DecimalN = System.Nullable<System.Decimal>;
using Double = System.Double;
using DoubleN = System.Nullable<System.Double>;
using Guid = System.Guid;
using GuidN = System.Nullable<System.Guid>;
using Int16 = System.Int16;
using Int16N = System.Nullable<System.Int16>;
using Int32 = System.Int32;
using Int32N = System.Nullable<System.Int32>;
using Single = System.Single;
using SingleN = System.Nullable<System.Single>;
using Version = System.Version;
using VersionN = System.Version;

namespace Jalnora.Patterns.WorkWithDevices
{
}
