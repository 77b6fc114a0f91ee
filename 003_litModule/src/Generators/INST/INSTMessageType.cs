/*
 * Defines a single message type, IR002A, whose value is 0.
 */
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.INST
{
    public enum INSTMessageType
    {
        IR002A
    }
}
