using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

// ReSharper disable RedundantUsingDirective
// ReSharper disable CheckNamespace
namespace DorroRio.TimeZone
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ArrangeObjectCreationWhenTypeEvident")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ArrangeThisQualifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "ConditionIsAlwaysTrueOrFalse")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantIfElseBlock")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "SpecifyACultureInStringConversionExplicitly")]
    internal sealed class Converter151: ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        public string TimeZoneId { get { return "151"; } }
        public string TimeZoneName { get { return "Europe/Budapest"; } }
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            long __utcTicks = utc.Ticks;
            if (__utcTicks < 634367844000000000L)
            {
                if (__utcTicks < 605543940000000000L)
                {
                    if (__utcTicks < 596346578200000000L)
                    {
                        return new DateTime(__utcTicks + 45800000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        if (__utcTicks < 604418904000000000L)
                        {
                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (__utcTicks < 604551132000000000L)
                            {
                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 604721412000000000L)
                                {
                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 604854468000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 604945980000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 605023848000000000L)
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 605168964000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 605351304000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__utcTicks < 613859076000000000L)
                    {
                        if (__utcTicks < 612288252000000000L)
                        {
                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (__utcTicks < 612783396000000000L)
                            {
                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 612910404000000000L)
                                {
                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 613073700000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 613230948000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 613388196000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 613466748000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 613571256000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 613729368000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__utcTicks < 616429404000000000L)
                        {
                            if (__utcTicks < 614022372000000000L)
                            {
                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 614179620000000000L)
                                {
                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 614336868000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 614494116000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 614651364000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 614814660000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 614965860000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 615136068000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 615299364000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__utcTicks < 624902724000000000L)
                            {
                                if (__utcTicks < 616544280000000000L)
                                {
                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 616744764000000000L)
                                    {
                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 616859640000000000L)
                                        {
                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 617070492000000000L)
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 617173272000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 617385024000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 617487876000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 624594240000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 624745476000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__utcTicks < 626481252000000000L)
                                {
                                    if (__utcTicks < 625059972000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 625217220000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 625374468000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 625531716000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 625688964000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 625846212000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 626009508000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 626166756000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 626324004000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__utcTicks < 628059780000000000L)
                                    {
                                        if (__utcTicks < 626638500000000000L)
                                        {
                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 626795748000000000L)
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 626952996000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 627110244000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 627267492000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 627424740000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 627581988000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 627739236000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 627902532000000000L)
                                                                        {
                                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (__utcTicks < 629638308000000000L)
                                        {
                                            if (__utcTicks < 628217028000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 628374276000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 628531524000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 628688772000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 628846020000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 629003268000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 629160516000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 629317764000000000L)
                                                                        {
                                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 629475012000000000L)
                                                                            {
                                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            if (__utcTicks < 631210788000000000L)
                                            {
                                                if (__utcTicks < 629819748000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 629952804000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 630134244000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 630267300000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 630448740000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 630581796000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 630769284000000000L)
                                                                        {
                                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 630896292000000000L)
                                                                            {
                                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 631083780000000000L)
                                                                                {
                                                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }
                                            else
                                            {
                                                if (__utcTicks < 632789316000000000L)
                                                {
                                                    if (__utcTicks < 631398276000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 631531332000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 631712772000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 631845828000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 632027268000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 632160324000000000L)
                                                                        {
                                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 632347812000000000L)
                                                                            {
                                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 632474820000000000L)
                                                                                {
                                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__utcTicks < 632662308000000000L)
                                                                                    {
                                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                                else
                                                {
                                                    if (__utcTicks < 632976804000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 633103812000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 633291300000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 633424356000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 633605796000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 633738852000000000L)
                                                                        {
                                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 633920292000000000L)
                                                                            {
                                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 634053348000000000L)
                                                                                {
                                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__utcTicks < 634240836000000000L)
                                                                                    {
                                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }
            else
            {
                if (__utcTicks < 635946372000000000L)
                {
                    if (__utcTicks < 634555332000000000L)
                    {
                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        if (__utcTicks < 634682340000000000L)
                        {
                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (__utcTicks < 634869828000000000L)
                            {
                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 635002884000000000L)
                                {
                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 635184324000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 635317380000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 635498820000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 635631876000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 635813316000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__utcTicks < 637524900000000000L)
                    {
                        if (__utcTicks < 636133860000000000L)
                        {
                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (__utcTicks < 636260868000000000L)
                            {
                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 636448356000000000L)
                                {
                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 636575364000000000L)
                                    {
                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 636762852000000000L)
                                        {
                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 636895908000000000L)
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 637077348000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 637210404000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 637391844000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__utcTicks < 639103428000000000L)
                        {
                            if (__utcTicks < 637712388000000000L)
                            {
                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (__utcTicks < 637839396000000000L)
                                {
                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 638026884000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 638153892000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 638341380000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 638474436000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 638655876000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 638788932000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 638970372000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__utcTicks < 640681956000000000L)
                            {
                                if (__utcTicks < 639284868000000000L)
                                {
                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (__utcTicks < 639417924000000000L)
                                    {
                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 639605412000000000L)
                                        {
                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 639732420000000000L)
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 639919908000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 640046916000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 640234404000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 640367460000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 640548900000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__utcTicks < 642260484000000000L)
                                {
                                    if (__utcTicks < 640863396000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 640996452000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 641183940000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 641310948000000000L)
                                                {
                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 641498436000000000L)
                                                    {
                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 641625444000000000L)
                                                        {
                                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 641812932000000000L)
                                                            {
                                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 641939940000000000L)
                                                                {
                                                                    return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 642127428000000000L)
                                                                    {
                                                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__utcTicks < 642441924000000000L)
                                    {
                                        return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 642574980000000000L)
                                        {
                                            return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 642756420000000000L)
                                            {
                                                return new DateTime(__utcTicks + 72000000000, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                return new DateTime(__utcTicks + 36000000000, DateTimeKind.Unspecified);
                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long __localTicks = local.Ticks;
            if (__localTicks < 629317836000000000L)
            {
                if (__localTicks < 605169000000000000L)
                {
                    if (__localTicks < 596346614200000000L)
                    {
                        return new DateTime(Math.Max(__localTicks - 45800000000, 0L), DateTimeKind.Utc);
                    }
                    else
                    {
                        if (__localTicks < 604418976000000000L)
                        {
                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__localTicks < 604551168000000000L)
                            {
                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 604551204000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 604721484000000000L)
                                    {
                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 604854504000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 604854540000000000L)
                                            {
                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 604946016000000000L)
                                                {
                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 605023920000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__localTicks < 613073772000000000L)
                    {
                        if (__localTicks < 605169036000000000L)
                        {
                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__localTicks < 605351376000000000L)
                            {
                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 605543976000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 605544012000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 612288324000000000L)
                                        {
                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 612783432000000000L)
                                            {
                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 612783468000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 612910476000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__localTicks < 614022444000000000L)
                        {
                            if (__localTicks < 613231020000000000L)
                            {
                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 613388232000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 613388268000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 613466784000000000L)
                                        {
                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 613571328000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 613729404000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 613729440000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 613859148000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__localTicks < 615136140000000000L)
                            {
                                if (__localTicks < 614179692000000000L)
                                {
                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 614336904000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 614336940000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 614494188000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 614651400000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 614651436000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 614814732000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 614965896000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 614965932000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__localTicks < 617173308000000000L)
                                {
                                    if (__localTicks < 615299400000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 615299436000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 616429476000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 616544316000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 616544352000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 616744836000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 616859676000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 616859712000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 617070564000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__localTicks < 625060044000000000L)
                                    {
                                        if (__localTicks < 617173344000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 617385096000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 617487912000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 617487948000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 624594312000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 624745512000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 624745548000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 624902796000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (__localTicks < 626166828000000000L)
                                        {
                                            if (__localTicks < 625217292000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 625374504000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 625374540000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 625531788000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 625689000000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 625689036000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 625846284000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 626009544000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 626009580000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            if (__localTicks < 627267528000000000L)
                                            {
                                                if (__localTicks < 626324040000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 626324076000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 626481324000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 626638536000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 626638572000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 626795820000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 626953032000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 626953068000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 627110316000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }
                                            else
                                            {
                                                if (__localTicks < 628217100000000000L)
                                                {
                                                    if (__localTicks < 627267564000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 627424812000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 627582024000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 627582060000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 627739308000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 627902568000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 627902604000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 628059852000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                                else
                                                {
                                                    if (__localTicks < 628374348000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 628531560000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 628531596000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 628688844000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 628846056000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 628846092000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 629003340000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 629160552000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__localTicks < 629160588000000000L)
                                                                                    {
                                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }
            else
            {
                if (__localTicks < 639919944000000000L)
                {
                    if (__localTicks < 630448776000000000L)
                    {
                        if (__localTicks < 629475048000000000L)
                        {
                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__localTicks < 629475084000000000L)
                            {
                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 629638380000000000L)
                                {
                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 629819784000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 629819820000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 629952876000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 630134280000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 630134316000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 630267372000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__localTicks < 631398348000000000L)
                        {
                            if (__localTicks < 630448812000000000L)
                            {
                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 630581868000000000L)
                                {
                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 630769320000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 630769356000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 630896364000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 631083816000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 631083852000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 631210860000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__localTicks < 632474892000000000L)
                            {
                                if (__localTicks < 631531404000000000L)
                                {
                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 631712808000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 631712844000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 631845900000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 632027304000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 632027340000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 632160396000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 632347848000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 632347884000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__localTicks < 633605832000000000L)
                                {
                                    if (__localTicks < 632662344000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 632662380000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 632789388000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 632976840000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 632976876000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 633103884000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 633291336000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 633291372000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 633424428000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__localTicks < 634555404000000000L)
                                    {
                                        if (__localTicks < 633605868000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 633738924000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 633920328000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 633920364000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 634053420000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 634240872000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 634240908000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 634367916000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (__localTicks < 635631948000000000L)
                                        {
                                            if (__localTicks < 634682412000000000L)
                                            {
                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 634869864000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 634869900000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 635002956000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 635184360000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 635184396000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 635317452000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 635498856000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 635498892000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            if (__localTicks < 636762888000000000L)
                                            {
                                                if (__localTicks < 635813352000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 635813388000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 635946444000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 636133896000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 636133932000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 636260940000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 636448392000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 636448428000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 636575436000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }
                                            else
                                            {
                                                if (__localTicks < 637712460000000000L)
                                                {
                                                    if (__localTicks < 636762924000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 636895980000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 637077384000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 637077420000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 637210476000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 637391880000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 637391916000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 637524972000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                                else
                                                {
                                                    if (__localTicks < 638789004000000000L)
                                                    {
                                                        if (__localTicks < 637839468000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 638026920000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 638026956000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 638153964000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 638341416000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 638341452000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 638474508000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__localTicks < 638655912000000000L)
                                                                                    {
                                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (__localTicks < 638655948000000000L)
                                                                                        {
                                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                        }

                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 638970408000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 638970444000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__localTicks < 639103500000000000L)
                                                                {
                                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__localTicks < 639284904000000000L)
                                                                    {
                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__localTicks < 639284940000000000L)
                                                                        {
                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__localTicks < 639417996000000000L)
                                                                            {
                                                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__localTicks < 639605448000000000L)
                                                                                {
                                                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__localTicks < 639605484000000000L)
                                                                                    {
                                                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (__localTicks < 639732492000000000L)
                                                                                        {
                                                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                                                        }

                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__localTicks < 640863468000000000L)
                    {
                        if (__localTicks < 639919980000000000L)
                        {
                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__localTicks < 640046988000000000L)
                            {
                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 640234440000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 640234476000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 640367532000000000L)
                                        {
                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 640548936000000000L)
                                            {
                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 640548972000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 640682028000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__localTicks < 641940012000000000L)
                        {
                            if (__localTicks < 640996524000000000L)
                            {
                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 641183976000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 641184012000000000L)
                                    {
                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 641311020000000000L)
                                        {
                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 641498472000000000L)
                                            {
                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 641498508000000000L)
                                                {
                                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 641625516000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 641812968000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__localTicks < 641813004000000000L)
                                                            {
                                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__localTicks < 642127464000000000L)
                            {
                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__localTicks < 642127500000000000L)
                                {
                                    return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__localTicks < 642260556000000000L)
                                    {
                                        return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__localTicks < 642441960000000000L)
                                        {
                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__localTicks < 642441996000000000L)
                                            {
                                                return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__localTicks < 642575052000000000L)
                                                {
                                                    return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__localTicks < 642756456000000000L)
                                                    {
                                                        return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__localTicks < 642756492000000000L)
                                                        {
                                                            return new DateTime(__localTicks - 72000000000, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(__localTicks - 36000000000, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }

        }
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long __utcTicks = current.Ticks;
            if (__utcTicks < 634682340000000000L)
            {
                if (__utcTicks < 612288252000000000L)
                {
                    if (__utcTicks < 596346578200000000L)
                    {
                        return new DateTime(596346578200000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        if (__utcTicks < 604418904000000000L)
                        {
                            return new DateTime(604418904000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__utcTicks < 604551132000000000L)
                            {
                                return new DateTime(604551132000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 604721412000000000L)
                                {
                                    return new DateTime(604721412000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 604854468000000000L)
                                    {
                                        return new DateTime(604854468000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 605023848000000000L)
                                        {
                                            return new DateTime(605023848000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 605168964000000000L)
                                            {
                                                return new DateTime(605168964000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 605351304000000000L)
                                                {
                                                    return new DateTime(605351304000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 605543940000000000L)
                                                    {
                                                        return new DateTime(605543940000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(612288252000000000L, DateTimeKind.Utc);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__utcTicks < 614179620000000000L)
                    {
                        if (__utcTicks < 612783396000000000L)
                        {
                            return new DateTime(612783396000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__utcTicks < 612910404000000000L)
                            {
                                return new DateTime(612910404000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 613073700000000000L)
                                {
                                    return new DateTime(613073700000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 613230948000000000L)
                                    {
                                        return new DateTime(613230948000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 613388196000000000L)
                                        {
                                            return new DateTime(613388196000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 613571256000000000L)
                                            {
                                                return new DateTime(613571256000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 613729368000000000L)
                                                {
                                                    return new DateTime(613729368000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 613859076000000000L)
                                                    {
                                                        return new DateTime(613859076000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 614022372000000000L)
                                                        {
                                                            return new DateTime(614022372000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(614179620000000000L, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__utcTicks < 616744764000000000L)
                        {
                            if (__utcTicks < 614336868000000000L)
                            {
                                return new DateTime(614336868000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 614494116000000000L)
                                {
                                    return new DateTime(614494116000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 614651364000000000L)
                                    {
                                        return new DateTime(614651364000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 614814660000000000L)
                                        {
                                            return new DateTime(614814660000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 614965860000000000L)
                                            {
                                                return new DateTime(614965860000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 615136068000000000L)
                                                {
                                                    return new DateTime(615136068000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 615299364000000000L)
                                                    {
                                                        return new DateTime(615299364000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 616429404000000000L)
                                                        {
                                                            return new DateTime(616429404000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 616544280000000000L)
                                                            {
                                                                return new DateTime(616544280000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(616744764000000000L, DateTimeKind.Utc);
                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__utcTicks < 625217220000000000L)
                            {
                                if (__utcTicks < 616859640000000000L)
                                {
                                    return new DateTime(616859640000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 617070492000000000L)
                                    {
                                        return new DateTime(617070492000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 617173272000000000L)
                                        {
                                            return new DateTime(617173272000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 617385024000000000L)
                                            {
                                                return new DateTime(617385024000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 617487876000000000L)
                                                {
                                                    return new DateTime(617487876000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 624594240000000000L)
                                                    {
                                                        return new DateTime(624594240000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 624745476000000000L)
                                                        {
                                                            return new DateTime(624745476000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 624902724000000000L)
                                                            {
                                                                return new DateTime(624902724000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 625059972000000000L)
                                                                {
                                                                    return new DateTime(625059972000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__utcTicks < 626795748000000000L)
                                {
                                    if (__utcTicks < 625374468000000000L)
                                    {
                                        return new DateTime(625374468000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 625531716000000000L)
                                        {
                                            return new DateTime(625531716000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 625688964000000000L)
                                            {
                                                return new DateTime(625688964000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 625846212000000000L)
                                                {
                                                    return new DateTime(625846212000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 626009508000000000L)
                                                    {
                                                        return new DateTime(626009508000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 626166756000000000L)
                                                        {
                                                            return new DateTime(626166756000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 626324004000000000L)
                                                            {
                                                                return new DateTime(626324004000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 626481252000000000L)
                                                                {
                                                                    return new DateTime(626481252000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 626638500000000000L)
                                                                    {
                                                                        return new DateTime(626638500000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(626795748000000000L, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__utcTicks < 628374276000000000L)
                                    {
                                        if (__utcTicks < 626952996000000000L)
                                        {
                                            return new DateTime(626952996000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 627110244000000000L)
                                            {
                                                return new DateTime(627110244000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 627267492000000000L)
                                                {
                                                    return new DateTime(627267492000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 627424740000000000L)
                                                    {
                                                        return new DateTime(627424740000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 627581988000000000L)
                                                        {
                                                            return new DateTime(627581988000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 627739236000000000L)
                                                            {
                                                                return new DateTime(627739236000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 627902532000000000L)
                                                                {
                                                                    return new DateTime(627902532000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 628059780000000000L)
                                                                    {
                                                                        return new DateTime(628059780000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 628217028000000000L)
                                                                        {
                                                                            return new DateTime(628217028000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            return new DateTime(628374276000000000L, DateTimeKind.Utc);
                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (__utcTicks < 629952804000000000L)
                                        {
                                            if (__utcTicks < 628531524000000000L)
                                            {
                                                return new DateTime(628531524000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 628688772000000000L)
                                                {
                                                    return new DateTime(628688772000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 628846020000000000L)
                                                    {
                                                        return new DateTime(628846020000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 629003268000000000L)
                                                        {
                                                            return new DateTime(629003268000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 629160516000000000L)
                                                            {
                                                                return new DateTime(629160516000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 629317764000000000L)
                                                                {
                                                                    return new DateTime(629317764000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 629475012000000000L)
                                                                    {
                                                                        return new DateTime(629475012000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 629638308000000000L)
                                                                        {
                                                                            return new DateTime(629638308000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 629819748000000000L)
                                                                            {
                                                                                return new DateTime(629819748000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(629952804000000000L, DateTimeKind.Utc);
                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }
                                        else
                                        {
                                            if (__utcTicks < 631531332000000000L)
                                            {
                                                if (__utcTicks < 630134244000000000L)
                                                {
                                                    return new DateTime(630134244000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 630267300000000000L)
                                                    {
                                                        return new DateTime(630267300000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 630448740000000000L)
                                                        {
                                                            return new DateTime(630448740000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 630581796000000000L)
                                                            {
                                                                return new DateTime(630581796000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 630769284000000000L)
                                                                {
                                                                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 630896292000000000L)
                                                                    {
                                                                        return new DateTime(630896292000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 631083780000000000L)
                                                                        {
                                                                            return new DateTime(631083780000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 631210788000000000L)
                                                                            {
                                                                                return new DateTime(631210788000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 631398276000000000L)
                                                                                {
                                                                                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }
                                            else
                                            {
                                                if (__utcTicks < 633103812000000000L)
                                                {
                                                    if (__utcTicks < 631712772000000000L)
                                                    {
                                                        return new DateTime(631712772000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 631845828000000000L)
                                                        {
                                                            return new DateTime(631845828000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 632027268000000000L)
                                                            {
                                                                return new DateTime(632027268000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 632160324000000000L)
                                                                {
                                                                    return new DateTime(632160324000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 632347812000000000L)
                                                                    {
                                                                        return new DateTime(632347812000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 632474820000000000L)
                                                                        {
                                                                            return new DateTime(632474820000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 632662308000000000L)
                                                                            {
                                                                                return new DateTime(632662308000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 632789316000000000L)
                                                                                {
                                                                                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__utcTicks < 632976804000000000L)
                                                                                    {
                                                                                        return new DateTime(632976804000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(633103812000000000L, DateTimeKind.Utc);
                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }
                                                else
                                                {
                                                    if (__utcTicks < 633291300000000000L)
                                                    {
                                                        return new DateTime(633291300000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 633424356000000000L)
                                                        {
                                                            return new DateTime(633424356000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 633605796000000000L)
                                                            {
                                                                return new DateTime(633605796000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 633738852000000000L)
                                                                {
                                                                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 633920292000000000L)
                                                                    {
                                                                        return new DateTime(633920292000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (__utcTicks < 634053348000000000L)
                                                                        {
                                                                            return new DateTime(634053348000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (__utcTicks < 634240836000000000L)
                                                                            {
                                                                                return new DateTime(634240836000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (__utcTicks < 634367844000000000L)
                                                                                {
                                                                                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (__utcTicks < 634555332000000000L)
                                                                                    {
                                                                                        return new DateTime(634555332000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(634682340000000000L, DateTimeKind.Utc);
                                                                                    }

                                                                                }

                                                                            }

                                                                        }

                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }

            }
            else
            {
                if (__utcTicks < 636260868000000000L)
                {
                    if (__utcTicks < 634869828000000000L)
                    {
                        return new DateTime(634869828000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        if (__utcTicks < 635002884000000000L)
                        {
                            return new DateTime(635002884000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__utcTicks < 635184324000000000L)
                            {
                                return new DateTime(635184324000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 635317380000000000L)
                                {
                                    return new DateTime(635317380000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 635498820000000000L)
                                    {
                                        return new DateTime(635498820000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 635631876000000000L)
                                        {
                                            return new DateTime(635631876000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 635813316000000000L)
                                            {
                                                return new DateTime(635813316000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 635946372000000000L)
                                                {
                                                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 636133860000000000L)
                                                    {
                                                        return new DateTime(636133860000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(636260868000000000L, DateTimeKind.Utc);
                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

                }
                else
                {
                    if (__utcTicks < 637839396000000000L)
                    {
                        if (__utcTicks < 636448356000000000L)
                        {
                            return new DateTime(636448356000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (__utcTicks < 636575364000000000L)
                            {
                                return new DateTime(636575364000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 636762852000000000L)
                                {
                                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 636895908000000000L)
                                    {
                                        return new DateTime(636895908000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 637077348000000000L)
                                        {
                                            return new DateTime(637077348000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 637210404000000000L)
                                            {
                                                return new DateTime(637210404000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 637391844000000000L)
                                                {
                                                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 637524900000000000L)
                                                    {
                                                        return new DateTime(637524900000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 637712388000000000L)
                                                        {
                                                            return new DateTime(637712388000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(637839396000000000L, DateTimeKind.Utc);
                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }
                    else
                    {
                        if (__utcTicks < 639417924000000000L)
                        {
                            if (__utcTicks < 638026884000000000L)
                            {
                                return new DateTime(638026884000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (__utcTicks < 638153892000000000L)
                                {
                                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 638341380000000000L)
                                    {
                                        return new DateTime(638341380000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 638474436000000000L)
                                        {
                                            return new DateTime(638474436000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 638655876000000000L)
                                            {
                                                return new DateTime(638655876000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 638788932000000000L)
                                                {
                                                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 638970372000000000L)
                                                    {
                                                        return new DateTime(638970372000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 639103428000000000L)
                                                        {
                                                            return new DateTime(639103428000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 639284868000000000L)
                                                            {
                                                                return new DateTime(639284868000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(639417924000000000L, DateTimeKind.Utc);
                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }
                        else
                        {
                            if (__utcTicks < 640996452000000000L)
                            {
                                if (__utcTicks < 639605412000000000L)
                                {
                                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (__utcTicks < 639732420000000000L)
                                    {
                                        return new DateTime(639732420000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 639919908000000000L)
                                        {
                                            return new DateTime(639919908000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 640046916000000000L)
                                            {
                                                return new DateTime(640046916000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 640234404000000000L)
                                                {
                                                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 640367460000000000L)
                                                    {
                                                        return new DateTime(640367460000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 640548900000000000L)
                                                        {
                                                            return new DateTime(640548900000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 640681956000000000L)
                                                            {
                                                                return new DateTime(640681956000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 640863396000000000L)
                                                                {
                                                                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }

                            }
                            else
                            {
                                if (__utcTicks < 642574980000000000L)
                                {
                                    if (__utcTicks < 641183940000000000L)
                                    {
                                        return new DateTime(641183940000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (__utcTicks < 641310948000000000L)
                                        {
                                            return new DateTime(641310948000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (__utcTicks < 641498436000000000L)
                                            {
                                                return new DateTime(641498436000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (__utcTicks < 641625444000000000L)
                                                {
                                                    return new DateTime(641625444000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (__utcTicks < 641812932000000000L)
                                                    {
                                                        return new DateTime(641812932000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (__utcTicks < 641939940000000000L)
                                                        {
                                                            return new DateTime(641939940000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (__utcTicks < 642127428000000000L)
                                                            {
                                                                return new DateTime(642127428000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (__utcTicks < 642260484000000000L)
                                                                {
                                                                    return new DateTime(642260484000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (__utcTicks < 642441924000000000L)
                                                                    {
                                                                        return new DateTime(642441924000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(642574980000000000L, DateTimeKind.Utc);
                                                                    }

                                                                }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    if (__utcTicks < 642756420000000000L)
                                    {
                                        return new DateTime(642756420000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(642815100000000000L, DateTimeKind.Utc);
                                    }

                                }

                            }

                        }

                    }

                }

            }

        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            return _utcThresholds;
        }

        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var __list = new List<ITimeZoneThreshold>();
            var __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(4580, "LMT"));
            var __threshold = new TimeZoneThreshold(1569969820L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2377202400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2390425200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2407453200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2420758800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2429910000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2437696800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2452208400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2470442400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2489706000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3164137200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3213651600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3226352400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3242682000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3258406800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3274131600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3281986800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3292437600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3308248800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3321219600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3337549200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3353274000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3368998800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3384723600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3400448400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3416778000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3431898000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3448918800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3465248400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3578252400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3589740000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3609788400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3621276000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3642361200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3652639200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3673814400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3684099600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4394736000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4409859600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4425584400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4441309200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4457034000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4472758800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4488483600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4504208400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4519933200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4536262800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4551987600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4567712400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4583437200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4599162000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4614886800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4630611600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4646336400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4662061200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4677786000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4693510800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4709235600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4725565200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4741290000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4757014800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4772739600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4788464400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4804189200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4819914000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4835638800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4851363600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4867088400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4882813200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4899142800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4917286800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4930592400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4948736400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4962042000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4980186000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4993491600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5012240400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5024941200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5043690000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5056390800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5075139600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5088445200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5106589200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5119894800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5138038800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5151344400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5170093200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5182794000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5201542800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5214243600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5232992400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5245693200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5264442000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5277747600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5295891600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5309197200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5327341200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5340646800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5359395600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5372096400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5390845200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5403546000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5422294800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5435600400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5453744400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5467050000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5485194000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5498499600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5516643600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5529949200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5548698000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5561398800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5580147600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5592848400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5611597200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5624902800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5643046800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5656352400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5674496400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5687802000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5706550800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5719251600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5738000400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5750701200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5769450000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5782755600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5800899600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5814205200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5832349200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5845654800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5863798800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5877104400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5895853200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5908554000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5927302800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5940003600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5958752400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5972058000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5990202000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6003507600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6021651600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6034957200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6053706000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6066406800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6085155600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6097856400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6116605200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6129306000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6148054800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6161360400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6179504400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6192810000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6210954000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6216822000L, __offsets);
            __list.Add(__threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(__list);
        }

        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }

            return _localThresholds;
        }

        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var __list = new List<ITimeZoneThreshold>();
            var __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(4580, "LMT"));
            var __threshold = new TimeZoneThreshold(1569973420L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2377209600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2390428800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2390432400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2407460400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2420762400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2420766000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2429913600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2437704000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2452212000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2452215600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2470449600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(2489709600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(2489713200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3164144400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3213655200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3213658800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3226359600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3242685600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3242689200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3258414000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3274135200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3274138800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3281990400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3292444800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3308252400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3308256000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3321226800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3337552800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3337556400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3353281200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3369002400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3369006000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3384730800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3400452000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3400455600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3416785200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3431901600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3431905200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3448926000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3465252000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3465255600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3578259600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3589743600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3589747200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3609795600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3621279600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3621283200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3642368400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3652642800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3652646400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3673821600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(3684103200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(3684106800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4394743200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4409863200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4409866800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4425591600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4441312800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4441316400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4457041200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4472762400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4472766000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4488490800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4504212000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4504215600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4519940400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4536266400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4536270000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4551994800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4567716000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4567719600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4583444400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4599165600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4599169200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4614894000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4630615200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4630618800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4646343600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4662064800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4662068400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4677793200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4693514400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4693518000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4709242800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4725568800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4725572400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4741297200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4757018400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4757022000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4772746800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4788468000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4788471600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4804196400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4819917600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4819921200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4835646000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4851367200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4851370800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4867095600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4882816800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4882820400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4899150000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4917290400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4917294000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4930599600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4948740000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4948743600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4962049200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(4980189600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4980193200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(4993498800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5012244000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5012247600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5024948400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5043693600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5043697200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5056398000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5075143200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5075146800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5088452400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5106592800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5106596400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5119902000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5138042400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5138046000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5151351600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5170096800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5170100400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5182801200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5201546400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5201550000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5214250800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5232996000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5232999600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5245700400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5264445600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5264449200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5277754800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5295895200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5295898800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5309204400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5327344800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5327348400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5340654000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5359399200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5359402800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5372103600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5390848800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5390852400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5403553200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5422298400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5422302000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5435607600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5453748000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5453751600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5467057200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5485197600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5485201200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5498506800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5516647200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5516650800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5529956400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5548701600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5548705200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5561406000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5580151200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5580154800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5592855600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5611600800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5611604400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5624910000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5643050400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5643054000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5656359600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5674500000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5674503600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5687809200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5706554400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5706558000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5719258800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5738004000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5738007600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5750708400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5769453600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5769457200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5782762800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5800903200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5800906800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5814212400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5832352800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5832356400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5845662000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5863802400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5863806000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5877111600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5895856800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5895860400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5908561200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5927306400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5927310000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5940010800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5958756000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5958759600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5972065200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(5990205600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(5990209200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6003514800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6021655200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6021658800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6034964400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6053709600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6053713200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6066414000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6085159200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6085162800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6097863600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6116608800L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6116612400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6129313200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6148058400L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6148062000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6161367600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6179508000L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6179511600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6192817200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __threshold = new TimeZoneThreshold(6210957600L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(7200, "CEST"));
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6210961200L, __offsets);
            __list.Add(__threshold);
            __offsets = new List<ITimeZoneOffset>();
            __offsets.Add(new TimeZoneOffset(3600, "CET"));
            __threshold = new TimeZoneThreshold(6216825600L, __offsets);
            __list.Add(__threshold);
            return new ReadOnlyCollection<ITimeZoneThreshold>(__list);
        }

        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }

                return _infoObj;
            }
        }

        private readonly object _lockInfoObj = new object();
    }
}
