using System.Collections.Generic;

namespace Epic.Release.Data
{
	/// <summary>
	/// Compares two collections item by item, in order.
	/// </summary>
	public class OrderedCollectionEqualityComparer<TCollection, TItem> : IEqualityComparer<TCollection>
		where TCollection : IEnumerable<TItem>
	{
		private readonly IEqualityComparer<TItem> _itemComparer;

		public OrderedCollectionEqualityComparer() : this(EqualityComparer<TItem>.Default)
		{
		}

		public OrderedCollectionEqualityComparer(IEqualityComparer<TItem> itemComparer)
		{
			_itemComparer = itemComparer ?? EqualityComparer<TItem>.Default;
		}

		public bool Equals(TCollection x, TCollection y) => EqualityHelper.AreEnumerablesEqual(_itemComparer, x, y, true);

		public int GetHashCode(TCollection obj)
		{
			if (obj == null)
			{
				return 0;
			}

			var hashCodes = new List<int>();
			foreach (TItem item in obj)
			{
				hashCodes.Add(EqualityHelper.SafeGetHashCode(_itemComparer, item));
			}

			return EqualityHelper.CompositeHashCode(hashCodes.ToArray());
		}
	}
}
