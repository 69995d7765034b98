/*
 * Typed collection of Calendar items with only a parameterless constructor.
 */
namespace PelnoDor.API
{
    public class CalendarCollection : Collection<Calendar>
    {
        public CalendarCollection() : base() { }
    }
}
