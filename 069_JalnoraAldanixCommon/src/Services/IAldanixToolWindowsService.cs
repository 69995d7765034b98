/*
 * Opens the roles, calendars, documents and notifications tool windows, one method each.
 */
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixToolWindowsService
    {
        void ShowRolesToolWindow();
        void ShowCalendarsToolWindow();
        void ShowDocumentsToolWindow();
        void ShowNotificationsToolWindow();
    }
}
