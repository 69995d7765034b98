using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Descriptors;

namespace CaldaTro.Resolvers
{
}
