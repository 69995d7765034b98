using System.Resources;

using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Enums;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
}
