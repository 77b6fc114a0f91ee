namespace lit.Module.Processors
{
    public partial class ICS2MessageProcessor
    {
        // The ICS2 presentation replies are read as their ICS counterparts (see processG2BMessage).
        static object processCC304A(byte[] messageXml) => ICSMessageProcessor.processCC304A(messageXml);
        static object processCC305A(byte[] messageXml) => ICSMessageProcessor.processCC305A(messageXml);
    }
}
