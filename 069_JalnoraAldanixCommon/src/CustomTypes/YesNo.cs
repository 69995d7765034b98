/*
 * Yes is 1 and No is 0, so default(YesNo) is No.
 */
namespace Jalnora.Aldanix.Common.CustomTypes
{
    public enum YesNo
    {
        Yes = 1,
        No = 0
    };
}
