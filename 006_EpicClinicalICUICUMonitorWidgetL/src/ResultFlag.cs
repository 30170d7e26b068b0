/*
 * Describes how a result's flag is drawn: which icon resource key to use, whether there is an icon
 * at all, and which foreground brush key applies. The constructor sets IsAbnormal and IsCritical
 * before parsing the flag, because an unrecognised flag falls back to a type chosen from those two
 * values.
 */
using Epic.Clinical.ICU.ICUMonitor.Utilities;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public class ResultFlag
    {
        private FlagType _flag;
        /// <summary>
        /// HasIcon is false only for the enum's zero value. Icon appends the suffix to the enum
        /// name, so L gives "LResultSVG".
        /// </summary>
        public bool HasIcon { get { return (int)_flag != 0; } }
        public string Icon { get { return _flag + ICON_SUFFIX_SVG;} }

        public string ForegroundColor { get {
            // Critical is checked before abnormal, so a result that is both uses the critical
            // brush.
            if(IsCritical)
            {
                return ForegroundCritical;
            }
            if(IsAbnormal)
            {
                return ForegroundAbnormal;
            }
            return ForegroundNormal;
        } }


        private bool _isCritical;
        public bool IsCritical { get { return _isCritical; } set { _isCritical = value; } }

        private bool _isAbnormal;
        public bool IsAbnormal { get { return _isAbnormal; } set { _isAbnormal = value; } }



        public ResultFlag(string flag, bool isAbnormal, bool isCritical)
        {
            IsAbnormal = isAbnormal;
            IsCritical = isCritical;
            setFlagType(flag);
        }

        private void setFlagType(string flag)
        {
            // Empty, "0" and "1" mean no flag. Any other text must parse and also be a defined
            // member. A number such as "99" parses but is not defined, so it also falls back: to
            // LL when critical, to L when abnormal, and otherwise to NONE.
            if (string.IsNullOrEmpty(flag) || flag == 0 + "" || flag == 1 + "")
            {
                _flag = FlagType.NONE;
            }
            else if (!System.Enum.TryParse(flag, out _flag) || !System.Enum.IsDefined(typeof(FlagType), _flag))
            {
                if (IsCritical)
                {
                    _flag = FlagType.LL;
                }
                else if (IsAbnormal)
                {
                    _flag = FlagType.L;
                }
                else
                {
                    _flag = FlagType.NONE;
                }
            }
        }


        const string ICON_SUFFIX_SVG = "ResultSVG";

        const string ForegroundNormal = "NormalForegroundBrush";
        const string ForegroundAbnormal = "AbnormalForegroundBrush";
        const string ForegroundCritical = "CriticalForegroundBrush";
    }
}
