/*
 * Internal contract letting a type report through IsEmpty whether it is empty.
 */
namespace lit.Module.Generators.HRAIS2I1
{
    interface IStructEmpty
    {
        bool IsEmpty();
    }
}
