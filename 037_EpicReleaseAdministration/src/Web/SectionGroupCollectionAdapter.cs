/*
 * Wraps a SectionGroupCollection, returning a new SectionGroupAdapter for each group it finds or
 * creates by name.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="SectionGroupCollection"/>.
 /// </summary>
 public class SectionGroupCollectionAdapter : ISectionGroupCollectionAdapter
 {
  private readonly SectionGroupCollection _sectionGroupCollection;

  #region constructor

  public SectionGroupCollectionAdapter(SectionGroupCollection sectionGroupCollection)
  {
   _sectionGroupCollection = sectionGroupCollection ?? throw new ArgumentNullException(nameof(sectionGroupCollection));
  }
  #endregion
  #region public methods
  /// <summary>
  /// A missing group gives null, which callers test for.
  /// </summary>
  public ISectionGroupAdapter GetSectionGroups(string sectionGroupName)
  {
   SectionGroup group = _sectionGroupCollection[sectionGroupName];
   return group == null ? null : new SectionGroupAdapter(group);
  }

  /// <summary>
  /// Creates the group in the wrapped collection and returns a new adapter over it.
  /// </summary>
  public ISectionGroupAdapter Add(string sectionGroupName)
  {
   return new SectionGroupAdapter(_sectionGroupCollection.Add(sectionGroupName));
  }
  #endregion
 }
}
