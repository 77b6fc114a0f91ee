/*
 * Declares G2B customs contracts: one holds two service endpoint URIs, and the other tracks
 * message-count progress with Start and Stop calls.
 */
using System;

namespace lit.Module.Controllers
{
    public interface ICustomsG2BConfigurationData
    {
        Uri ServiceUrl { get; set; }
        Uri ServiceGS1Url { get; set; }
    }

    public interface ICustomsRecvG2BMessagesProgress
    {
        int NumberOfMessagesToProcess { get; set; }
        int NumberOfMessagesProcessed { get; set; }
        void Start();
        void Stop();
    }
}
