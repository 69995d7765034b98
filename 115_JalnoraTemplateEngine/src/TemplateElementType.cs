/*
 * Lists the kinds of element a parsed template can contain.
 */
namespace Jalnora.TemplateEngine
{
	public enum TemplateElementType
	{
		Code,
		NoCode,
		Assembly,
		Import,
		Include,
		Property,
		InnerCode,
		Script,
		SubTemplate,
		CallSubTemplate,
		TemplateDirective
	}
}
