/*
 * Builds models by name or numeric id, or clones an existing one.
 */
namespace Jalnora.Udm.Framework
{
    public interface IModelFactory
    {
        Model ConstructModel(string name);
        Model ConstructModel(int modelId);
        Model CloneModel(Model source);
    }
}
