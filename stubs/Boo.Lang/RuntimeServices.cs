// Stand-in for Boo.Lang.Runtime.RuntimeServices (not served by any registry): the late-bound
// operators, conversions and member access that the compiled scripts call, written from their
// callers.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static bool IsNumber(object o) => o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal || o is uint || o is sbyte || o is ushort || o is ulong;

		static bool IsWhole(object o) => !(o is float || o is double || o is decimal);

		/// <summary>
		/// + - * / and the comparisons on boxed numbers (promoted to the wider type; two whole
		/// numbers divide to the true quotient), + joins strings, anything else calls the operand
		/// type's own operator method.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
			{
				return op_Addition(lhs, rhs);
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
				bool whole = IsWhole(lhs) && IsWhole(rhs);
				bool wide = lhs is double || rhs is double;
				// Whole results are cast to int even when the operands are long. In this stub two
				// longs whose sum exceeds the int range come back truncated, while Boo keeps the
				// long type.
				Func<double, object> number = v => whole ? (object)(int)v : wide ? (object)v : (object)(float)v;
				// Only these seven operators are computed on numbers here. Others, such as
				// op_GreaterThanOrEqual or op_Modulus, fall to the operator-method search below,
				// which finds nothing on primitive types and throws. Boo computes these operators.
				switch (operatorName)
				{
				case "op_Addition": return number(a + b);
				case "op_Subtraction": return number(a - b);
				case "op_Multiply": return number(a * b);
				case "op_Division": return whole ? (float)(a / b) : number(a / b);
				case "op_LessThan": return a < b;
				case "op_LessThanOrEqual": return a <= b;
				case "op_GreaterThan": return a > b;
				}
			}
			object[] args = { lhs, rhs };
			foreach (Type type in new[] { lhs?.GetType(), rhs?.GetType() }.Where(t => t != null).Distinct())
			{
				MethodInfo method = FindMethod(type.GetMethods(BindingFlags.Public | BindingFlags.Static), operatorName, args);
				if (method != null)
				{
					return method.Invoke(null, Coerce(method, args));
				}
			}
			throw new InvalidOperationException($"{operatorName} is not applicable to {lhs?.GetType().Name ?? "null"} and {rhs?.GetType().Name ?? "null"}");
		}

		/// <summary>Numbers by value across types, strings by text; a destroyed engine object equals null.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			bool lhsNull = lhs == null || (lhs is UnityEngine.Object l && !l);
			bool rhsNull = rhs == null || (rhs is UnityEngine.Object r && !r);
			if (lhsNull || rhsNull)
			{
				return lhsNull && rhsNull;
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			switch (value)
			{
			case null: return false;
			case bool b: return b;
			case UnityEngine.Object o: return o;
			default: return !IsNumber(value) || Convert.ToDouble(value) != 0;
			}
		}

		public static float UnboxSingle(object value) => Convert.ToSingle(value);

		public static int UnboxInt32(object value) => Convert.ToInt32(value);

		public static string op_Addition(object lhs, object rhs) => Convert.ToString(lhs) + Convert.ToString(rhs);

		public static object GetProperty(object target, string name)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name, Members);
			if (property != null)
			{
				return property.GetValue(target);
			}
			FieldInfo field = type.GetField(name, Members) ?? throw new MissingMemberException(type.Name, name);
			return field.GetValue(target);
		}

		/// <summary>Sets a property or field by name; on a boxed struct the box itself changes.</summary>
		public static object SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name, Members);
			if (property != null)
			{
				property.SetValue(target, Coerce(value, property.PropertyType));
			}
			else
			{
				FieldInfo field = type.GetField(name, Members) ?? throw new MissingMemberException(type.Name, name);
				field.SetValue(target, Coerce(value, field.FieldType));
			}
			return value;
		}

		public static object Invoke(object target, string name, object[] args)
		{
			MethodInfo method = FindMethod(target.GetType().GetMethods(Members), name, args) ?? throw new MissingMethodException(target.GetType().Name, name);
			return method.Invoke(target, Coerce(method, args));
		}

		/// <summary>The indexer (name "") or an indexed member.</summary>
		public static object GetSlice(object target, string name, object[] args)
		{
			object indexed = name == "" ? target : GetProperty(target, name);
			if (indexed is IList list)
			{
				return list[Convert.ToInt32(args[0])];
			}
			return Invoke(indexed, "get_Item", args);
		}

		internal static MethodInfo FindMethod(MethodInfo[] methods, string name, object[] args)
		{
			var candidates = methods.Where(m => m.Name == name && m.GetParameters().Length == args.Length).ToList();
			return candidates.FirstOrDefault(m => m.GetParameters().Select((p, i) => args[i] == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok))
				?? candidates.FirstOrDefault(m => m.GetParameters().Select((p, i) => args[i] is IConvertible && typeof(IConvertible).IsAssignableFrom(p.ParameterType)).All(ok => ok));
		}

		internal static object[] Coerce(MethodBase method, object[] args) => method.GetParameters().Select((p, i) => Coerce(args[i], p.ParameterType)).ToArray();

		internal static object Coerce(object value, Type type)
		{
			if (value == null)
			{
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			}
			if (type.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, type);
		}
	}
}
