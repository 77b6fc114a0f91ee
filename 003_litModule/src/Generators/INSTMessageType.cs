using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Reflection;

using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;

using lit.Module.BusinessObjects;
using System.Xml.Serialization;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Core;

namespace lit.Module.Generators
{
    /// <summary>
    /// Intrastat messages to be generated.
    /// </summary>
    public enum INSTMessageType
    {
        /// <summary>
        /// Message containing data about  the arrivals" INST* Exchange Files Interface Specification
        /// </summary>
        IR002A
    }
}
