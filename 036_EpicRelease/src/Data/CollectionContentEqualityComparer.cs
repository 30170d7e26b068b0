using System.Collections.Generic;

namespace Epic.Release.Data
{
	/// <summary>
	/// Compares two collections by their items, in any order.
	/// </summary>
	public class CollectionContentEqualityComparer<TCollection, TItem> : IEqualityComparer<TCollection>
		where TCollection : IEnumerable<TItem>
	{
		private readonly IEqualityComparer<TItem> _itemComparer;

		public static CollectionContentEqualityComparer<TCollection, TItem> Default { get; } = new CollectionContentEqualityComparer<TCollection, TItem>();

		public CollectionContentEqualityComparer() : this(EqualityComparer<TItem>.Default)
		{
		}

		public CollectionContentEqualityComparer(IEqualityComparer<TItem> itemComparer)
		{
			_itemComparer = itemComparer ?? EqualityComparer<TItem>.Default;
		}

		public bool Equals(TCollection x, TCollection y) => EqualityHelper.AreEnumerablesEqual(_itemComparer, x, y, false);

		public int GetHashCode(TCollection obj) => EqualityHelper.SafeGetCollectionHashCode(_itemComparer, obj);
	}
}
