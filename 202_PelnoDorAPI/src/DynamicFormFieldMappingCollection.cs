/*
 * A Collection of DynamicFormFieldMapping items that adds no members of its own.
 */
namespace PelnoDor.API
{
    public class DynamicFormFieldMappingCollection : Collection<DynamicFormFieldMapping>
    {

    }
}
