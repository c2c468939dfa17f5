// Stand-in for UnityScript's runtime built-ins, not that runtime.
using System.Globalization;

namespace UnityScript.Lang {
    public static class UnityBuiltins {
        public static int parseInt (string value) {
            return int.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
