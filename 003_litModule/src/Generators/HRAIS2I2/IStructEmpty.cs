/*
 * The same internal IsEmpty contract, declared separately in this namespace.
 */
namespace lit.Module.Generators.HRAIS2I2
{
    interface IStructEmpty
    {
        bool IsEmpty();
    }
}
