// Stand-in for the Boo and UnityScript runtime helpers that compiled scripts call
// (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.UnityRuntimeServices). No registry serves them.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type type) =>
            value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);

        /// <summary>Plain equality of two values.</summary>
        public static bool EqualityOperator(object left, object right) => Equals(left, right);

        public static string op_Addition(string left, int right) => left + right;
    }
}

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        /// <summary>A walk over a copy, so the caller may remove the current element from the collection.</summary>
        public static IEnumerator GetEnumerator(object collection) => new ArrayList((ICollection)collection).GetEnumerator();

        /// <summary>Writes an element back after a member change; reference elements need nothing.</summary>
        public static void Update(IEnumerator enumerator, object value) { }

        public static IEnumerator EmptyEnumerator => Array.Empty<object>().GetEnumerator();
    }
}
