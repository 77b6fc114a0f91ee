namespace Fina.B2B.PKI {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void getB2BOutgoingInvoiceStatusCompletedEventHandler(object sender, getB2BOutgoingInvoiceStatusCompletedEventArgs e);
}
