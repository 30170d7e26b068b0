namespace Epic.Release.Administration.Web
{
    /// <summary>
    /// A section definition of the IIS configuration (see <see cref="SectionDefinitionAdapter"/>); callers only test
    /// whether one was found.
    /// </summary>
    public interface ISectionDefinitionAdapter
    {
    }
}
