/*
 * Holds an error string and its details as two public fields.
 */
namespace lit.Module.Clients
{
    internal class ErrorResponse
    {
        public string error;
        public string details;
    }
}
