using System;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Search;
using Jalnora.Common.Framework.Core;
using Jalnora.Common.Properties.Patterns;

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
using Jalnora.Common.Helpers.Patterns;
using Jalnora.Common.Helpers.Structure;
using System.Xml.Schema;
using Jalnora.Common.Helpers;
using Jalnora.Packages.Patterns;

namespace Jalnora.Patterns.WorkWithDevices
{
}
