/*
 * Declares an empty internal class DateAndTime with no members or behaviour.
 */
namespace lit.Module.Validation
{
    class DateAndTime
    {
    }
}
