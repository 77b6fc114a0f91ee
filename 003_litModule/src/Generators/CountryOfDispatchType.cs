/*
 * Wraps one country-of-dispatch string, which counts as empty when it is null, empty or
 * whitespace.
 */
namespace lit.Module.Generators
{
    internal struct CountryOfDispatchType : IStructEmpty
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
