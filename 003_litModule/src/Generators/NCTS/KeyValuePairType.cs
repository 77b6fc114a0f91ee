/*
 * Holds one key and value pair of additional data for an IE015 message; it is empty only when both
 * the key and the value are blank.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE015
    // 3.2.15.23.4.1
    // Additional data
    
    struct KeyValuePairType : IStructEmpty
    {
        public string Key;
        public string Value;

        public KeyValuePairType(string Key, string Value)
        {
            this.Key = Key;
            this.Value = Value;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(Key) && string.IsNullOrWhiteSpace(Value);
        }
    }
}
