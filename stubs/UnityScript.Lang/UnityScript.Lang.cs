// Stand-in for the UnityScript.Lang runtime library (not served by any registry): the script
// language's Array and the late-bound calls and casts its compiler emits, written from their
// callers.
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	/// <summary>The script language's growable, untyped array.</summary>
	public class Array : ArrayList
	{
		public int Push(object value) => base.Add(value);

		public new int Add(object value) => base.Add(value);
	}

	public static class UnityRuntimeServices
	{
		/// <summary>
		/// A call by name; when the target is a MonoBehaviour and the method hands back a
		/// generator, it runs as that behaviour's coroutine.
		/// </summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			if (target == null)
			{
				throw new NullReferenceException($"{name} was called on null");
			}
			object result = RuntimeServices.Invoke(target, name, args);
			if (target is UnityEngine.MonoBehaviour behaviour && (result is AbstractGenerator || result is IEnumerator))
			{
				return behaviour.StartCoroutine(result is IEnumerator routine ? routine : ((IEnumerable)result).GetEnumerator());
			}
			return result;
		}

		public static object ImplicitCast(object value, Type type) => value == null ? null : RuntimeServices.Coerce(value, type);

		/// <summary>Writes each changed value type back to the member it was read from, innermost first.</summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (!change.Propagate())
				{
					break;
				}
			}
		}

		public abstract class ValueTypeChange
		{
			public abstract bool Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			readonly object target;

			readonly string member;

			readonly object value;

			public MemberValueTypeChange(object target, string member, object value)
			{
				this.target = target;
				this.member = member;
				this.value = value;
			}

			/// <summary>Only a value type needs writing back; a reference was changed in place.</summary>
			public override bool Propagate()
			{
				if (!(value is ValueType))
				{
					return false;
				}
				RuntimeServices.SetProperty(target, member, value);
				return true;
			}
		}
	}
}
