/*
 * Wraps a single country-of-dispatch string; IsEmpty is true when that string is null, empty or
 * whitespace.
 */
namespace lit.Module.Generators.AES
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
    }   //CountryOfDispatchType
}       //namespace
