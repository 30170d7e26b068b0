/*
 * Collection of VirtualPath items keyed by their Path, compared ignoring case. It can be filled
 * from items, from a dictionary of virtual-to-physical paths or from a live IIS
 * VirtualDirectoryCollection, and every route goes through Add. KeyedCollection.Add throws on a
 * duplicate key, so "/App" and "/app" cannot both be added.
 */
#region Using Directives

using Microsoft.Web.Administration;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

#endregion

namespace Epic.Release.Administration.Web
{
	public class VirtualPathMap : KeyedCollection<string, VirtualPath>
	{
		/// <summary>
		/// Every other constructor chains here, so they all share the case-insensitive comparer.
		/// </summary>
		public VirtualPathMap()
			: base(StringComparer.OrdinalIgnoreCase)
		{
		}

		public VirtualPathMap(params VirtualPath[] paths)
			: this((IEnumerable<VirtualPath>)paths)
		{
		}

		public VirtualPathMap(IEnumerable<VirtualPath> paths)
			: this()
		{
			if (paths == null)
			{
				throw new ArgumentNullException(nameof(paths));
			}

			foreach (var path in paths)
			{
				Add(path);
			}
		}

		public VirtualPathMap(IDictionary<string, string> pathMap)
			: this()
		{
			if (pathMap == null)
			{
				throw new ArgumentNullException(nameof(pathMap));
			}

			foreach (var pathPair in pathMap)
			{
				// Dictionary keys become virtual paths and values become physical paths; each key
				// is normalized by the VirtualPath constructor before it is used as a key.
				Add(new VirtualPath(pathPair.Key, pathPair.Value));
			}
		}

		public VirtualPathMap(VirtualDirectoryCollection virtualDirectoryCollection)
			: this(ConvertFromLivePaths(virtualDirectoryCollection))
		{
		}

		#region ConvertFromLivePaths

		/// <summary>
		/// The sequence is lazy, so live directories are read only while the chained constructor
		/// enumerates and adds them.
		/// </summary>
		private static IEnumerable<VirtualPath> ConvertFromLivePaths(VirtualDirectoryCollection virtualDirectoryCollection)
		{
			foreach (VirtualDirectory virtualDirectory in virtualDirectoryCollection)
			{
				yield return new VirtualPath(virtualDirectory.Path, virtualDirectory.PhysicalPath);
			}
		}

		#endregion

		protected override string GetKeyForItem(VirtualPath item)
		{
			return item?.Path;
		}
	}
}
