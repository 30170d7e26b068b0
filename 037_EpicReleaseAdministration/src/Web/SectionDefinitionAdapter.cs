/*
 * Wraps a Microsoft.Web.Administration SectionDefinition behind ISectionDefinitionAdapter and
 * refuses a null instance; so far it only holds the wrapped object.
 */
using Microsoft.Web.Administration;
using System;

namespace Epic.Release.Administration.Web
{
 /// <summary>
 /// Adapter for <see cref="SectionDefinition"/>.
 /// </summary>
 public class SectionDefinitionAdapter : ISectionDefinitionAdapter
 {
  private readonly SectionDefinition _sectionDefinition;

  #region constructor

  public SectionDefinitionAdapter(SectionDefinition sectionDefinition)
  {
   _sectionDefinition = sectionDefinition ?? throw new ArgumentNullException(nameof(sectionDefinition));
  }
  #endregion
 }
}
