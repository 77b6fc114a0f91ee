using DevExpress.Xpo;
using lit.Module.BusinessObjects.AES;

namespace lit.Module.Generators.AES
{
    /// <summary>
    /// Holds a loading place as two strings that IsEmpty tests for content.
    /// </summary>
    internal struct IETSPlaceOfLoadingType : IStructEmpty
    {
        public string Location;
        public string a2Code;
        public bool IsEmpty()
        {
            // True only when both fields are null, empty or whitespace, so a2Code alone makes it
            // non-empty.
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(a2Code);
        }
        /// <summary>
        /// Parameters come as a2Code then location, the reverse of the field order.
        /// </summary>
        public IETSPlaceOfLoadingType(string a2Code,
                                  string location)
        {
            this.Location = location;
            this.a2Code = a2Code;
        }
    }

    internal struct IETSPlaceOfUnloadingType : IStructEmpty
    {
        public string Location;
        public string a2Code;
        public string UNLOCODE;
        public bool IsEmpty()
        {
            // Empty only if all three fields are blank; a default instance is empty.
            return string.IsNullOrWhiteSpace(Location) && string.IsNullOrWhiteSpace(a2Code) && string.IsNullOrWhiteSpace(UNLOCODE);
        }
        public IETSPlaceOfUnloadingType(string a2Code,
                                 string location,
                                 string UNLOCODE)
        {
            this.Location = location;
            this.a2Code = a2Code;
            this.UNLOCODE = UNLOCODE;
        }
    }
}
