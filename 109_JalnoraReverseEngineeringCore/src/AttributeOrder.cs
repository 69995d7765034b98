/*
 * Groups three string fields: an attribute name, an external attribute name and an order value.
 */
namespace Jalnora.ReverseEngineering.Core
{
    using System;
    
    public struct AttributeOrder
    {
        public String attributeName,
                        externalAttributeName,
                        order;
    }
}
