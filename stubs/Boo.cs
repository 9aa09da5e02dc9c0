// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which the scripts call for the
// operators that the UnityScript compiler left behind. Only the members they call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Boo's == on two objects: the same object, both null, or equal by the left one's Equals.
        public static bool EqualityOperator(object lhs, object rhs) => object.Equals(lhs, rhs);

        // Boo's + with a string on the left joins the right one's text to it.
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
