/*
 * Contract for returning an IPrincipal, which carries an identity and role checks.
 */
namespace Vallevan.Configuration
{
    using System.Security.Principal;

    public interface IPrincipalProvider
    {
        IPrincipal GetPrincipal();
    }
}
