/*
 * Holds a message and a status string as two public fields.
 */
namespace lit.Module.Clients
{
    internal class PingResponse
    {
        public string message;
        public string status;

    }
}
