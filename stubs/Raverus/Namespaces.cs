// Stand-in for the Raverus fiscalisation library (not served): namespaces the code imports without
// using anything from them; each needs a type to exist (internal, so no name clashes).
namespace Raverus.Export { static class Prazno { } }
namespace Raverus.FiskalizacijaDEV.XmlElements.OutcomingInvoice { static class Prazno { } }
namespace Raverus.FiskalizacijaDEV.Raverus.FiskalizacijaDEV.Helper { static class Prazno { } }
