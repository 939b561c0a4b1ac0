using System;

namespace DtsTest2
{
    public static class Precision
    {
        public const float FLOAT_EPSILON = 0.00000005960465f;
        public const double DOUBLE_EPSILON = 1.1102230246251565e-16;

        /// <summary>
        /// The tolerance is absolute, not relative. 1.0 against the next double,
        /// 1.0000000000000002, differs by about 2.2e-16 and returns false.
        /// </summary>
        public static bool AlmostEquals(this double a, double b, double epsilon = DOUBLE_EPSILON)
        {
            // The exact check also makes equal infinities match, since their difference is NaN.
            if (a == b)    // Just to try to nip this one in the bud early.
            {
                return true;
            }
            // NaN fails both tests, so any comparison involving NaN returns false.
            return (Math.Abs(a - b) < epsilon);
        }

        public static bool AlmostEquals(this float a, float b, float epsilon = FLOAT_EPSILON)
        {
            if (a == b)    // Fast and easy cheap shortcut.
            {
                return true;
            }
            return (Math.Abs(a - b) < epsilon);
        }

    }
}
