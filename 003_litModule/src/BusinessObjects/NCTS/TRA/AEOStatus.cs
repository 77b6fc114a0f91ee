/*
 * Holds one role, certificate text and status flag together as a plain non-persistent object
 * filled by its constructor.
 */
using System;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    class AEOStatus
    {
        public string role;
        public string cert;
        public bool status;

        public AEOStatus(string role, string cert, Boolean status)
        {
            this.role = role;
            this.cert = cert;
            this.status = status;
        }
    }
}
