// Stand-in for the UnityScript runtime's Boo.Lang: the base classes of the compiler's generators.
using System;
using System.Collections;

namespace Boo.Lang
{
	public abstract class AbstractGenerator : IEnumerable
	{
		public abstract IEnumerator GetEnumerator();
	}

	public abstract class AbstractGeneratorEnumerator : IEnumerator
	{
		protected int _state;
		private object current;

		public object Current
		{
			get { return current; }
		}

		public abstract bool MoveNext();

		public void Reset()
		{
			throw new NotSupportedException();
		}

		// Keeps the state to resume in and the value handed out.
		protected bool Yield(int state, object value)
		{
			_state = state;
			current = value;
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class EnumeratorItemTypeAttribute : Attribute
	{
		public EnumeratorItemTypeAttribute(Type itemType)
		{
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}
	}
}
