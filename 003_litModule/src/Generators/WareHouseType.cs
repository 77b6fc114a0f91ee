/*
 * Holds a warehouse type and identifier; it is empty only when both are null, empty or whitespace.
 */
using System;

namespace lit.Module.Generators
{
    internal struct WareHouseType : IStructEmpty
    {
        public string Type;
        public string Identifier;

        public WareHouseType(string type, string identifier)
        {
            Type = type;
            Identifier = identifier;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Type) && string.IsNullOrWhiteSpace(Identifier);
        }
    }
}
