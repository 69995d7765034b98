/*
 * Lets a category structure accept an ICategoriesVisitor.
 */
namespace Jalnora.Architecture.Common.Objects
{
    public interface ICategoryVisitable
    {
        void Accept(ICategoriesVisitor visitor);
    }
}
