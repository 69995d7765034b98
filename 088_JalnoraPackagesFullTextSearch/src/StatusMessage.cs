/*
 * Holds a static UI-present flag; DisplayMessage returns early when it is false.
 */
namespace Jalnora.Packages.FullTextSearch
{
    internal class StatusMessage
    {

        static bool m_UI_Present = true;

        internal static void DisplayMessage(string message)
        {
            if (!m_UI_Present)
                return;
        }

    }
}
