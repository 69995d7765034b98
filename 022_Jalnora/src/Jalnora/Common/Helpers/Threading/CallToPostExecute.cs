/*
 * Bit flags choosing when the post-execute callback runs; Always combines both bits into 0x0003.
 */
using System;

namespace Jalnora.Common.Helpers.Threading
{
    [Flags]
    public enum CallToPostExecute
    {
        Never = 0,
        WhenWorkItemCanceled = 0x0001,
        WhenWorkItemNotCanceled = 0x0002,
        Always = WhenWorkItemCanceled | WhenWorkItemNotCanceled,
    }
}
