/*
 * Visitor callbacks for categories and for objects; each object comes with its category member
 * type.
 */
namespace Jalnora.Architecture.Common.Objects
{

    public interface ICategoriesVisitor
    {
        void VisitCategory(KBCategory category);
        void VisitObject(KBObject obj, KBCategory.MemberType memberType);
    }
}
