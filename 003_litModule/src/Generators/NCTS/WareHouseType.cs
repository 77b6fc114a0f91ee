/*
 * Identifies a warehouse by a type string and an identifier, and counts as empty only when both
 * are null, empty or whitespace.
 */
using System;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.24
    // Warehouse
    
    struct WareHouseType : IStructEmpty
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
