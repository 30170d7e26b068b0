namespace DorroRio.Printing.Distributed
{
    /// <summary>
    /// Provides the means to construct PdfReactor10FeatureCheck objects.
    /// </summary>
    public class PdfReactor10FeatureCheckBuilder : PdfReactorFeatureCheckBuilderBase
    {
        /// <inheritdoc />
        public PdfReactor10FeatureCheckBuilder() :
            base(PrerequisiteConstants.PdfReactor1011072211ProductVersion)
        {
        }
    }
}
