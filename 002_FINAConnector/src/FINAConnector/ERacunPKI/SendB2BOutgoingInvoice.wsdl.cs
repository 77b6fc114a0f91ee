namespace Fina.B2B.PKI {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
        public enum DocumentStatusTypeStatusCode {

            /// <remarks/>
            RECEIVED,

            /// <remarks/>
            DELIVERY_CONFIRMED,
        
            /// <remarks/>
            RECEIVING_CONFIRMED,
        
            /// <remarks/>
            APPROVED,
        
            /// <remarks/>
            REJECTED,
        
            /// <remarks/>
            PAYMENT_FULFILLED,
        
            /// <remarks/>
            PAYMENT_PARTIALLY_FULFILLED,
        }
    }
