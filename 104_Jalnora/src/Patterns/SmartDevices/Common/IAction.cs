/*
 * Contracts for actions that write their properties into an XML element, report the entity keys
 * they reference, and pass their expressions to an AST visitor. Error actions add a message and
 * position; the third interface adds checks against a KB object and its detail levels.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Location;
using CaldaTro.Common.AST;
using Jalnora.Udm.Framework;
using System.Collections.Generic;

namespace Jalnora.Patterns.SmartDevices.Common
{
    public interface IAction
    {
        void WriteActionProperties(System.Xml.XmlElement actionElement, WriteActionContext context);
        IEnumerable<EntityKey> GetReferences();
        void VisitExpression<T>(T param, IAbstractNodeVisitor<T> v);
    }

    public interface IErrorAction : IAction
    {
        string Message { get; }
        IPosition Position { get; }
    }

    public interface IWWDAction : IAction
    {
        bool IsUpdateOrDelete();
        KBObject KBObject { get; }
        bool ValidDetailLevel(string levelName);
        bool MatchParamNameValue();
    }
}
