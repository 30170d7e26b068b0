/*
 * Builds one TimeZoneThresholdInfo for this converter the first time it is asked for, using a
 * dedicated lock so that concurrent callers get the same instance.
 */
using System;
namespace DorroRio.TimeZone{
    internal sealed partial class Converter192:ITimeConverter, ITimeZoneThresholdInfoProvider{
#region Private Fields.
private readonly object _lockUtcObj=new Object();
private readonly object _lockLocalObj=new Object();
private readonly object _lockInfoObj=new Object();
#endregion
#region Public Methods and Operators.

TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo{
    get{
        if(_infoObj==null){
            lock(_lockInfoObj){
                // Checked again inside the lock because another thread may have created the info
                // while this one was waiting.
                if(_infoObj==null){
                    _infoObj=new TimeZoneThresholdInfo(this);
                    }
                }
            }
        return _infoObj;
        }
}
#endregion
}
}
