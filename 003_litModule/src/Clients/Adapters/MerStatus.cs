/*
 * Holds integer status codes spaced by ten as constants rather than as an enum.
 */
namespace lit.Module.Clients.Adapters
{
    internal static class MerStatus
    {
        public const int InValidation = 20;
        public const int Sent = 30;
        public const int Delivered = 40;
        public const int Unsuccessful = 50;
        public const int EReporting = 70;
    }
}
