// Stand-in for the Boo.Lang runtime library (not served by any registry): the generator base
// classes and attributes that the compiled scripts use, written from their callers.
using System;
using System.Collections;

namespace Boo.Lang
{
	/// <summary>A coroutine body's owner: enumerating it starts a new run.</summary>
	public abstract class AbstractGenerator : IEnumerable
	{
		public abstract IEnumerator GetEnumerator();
	}

	/// <summary>A state machine: MoveNext switches on _state and calls Yield to hand out a value.</summary>
	public abstract class AbstractGeneratorEnumerator : IEnumerator
	{
		protected int _state;

		protected object _current;

		public object Current => _current;

		public abstract bool MoveNext();

		public void Reset() => throw new NotSupportedException();

		/// <summary>Keeps the next state and the value handed out; always true.</summary>
		protected bool Yield(int state, object value)
		{
			_state = state;
			_current = value;
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class EnumeratorItemTypeAttribute : Attribute
	{
		public EnumeratorItemTypeAttribute(Type itemType) { }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ExtensionAttribute : Attribute
	{
	}
}
