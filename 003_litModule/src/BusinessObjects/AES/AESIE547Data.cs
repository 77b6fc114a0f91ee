/*
 * Adds no members to AESMANData and, unlike its siblings, carries no DomainComponent attribute.
 */
namespace lit.Module.BusinessObjects.AES
{
    public class AESIE547Data : AESMANData
    {
    }
}
