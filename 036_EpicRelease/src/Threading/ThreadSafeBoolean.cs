/*
 * A Boolean flag stored as a volatile int (1 for true, 0 for false), so reads and writes see the
 * latest value across threads and Exchange can swap atomically through Interlocked. Being a
 * struct, each copy holds its own value, so a shared flag must live in a field used in place. The
 * default value is false.
 */
using System.Threading;

namespace Epic.Release.Threading
{
	public struct ThreadSafeBoolean
	{
		private volatile int _value;

		#region Construction

		public ThreadSafeBoolean(bool value)
		{
			_value = Translate(value);
		}
		#endregion

		#region Exposed Methods
		public bool Value
		{
			get => Translate(_value);
			set => _value = Translate(value);
		}

		/// <summary>
		/// Returns the previous value. If the flag is false and two threads call Exchange(true),
		/// only one gets false back.
		/// </summary>
		public bool Exchange(bool value) => Translate(Interlocked.Exchange(ref _value, Translate(value)));

		#endregion

		#region Private Methods

		private static bool Translate(int value)
		{
			if (value == 0)
			{
				return false;
			}

			return true;
		}

		private static int Translate(bool value)
		{
			if (value)
			{
				return 1;
			}

			return 0;
		}

		#endregion

		public override bool Equals(object obj)
		{
			if (!(obj is ThreadSafeBoolean t))
			{
				return false;
			}

			return Value == t.Value;
		}

		public override int GetHashCode()
		{
			return Value.GetHashCode();
		}

		/// <summary>
		/// Together with operator false, this lets an instance be used directly as an if or while
		/// condition.
		/// </summary>
		public static bool operator true(ThreadSafeBoolean value) => value.Value;

		public static bool operator false(ThreadSafeBoolean value) => !value.Value;

		/// <summary>
		/// The bool result converts back through the implicit operator below.
		/// </summary>
		public static ThreadSafeBoolean operator !(ThreadSafeBoolean value) => !value.Value;

		public static implicit operator ThreadSafeBoolean(bool value) => new ThreadSafeBoolean(value);

		public static bool operator ==(ThreadSafeBoolean left, ThreadSafeBoolean right) => left.Value == right.Value;

		public static bool operator !=(ThreadSafeBoolean left, ThreadSafeBoolean right) => !(left.Value == right.Value);
	}
}
