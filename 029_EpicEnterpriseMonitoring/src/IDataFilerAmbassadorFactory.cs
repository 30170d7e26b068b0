using System.ServiceModel;
using System.ServiceModel.Description;

using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring
{
  /// <summary>
  /// The factory interface of <see cref="IDataFilerAmbassador"/>.
  /// </summary>
  public interface IDataFilerAmbassadorFactory
  {
    /// <summary>
    /// Creates a DataFilerAmbassador instance set up with the supplied Url.
    /// </summary>
    /// <param name="dataFilerUrl">The Url.</param>
    /// <returns>An instance of <see cref="IDataFilerAmbassador"/></returns>
    IDataFilerAmbassador CreateAmbassador(string dataFilerUrl);

    /// <summary>
    /// Creates a DataFilerAmbassador instance set up with the supplied Url and DataFilingMode.
    /// </summary>
    /// <param name="dataFilerUrl">The Url.</param>
    /// <param name="filingMode">The Filing Mode.</param>
    /// <returns>An instance of <see cref="IDataFilerAmbassador"/></returns>
    IDataFilerAmbassador CreateAmbassador(string dataFilerUrl, DataFilingMode filingMode);

    /// <summary>
    /// Creates a DataFilerAmbassador instance set up with the supplied Url and DataFilingMode.
    /// </summary>
    /// <param name="dataFilerUrl">The supplied Url.</param>
    /// <param name="filingMode">The supplied filing mode.</param>
    /// <param name="timeoutSeconds">The number of seconds before a timeout.</param>
    /// <returns>An instance of <see cref="IDataFilerAmbassador"/></returns>
    IDataFilerAmbassador CreateAmbassador(string dataFilerUrl, DataFilingMode filingMode, int timeoutSeconds);
  }
}
