/*
 * Holds one string key and value; IsEmpty is true only when both are null, empty or whitespace, so
 * a key with a blank value is not empty.
 */
namespace lit.Module.Generators.AES
{
    internal struct KeyValuePairType : IStructEmpty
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
    }       //KeyValuePairType
}       //namespace
