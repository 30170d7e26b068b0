/*
 * Runs a health check for a resource through one of three paths: an in-process .NET implementation
 * when PopulateRemoteCheckList reports one for the check's mnemonic at construction, a mnemonic
 * call to the host's monitoring web service, or a management action sent to the host's pull
 * listener. The constructor fixes the first choice once, and ExecuteCheck picks between the other
 * two using the host row found through the resource cache. ExecuteCheckML turns the returned XML
 * into a result. Both execution methods turn specific "mnemonic not recognized" errors into a BAD
 * result instead of throwing.
 */
using System;
using Epic.EnterpriseMonitoring.ApplicationData;
using Epic.EnterpriseMonitoring.ApplicationData.StandAloneTables;
using static Epic.EnterpriseMonitoring.ApplicationData.ResourceDS;
using Epic.EnterpriseMonitoring.DataAccessLayer.DataCache;
using static Epic.EnterpriseMonitoring.DataFilerAmbassador;
using Epic.EnterpriseMonitoring.NetTalk;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    public class CacheCheckCaller : CheckCaller
    {
        /// <summary>
        /// Read by ExecuteCheck to skip the host lookup entirely; it stays false unless
        /// PopulateRemoteCheckList returned true for this check's mnemonic during construction.
        /// </summary>
        public bool HasNETImplementation;

        public CacheCheckCaller(HIChecksRow checkRow, ResourceRow resource, bool runOnDemand, bool runDependencies, LevelOfDetail level)
            : base(checkRow, resource, runOnDemand, runDependencies, level)
        {
            {
                if (PopulateRemoteCheckList(HICheck.Mnemonic))
                    HasNETImplementation = true;
            }
        }

        /// <summary>
        /// Adds nothing to the base filing of the result.
        /// </summary>
        protected override void FileResult(ResultFromCheck checkResult, DateTime timeStamp)
        {
            base.FileResult(checkResult, timeStamp);
        }

        /// <summary>
        /// Executes the HIChecks from list Remote Implementation Method of the Check whose mnemonic including 
        /// an <see cref="CheckCaller" />
        /// </summary>
        /// <returns><see cref="ResultFromCheck" /> from the Check calls its remote implementation</returns>
        public static ResultFromCheck ExecuteCheckML(CheckCaller callerRef, string additionalParam)
        {
            // When the action answers with null or empty XML, this default object is returned as
            // is, so callers get a result with default fields rather than null.
            ResultFromCheck result = new ResultFromCheck();
            try
            {
                string returnXml = SPHICheckHelper.PerformManagementAction("EMT-DoSPHICheck", callerRef, string.IsNullOrEmpty(additionalParam) ? "" : additionalParam);
                if (!string.IsNullOrEmpty(returnXml))
                {
                    try
                    {
                        result = ResultFromCheck.Deserialize(returnXml);
                    }
                    catch (Exception e)
                    {
                        // The message names the check and host, appending ":instance" and
                        // ":environment" only when each is non-empty, e.g. "host1:inst" when no
                        // environment is set; the parse error is kept as the inner exception.
                        throw new Exception(string.Format("Can not read the result of the check '{0}' returned from {1}{2}{3}", callerRef.HICheck.Name, callerRef.HostName, string.IsNullOrEmpty(callerRef.Instance) ? "" : ":" + callerRef.Instance, string.IsNullOrEmpty(callerRef.Environment) ? "" : ":" + callerRef.Environment), e);
                    }
                }
            }
            catch (RemoteExecutionException outer)
            {
                // Only a remote error saying the mnemonic could not be found becomes a BAD result
                // on the default object; any other remote error propagates to the caller.
                if (outer.Message.Contains("find the specified mnemonic"))
                {
                    result.Status = CheckStatus.BAD;
                    result.AddlInfo = string.Format("Not able to read command '{0}' from the diagnostic check command file [conf/emt_hichecks.xml].", callerRef.HICheck.Mnemonic);
                }
                else
                {
                    throw outer;
                }
            }
            catch
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Executes the Check whos mnemonic is coded in the same object on the remote hosts conpigurd in ResourceInfo 
        /// </summary>
        /// <returns><see cref="ResultFromCheck" /> from the Check calls its remote implementation</returns>
        public override ResultFromCheck ExecuteCheck()
        {
            ResultFromCheck result = null;

            try
            {
                if (HasNETImplementation)
                {
                    result = SPHICheckHelper.ExecuteNETImplementation(this);
                }
                else
                {
                    Epic.EnterpriseMonitoring.ApplicationData.ResourceDS.HostRow hostRow = null;
                    ResourceRow resourceRow;
                    // A resource missing from the cache throws here, and the outer catch rethrows
                    // it because its message does not match the old-version text.
                    if (!ResourceCacheAccessor.TryBy(ResID, out resourceRow))
                        throw new Exception(string.Format("No known resource with the ResID:{0}", ResID));
                    hostRow = ResourceCacheAccessor.HostParentRow(resourceRow)?.HostRow;

                    if (hostRow == null)
                        throw new Exception(string.Format("Check '{0}' can not be run on the host '{1}' since host information is unavailable", HICheck.Name, HostName));
                    else if (hostRow.EsmpPullEnabled && hostRow.EsmpPort > 0)
                    {
                        // this is the new enterprise monitoring service mnemonic execution
                        MnemonicFunctionParameters esmpParams = new MnemonicFunctionParameters(Instance, Environment, HICheck.Mnemonic, null);
                        // Instance and Environment are also added as unnamed parameters, in that
                        // order, besides being given to the constructor.
                        esmpParams.UnnamedParameters.Add(Instance);
                        esmpParams.UnnamedParameters.Add(Environment);


                        result = EsmpWebServiceClient.ExecuteMnemonic<ResultFromCheck>(hostRow.Name, hostRow.EsmpPort, esmpParams, "");
                    }
                    else if (hostRow.PullEnabled && hostRow.PullListenerPort > 0)
                    {
                        result = ExecuteCheckML(this, string.Empty);
                    }
                    else
                    {
                        // The network identifier is appended in parentheses only when it differs
                        // from HostName ignoring case, e.g. "host1 (host1.net)".
                        throw new Exception(string.Format("No active listeners registered for host {0}{1}", HostName, !HostNetworkIdentifier.Equals(HostName, StringComparison.CurrentCultureIgnoreCase) ? " (" + HostNetworkIdentifier + ")" : ""));
                    }
                }
            }
            catch (Exception ex)
            {
                // When the SPHICheck plugin does not recognize the mnemonic, it provides an extended message stating that the package "doCheck^EUEMTHI" was not found and includes the offending mnemonic in the message.
                if (ex.Message.Contains("doCheck^EUEMTHI") && ex.Message.Contains("NOROUTINE"))
                {
                    // Because no step after an assignment can throw, result is still null at this
                    // point, so a new object is created to carry the BAD status.
                    result = result ?? new ResultFromCheck();
                    result.Status = CheckStatus.BAD;
                    result.AddlInfo = "This environment is on an older version that does not support System Pulse diagnostic checks.";
                }
                else
                    throw ex;
            }

            return result;
        }
    }
}
