/*
 * Wraps a single country-of-dispatch string and reports empty when that string is null, empty or
 * whitespace.
 */
using lit.Module.BusinessObjects;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.11.4
    // Country of dispatch
    struct CountryOfDispatchType : IStructEmpty
    {
        public string CountryOfDispatch;

        public CountryOfDispatchType(string countryOfDispatch)
        {
            CountryOfDispatch = countryOfDispatch;
        }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfDispatch);
        }
    }
}
