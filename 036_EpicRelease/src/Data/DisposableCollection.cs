using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Epic.Release.Data
{
	/// <summary>
	/// A read-only list that owns its items: disposing it disposes every item.
	/// </summary>
	public class DisposableCollection<T> : ReadOnlyCollection<T>, IDisposable
		where T : IDisposable
	{
		public DisposableCollection(IList<T> items) : base(items)
		{
		}

		public void Dispose()
		{
			foreach (T item in this)
			{
				item?.Dispose();
			}
		}
	}
}
