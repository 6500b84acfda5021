using System;

namespace BlocklyAts
{
    /// <summary>
    /// Conversions that AtsProgram applies to its dynamic values and plain numbers.
    /// </summary>
    public static class C
    {
        public static double Dbl(object x)
        {
            return Convert.ToDouble(x);
        }

        public static int Int(object x)
        {
            return Convert.ToInt32(x);
        }
    }
}
