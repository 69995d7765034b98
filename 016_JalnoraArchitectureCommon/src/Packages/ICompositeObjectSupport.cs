using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Location;

namespace Jalnora.Architecture.Common.Packages
{
    //Interfaz de soporte para los objetos de diagramacion
    public interface ICompositeObjectSupport
    {
        //Devuelve la posición del objeto 
        IKBObjectPosition ComponentPosition(IKBObject composite, IKBObject component);
    }
}
