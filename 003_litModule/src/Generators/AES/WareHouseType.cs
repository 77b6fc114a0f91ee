/*
 * Pairs a warehouse type with its identifier. IsEmpty is true only when both strings are null,
 * empty or whitespace, so one filled field is enough to make it non-empty.
 */
using System;

namespace lit.Module.Generators.AES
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
    }   //WareHouseType
}       //namespace
