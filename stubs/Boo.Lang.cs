// Stand-in for Boo.Lang's runtime services (Boo.Lang.Runtime.RuntimeServices), which the registry
// does not serve: the two calls that GUIscript2 makes.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The value converted to the type asked for.</summary>
		public static object Coerce(object value, Type toType) =>
			value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
	}
}
