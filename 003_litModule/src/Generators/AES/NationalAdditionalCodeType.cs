/*
 * Wraps one national additional code string, which IsEmpty reports as empty when it is null, empty
 * or whitespace.
 */
namespace lit.Module.Generators.AES
{
    internal struct NationalAdditionalCodeType : IStructEmpty
    {
        public string NationalAdditionalCode;

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(NationalAdditionalCode); 
        }

        public NationalAdditionalCodeType(string nationalAdditionalCode)
        {
            NationalAdditionalCode = nationalAdditionalCode;
        }
    }   //NationalAdditionalCodeType
}       //namespace
