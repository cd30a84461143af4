// Stand-in for the Boo and UnityScript runtimes that the scripts were converted from.
using System.Collections;
using System.Reflection;

namespace Boo.Lang
{
	public class Hash : Hashtable { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Equality as the language has it: a type's own == operator when it has one.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			object operand = lhs ?? rhs;
			if (operand == null) return true;
			MethodInfo op = operand.GetType().GetMethod("op_Equality", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
			return op != null ? (bool)op.Invoke(null, new[] { lhs, rhs }) : Equals(lhs, rhs);
		}

		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value);
	}
}
