/*
 * Wraps a SectionGroup and exposes its nested groups and sections as adapters. Each property read
 * builds a new collection adapter over the wrapped group's live collection.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="SectionGroup"/>.
 /// </summary>
 public class SectionGroupAdapter : ISectionGroupAdapter
 {
  private readonly SectionGroup _sectionGroup;

  #region constructor

  public SectionGroupAdapter(SectionGroup sectionGroup)
  {
   _sectionGroup = sectionGroup ?? throw new ArgumentNullException(nameof(sectionGroup));
  }

  #endregion
  #region public methods
  public ISectionGroupCollectionAdapter SectionGroups => new SectionGroupCollectionAdapter(_sectionGroup.SectionGroups);

  public ISectionDefinitionCollectionAdapter Sections => new SectionDefinitionCollectionAdapter(_sectionGroup.Sections);
  #endregion
 }
}
