/*
 * Wraps an economic operator's identification number and reports empty when that number is null,
 * empty or whitespace.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.3.1.4
    // Economic Operator
    struct EconomicOperatorType03 : IStructEmpty
    {
        public string IdentificationNumber;

        public EconomicOperatorType03(string identificationNumber)
        {
            IdentificationNumber = identificationNumber;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }
}
