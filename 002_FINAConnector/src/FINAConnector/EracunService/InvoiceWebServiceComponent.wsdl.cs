namespace FINAConnector.EracunService {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1")]
    public enum GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceListB2BOutgoingInvoiceDataInterchangeMethod {
        
        /// <remarks/>
        PKI,
        
        /// <remarks/>
        EDI,
        
        /// <remarks/>
        OTHER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public enum CustomizationTypeID {
        
        /// <remarks/>
        HRINVOICE,
        
        /// <remarks/>
        UBL_EN16931,
        
        /// <remarks/>
        CII_EN16931,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public enum DocumentTypeTypeXMLStandard {
        
        /// <remarks/>
        UBL,
        
        /// <remarks/>
        CII,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1")]
    public enum GetB2BIncomingInvoiceAckMsgB2BIncomingInvoiceDataInterchangeMethod {
        
        /// <remarks/>
        PKI,
        
        /// <remarks/>
        EDI,
        
        /// <remarks/>
        OTHER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1")]
    public enum GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceListB2BIncomingInvoiceDataInterchangeMethod {
        
        /// <remarks/>
        PKI,
        
        /// <remarks/>
        EDI,
        
        /// <remarks/>
        OTHER,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1")]
    public enum AckStatusType {
        
        /// <remarks/>
        ACCEPTED,
        
        /// <remarks/>
        MSG_NOT_VALID,
        
        /// <remarks/>
        SYSTEM_ERROR,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1")]
    public enum GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceDataInterchangeMethod {
        
        /// <remarks/>
        PKI,
        
        /// <remarks/>
        EDI,
        
        /// <remarks/>
        OTHER,
    }
}
