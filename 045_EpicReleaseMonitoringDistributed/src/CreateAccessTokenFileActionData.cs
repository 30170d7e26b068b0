/*
 * Holds settings for the token-file action: a file path, locator data, or both, validated when
 * that action is constructed.
 */
using Epic.Release.Distributed.ActionData;
using Epic.Release.Distributed.ActionData.Locators;

namespace Epic.Release.Monitoring.Distributed
{
  public class CreateAccessTokenFileActionData
  {
    public string FilePath { get; set; }

    public DynamicData LocatorData { get; set; }
    
    public CreateAccessTokenFileActionData()
    {
    }
  }
}
