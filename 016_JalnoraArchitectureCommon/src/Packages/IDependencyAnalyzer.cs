using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Packages
{
    //Interfaz a implementar por los objetos cuyos dependencias difieren del comportamiento heredado de la clase KBObject
    public interface IDependencyAnalyzer
    {
        //Devuelve todas las dependencias de un objeto
        IEnumerable<KBObjectDependency> GetDependencies(KBObject kbObject);

        //Chequea una dependencia dada y si hay un error devuelve un mensaje descriptivo
        //en caso contrario devuelve cadena vació
        bool Check(KBObjectDependency dependency, out string message);
    }
}
