using System.Linq;

namespace lit.Module.Validation {
    /// <summary>
    /// Croatian personal identification number (OIB): eleven digits, the last one a check digit
    /// by ISO 7064 MOD 11,10 over the first ten.
    /// </summary>
    public static class oib {
        public static bool CheckOIB(string value) {
            if (value == null || value.Length != 11 || !value.All(c => c >= '0' && c <= '9'))
                return false;
            int a = 10;
            for (int i = 0; i < 10; i++) {
                a = (a + value[i] - '0') % 10;
                if (a == 0)
                    a = 10;
                a = a * 2 % 11;
            }
            int check = 11 - a;
            if (check == 10)
                check = 0;
            return check == value[10] - '0';
        }
    }
}
