// Stand-in for the Boo and UnityScript runtime helpers that the scripts call; no package
// registry serves these runtimes.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>
        /// Joins the two operands as text, as Boo's + does when either side is a string.
        /// </summary>
        public static string op_Addition(object left, object right) => Convert.ToString(left, CultureInfo.InvariantCulture) + Convert.ToString(right, CultureInfo.InvariantCulture);
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);
    }
}
