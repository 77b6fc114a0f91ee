using DevExpress.ExpressApp.Validation;
using lit.Module.BusinessObjects;
using System.Text.RegularExpressions;

namespace lit.Module.Validation
{
    /// <summary>
    /// Static checks for party fields that are used outside the rule attributes.
    /// </summary>
    public static class PartyValidator
    {
        // A method to validate the phone number using a regex pattern
        /*
        According to what I read, Croatian phone numbers should conform to the International Telecommunication Union 
        (ITU) format, which specifies between two and fourteen digits with a country code… e.g. for Croatia is: 
        ``​+385 95 123 4567`​ (see also https://en.wikipedia.org/wiki/Telephone_numbers_in_Croatia).
        */
        public static bool Validate_PhoneNumber_ITU_T_E_123(string v)
        {
            // Define a regex pattern for the specified format
            string pattern = @"^\+(?:[0-9] ?){6,14}[0-9]$";

            // Null or empty counts as valid, so an unset phone number passes; whether it is
            // required is left to other rules.
            if (string.IsNullOrEmpty(v))
            {
                return true;
            }
            // Return the result of the match operation
            return Regex.Match(v.Trim(), pattern).Success;
        }

    }
}
