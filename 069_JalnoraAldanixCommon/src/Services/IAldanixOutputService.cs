/*
 * Lets callers ask for fast output flushing through one flag.
 */
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixOutputService
    {
        void SetOutputPriority(bool fastFlush);
    }
}
