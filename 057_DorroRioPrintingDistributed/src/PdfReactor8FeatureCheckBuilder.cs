namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// Provides the means to construct PdfReactor8FeatureCheck objects.
    /// </summary>
    public class PdfReactor8FeatureCheckBuilder : PdfReactorFeatureCheckBuilderBase
    {
        /// <inheritdoc />
        public PdfReactor8FeatureCheckBuilder() :
            base(PrerequisiteConstants.PdfReactor818613ProductVersion)
        {
        }
    }
}
