// Stand-in for SecureBlackbox: the namespaces the code imports without using a type from them.
// A namespace of another assembly needs one type to exist; these are internal so they clash with nothing.
namespace SecureBlackbox { class Placeholder { } }
namespace SecureBlackbox.Base { class Placeholder { } }
namespace SecureBlackbox.PKI { class Placeholder { } }
namespace SecureBlackbox.XML { class Placeholder { } }
namespace SecureBlackbox.Authenticode { class Placeholder { } }
