/*
 * Wraps a SectionDefinitionCollection so that callers receive adapters instead of
 * Microsoft.Web.Administration types, and each lookup or addition returns a new
 * SectionDefinitionAdapter around the underlying definition.
 */
using System;
using Microsoft.Web.Administration;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="SectionDefinitionCollection"/>.
 /// </summary>
 public class SectionDefinitionCollectionAdapter : ISectionDefinitionCollectionAdapter
 {
  private readonly SectionDefinitionCollection _sectionDefinitionCollection;

  #region constructor

  public SectionDefinitionCollectionAdapter(SectionDefinitionCollection sectionDefinitionCollection)
  {
   _sectionDefinitionCollection = sectionDefinitionCollection ?? throw new ArgumentNullException(nameof(sectionDefinitionCollection));
  }
  #endregion
  #region public methods
  /// <summary>
  /// Adds the section to the wrapped collection and returns a new adapter over the created
  /// definition.
  /// </summary>
  public ISectionDefinitionAdapter Add(string sectionName)
  {
   return new SectionDefinitionAdapter(_sectionDefinitionCollection.Add(sectionName));
  }

  /// <summary>
  /// A missing section gives null, which callers test for.
  /// </summary>
  public ISectionDefinitionAdapter GetSectionDefinition(string sectionName)
  {
   // Looks the definition up by name through the collection's indexer.
   SectionDefinition definition = _sectionDefinitionCollection[sectionName];
   return definition == null ? null : new SectionDefinitionAdapter(definition);
  }
  #endregion
 }
}
