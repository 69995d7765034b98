/*
 * Holds the user name and password passed to team development server calls.
 */
namespace CaldaTro.WebIdeProxy.Services
{
    public class Credentials
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
