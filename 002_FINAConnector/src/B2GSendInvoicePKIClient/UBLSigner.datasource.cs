/*
 * Defines an exception type that carries a message and, optionally, the exception that caused it.
 */
namespace B2GSendInvoicePKIClient {
    using System;
    
    
    public class UBLSignerException : System.Exception {
        
        public UBLSignerException(string message) : 
                base(message) {
        }
        
        /// <summary>
        /// Keeps the causing exception as InnerException.
        /// </summary>
        public UBLSignerException(string message, System.Exception innerException) : 
                base(message, innerException) {
        }
    }
}
