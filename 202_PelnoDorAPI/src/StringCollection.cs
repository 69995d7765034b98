/*
 * A Collection of strings that adds nothing to the base Collection behaviour.
 */
namespace PelnoDor.API
{
    public class StringCollection : Collection<string>
    {

    }
}
