using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

#pragma warning disable 1591

namespace DorroRio.TimeZone
{
    internal sealed class Converter153 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();

        public string TimeZoneId { get { return "153"; } }
        public string TimeZoneName { get { return "Europe/Copenhagen"; } }

        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            var utcTicks = utc.Ticks;
            if (utcTicks < 613388196000000000L)
            {
                if (utcTicks < 596110721800000000L)
                {
                    return new DateTime(utcTicks + 30200000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    if (utcTicks < 597373025800000000L)
                    {
                        return new DateTime(utcTicks + 30200000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        if (utcTicks < 604431000000000000L)
                        {
                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (utcTicks < 604551060000000000L)
                            {
                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (utcTicks < 612004860000000000L)
                                {
                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (utcTicks < 612783396000000000L)
                                    {
                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 612910404000000000L)
                                        {
                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 613073700000000000L)
                                            {
                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 613230948000000000L)
                                                {
                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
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
                if (utcTicks < 624594276000000000L)
                {
                    if (utcTicks < 613545444000000000L)
                    {
                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        if (utcTicks < 613662084000000000L)
                        {
                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (utcTicks < 613885860000000000L)
                            {
                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (utcTicks < 613992132000000000L)
                                {
                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (utcTicks < 614203812000000000L)
                                    {
                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 614288484000000000L)
                                        {
                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 614524356000000000L)
                                            {
                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 614602980000000000L)
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                    if (utcTicks < 626166756000000000L)
                    {
                        if (utcTicks < 624745476000000000L)
                        {
                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            if (utcTicks < 624902724000000000L)
                            {
                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (utcTicks < 625059972000000000L)
                                {
                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (utcTicks < 625217220000000000L)
                                    {
                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 625374468000000000L)
                                        {
                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 625531716000000000L)
                                            {
                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 625688964000000000L)
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 625846212000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 626009508000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                        if (utcTicks < 627739236000000000L)
                        {
                            if (utcTicks < 626324004000000000L)
                            {
                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                if (utcTicks < 626481252000000000L)
                                {
                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (utcTicks < 626638500000000000L)
                                    {
                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 626795748000000000L)
                                        {
                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 626952996000000000L)
                                            {
                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 627110244000000000L)
                                                {
                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 627267492000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 627424740000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 627581988000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                            if (utcTicks < 629317764000000000L)
                            {
                                if (utcTicks < 627902532000000000L)
                                {
                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    if (utcTicks < 628059780000000000L)
                                    {
                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 628217028000000000L)
                                        {
                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 628374276000000000L)
                                            {
                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 628531524000000000L)
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 628688772000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 628846020000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 629003268000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 629160516000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                if (utcTicks < 630896292000000000L)
                                {
                                    if (utcTicks < 629475012000000000L)
                                    {
                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        if (utcTicks < 629638308000000000L)
                                        {
                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 629819748000000000L)
                                            {
                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 629952804000000000L)
                                                {
                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 630134244000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 630267300000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 630448740000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 630581796000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 630769284000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                    if (utcTicks < 632474820000000000L)
                                    {
                                        if (utcTicks < 631083780000000000L)
                                        {
                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            if (utcTicks < 631210788000000000L)
                                            {
                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 631398276000000000L)
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 631531332000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 631712772000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 631845828000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 632027268000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 632160324000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 632347812000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                        if (utcTicks < 634053348000000000L)
                                        {
                                            if (utcTicks < 632662308000000000L)
                                            {
                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                if (utcTicks < 632789316000000000L)
                                                {
                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 632976804000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 633103812000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 633291300000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 633424356000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 633605796000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 633738852000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 633920292000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                            if (utcTicks < 635631876000000000L)
                                            {
                                                if (utcTicks < 634240836000000000L)
                                                {
                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    if (utcTicks < 634367844000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 634555332000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 634682340000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 634869828000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 635002884000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 635184324000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 635317380000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 635498820000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                                if (utcTicks < 637210404000000000L)
                                                {
                                                    if (utcTicks < 635813316000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        if (utcTicks < 635946372000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 636133860000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 636260868000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 636448356000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 636575364000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 636762852000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 636895908000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (utcTicks < 637077348000000000L)
                                                                                    {
                                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                                    if (utcTicks < 638788932000000000L)
                                                    {
                                                        if (utcTicks < 637391844000000000L)
                                                        {
                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                        }
                                                        else
                                                        {
                                                            if (utcTicks < 637524900000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 637712388000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 637839396000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 638026884000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 638153892000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 638341380000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (utcTicks < 638474436000000000L)
                                                                                    {
                                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (utcTicks < 638655876000000000L)
                                                                                        {
                                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                                        if (utcTicks < 640367460000000000L)
                                                        {
                                                            if (utcTicks < 638970372000000000L)
                                                            {
                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                            }
                                                            else
                                                            {
                                                                if (utcTicks < 639103428000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 639284868000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 639417924000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 639605412000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 639732420000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (utcTicks < 639919908000000000L)
                                                                                    {
                                                                                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (utcTicks < 640046916000000000L)
                                                                                        {
                                                                                            return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (utcTicks < 640234404000000000L)
                                                                                            {
                                                                                                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                                            if (utcTicks < 641939940000000000L)
                                                            {
                                                                if (utcTicks < 640548900000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 640681956000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 640863396000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 640996452000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 641183940000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (utcTicks < 641310948000000000L)
                                                                                    {
                                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (utcTicks < 641498436000000000L)
                                                                                        {
                                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (utcTicks < 641625444000000000L)
                                                                                            {
                                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (utcTicks < 641812932000000000L)
                                                                                                {
                                                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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
                                                                if (utcTicks < 642127428000000000L)
                                                                {
                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                }
                                                                else
                                                                {
                                                                    if (utcTicks < 642260484000000000L)
                                                                    {
                                                                        return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (utcTicks < 642441924000000000L)
                                                                        {
                                                                            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (utcTicks < 642574980000000000L)
                                                                            {
                                                                                return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (utcTicks < 642756420000000000L)
                                                                                {
                                                                                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(utcTicks + 36000000000L, DateTimeKind.Unspecified);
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

        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            var localTicks = local.Ticks;
            if (localTicks < 632160396000000000L)
            {
                if (localTicks < 613073736000000000L)
                {
                    if (localTicks < 596110752000000000L)
                    {
                        return new DateTime(Math.Max(localTicks - 30200000000L, 0L), DateTimeKind.Utc);
                    }
                    else
                    {
                        if (localTicks < 597373061800000000L)
                        {
                            return new DateTime(localTicks - 30200000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (localTicks < 604431072000000000L)
                            {
                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (localTicks < 604551096000000000L)
                                {
                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 604551132000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 612004932000000000L)
                                        {
                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 612783432000000000L)
                                            {
                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 612783468000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 612910476000000000L)
                                                    {
                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                    if (localTicks < 613992204000000000L)
                    {
                        if (localTicks < 613073772000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (localTicks < 613231020000000000L)
                            {
                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (localTicks < 613388232000000000L)
                                {
                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 613388268000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 613545516000000000L)
                                        {
                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 613662120000000000L)
                                            {
                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 613662156000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 613885932000000000L)
                                                    {
                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                        if (localTicks < 624745548000000000L)
                        {
                            if (localTicks < 614203884000000000L)
                            {
                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (localTicks < 614288520000000000L)
                                {
                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 614288556000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 614524428000000000L)
                                        {
                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 614603016000000000L)
                                            {
                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 614603052000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 624511296000000000L)
                                                    {
                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 624594348000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                            if (localTicks < 625846284000000000L)
                            {
                                if (localTicks < 624902796000000000L)
                                {
                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 625060008000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 625060044000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 625217292000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 625374504000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 625374540000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 625531788000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 625689000000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 625689036000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                                if (localTicks < 626953032000000000L)
                                {
                                    if (localTicks < 626009544000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 626009580000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 626166828000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 626324040000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 626324076000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 626481324000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 626638536000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 626638572000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 626795820000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                    if (localTicks < 627902604000000000L)
                                    {
                                        if (localTicks < 626953068000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 627110316000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 627267528000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 627267564000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 627424812000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 627582024000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 627582060000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 627739308000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                        if (localTicks < 629003340000000000L)
                                        {
                                            if (localTicks < 628059852000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 628217064000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 628217100000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 628374348000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 628531560000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 628531596000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 628688844000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 628846056000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 628846092000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                                            if (localTicks < 630134280000000000L)
                                            {
                                                if (localTicks < 629160552000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 629160588000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 629317836000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 629475048000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 629475084000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 629638380000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 629819784000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 629819820000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 629952876000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                                if (localTicks < 631083852000000000L)
                                                {
                                                    if (localTicks < 630134316000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 630267372000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 630448776000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 630448812000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 630581868000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 630769320000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 630769356000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 630896364000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                                    if (localTicks < 631210860000000000L)
                                                    {
                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 631398312000000000L)
                                                        {
                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 631398348000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 631531404000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 631712808000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 631712844000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 631845900000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 632027304000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (localTicks < 632027340000000000L)
                                                                                    {
                                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                if (localTicks < 642756456000000000L)
                {
                    if (localTicks < 633291336000000000L)
                    {
                        if (localTicks < 632347848000000000L)
                        {
                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (localTicks < 632347884000000000L)
                            {
                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (localTicks < 632474892000000000L)
                                {
                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 632662344000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 632662380000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 632789388000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 632976840000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 632976876000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 633103884000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                        if (localTicks < 634240908000000000L)
                        {
                            if (localTicks < 633291372000000000L)
                            {
                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (localTicks < 633424428000000000L)
                                {
                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 633605832000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 633605868000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 633738924000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 633920328000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 633920364000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 634053420000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                            if (localTicks < 635317452000000000L)
                            {
                                if (localTicks < 634367916000000000L)
                                {
                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (localTicks < 634555368000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 634555404000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 634682412000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 634869864000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 634869900000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 635002956000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 635184360000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 635184396000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                                if (localTicks < 636448392000000000L)
                                {
                                    if (localTicks < 635498856000000000L)
                                    {
                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (localTicks < 635498892000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 635631948000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 635813352000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 635813388000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 635946444000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 636133896000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 636133932000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 636260940000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                    if (localTicks < 637391916000000000L)
                                    {
                                        if (localTicks < 636448428000000000L)
                                        {
                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (localTicks < 636575436000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 636762888000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 636762924000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 636895980000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 637077384000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 637077420000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 637210476000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                        if (localTicks < 638474508000000000L)
                                        {
                                            if (localTicks < 637524972000000000L)
                                            {
                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (localTicks < 637712424000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 637712460000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 637839468000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 638026920000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 638026956000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 638153964000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 638341416000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 638341452000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                                            if (localTicks < 639605448000000000L)
                                            {
                                                if (localTicks < 638655912000000000L)
                                                {
                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (localTicks < 638655948000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 638789004000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 638970408000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 638970444000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 639103500000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 639284904000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 639284940000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 639417996000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                                if (localTicks < 640548972000000000L)
                                                {
                                                    if (localTicks < 639605484000000000L)
                                                    {
                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 639732492000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 639919944000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 639919980000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 640046988000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 640234440000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 640234476000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 640367532000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                                                    if (localTicks < 641625516000000000L)
                                                    {
                                                        if (localTicks < 640682028000000000L)
                                                        {
                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 640863432000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 640863468000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 640996524000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 641183976000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 641184012000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 641311020000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (localTicks < 641498472000000000L)
                                                                                    {
                                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (localTicks < 641498508000000000L)
                                                                                        {
                                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
                                                        if (localTicks < 641812968000000000L)
                                                        {
                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (localTicks < 641813004000000000L)
                                                            {
                                                                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (localTicks < 641940012000000000L)
                                                                {
                                                                    return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (localTicks < 642127464000000000L)
                                                                    {
                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (localTicks < 642127500000000000L)
                                                                        {
                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (localTicks < 642260556000000000L)
                                                                            {
                                                                                return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (localTicks < 642441960000000000L)
                                                                                {
                                                                                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (localTicks < 642441996000000000L)
                                                                                    {
                                                                                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (localTicks < 642575052000000000L)
                                                                                        {
                                                                                            return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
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
                    if (localTicks < 642756492000000000L)
                    {
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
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
            var currentTicks = current.Ticks;
            if (currentTicks < 613545444000000000L)
            {
                if (currentTicks < 597373025800000000L)
                {
                    return new DateTime(597373025800000000L, DateTimeKind.Utc);
                }
                else
                {
                    if (currentTicks < 604431000000000000L)
                    {
                        return new DateTime(604431000000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        if (currentTicks < 604551060000000000L)
                        {
                            return new DateTime(604551060000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (currentTicks < 612004860000000000L)
                            {
                                return new DateTime(612004860000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (currentTicks < 612783396000000000L)
                                {
                                    return new DateTime(612783396000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (currentTicks < 612910404000000000L)
                                    {
                                        return new DateTime(612910404000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 613073700000000000L)
                                        {
                                            return new DateTime(613073700000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 613230948000000000L)
                                            {
                                                return new DateTime(613230948000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 613388196000000000L)
                                                {
                                                    return new DateTime(613388196000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    return new DateTime(613545444000000000L, DateTimeKind.Utc);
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
                if (currentTicks < 624902724000000000L)
                {
                    if (currentTicks < 613662084000000000L)
                    {
                        return new DateTime(613662084000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        if (currentTicks < 613885860000000000L)
                        {
                            return new DateTime(613885860000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (currentTicks < 613992132000000000L)
                            {
                                return new DateTime(613992132000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (currentTicks < 614203812000000000L)
                                {
                                    return new DateTime(614203812000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (currentTicks < 614288484000000000L)
                                    {
                                        return new DateTime(614288484000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 614524356000000000L)
                                        {
                                            return new DateTime(614524356000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 614602980000000000L)
                                            {
                                                return new DateTime(614602980000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 624594276000000000L)
                                                {
                                                    return new DateTime(624594276000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 624745476000000000L)
                                                    {
                                                        return new DateTime(624745476000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(624902724000000000L, DateTimeKind.Utc);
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
                    if (currentTicks < 626481252000000000L)
                    {
                        if (currentTicks < 625059972000000000L)
                        {
                            return new DateTime(625059972000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            if (currentTicks < 625217220000000000L)
                            {
                                return new DateTime(625217220000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (currentTicks < 625374468000000000L)
                                {
                                    return new DateTime(625374468000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (currentTicks < 625531716000000000L)
                                    {
                                        return new DateTime(625531716000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 625688964000000000L)
                                        {
                                            return new DateTime(625688964000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 625846212000000000L)
                                            {
                                                return new DateTime(625846212000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 626009508000000000L)
                                                {
                                                    return new DateTime(626009508000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 626166756000000000L)
                                                    {
                                                        return new DateTime(626166756000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 626324004000000000L)
                                                        {
                                                            return new DateTime(626324004000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(626481252000000000L, DateTimeKind.Utc);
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
                        if (currentTicks < 628059780000000000L)
                        {
                            if (currentTicks < 626638500000000000L)
                            {
                                return new DateTime(626638500000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                if (currentTicks < 626795748000000000L)
                                {
                                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (currentTicks < 626952996000000000L)
                                    {
                                        return new DateTime(626952996000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 627110244000000000L)
                                        {
                                            return new DateTime(627110244000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 627267492000000000L)
                                            {
                                                return new DateTime(627267492000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 627424740000000000L)
                                                {
                                                    return new DateTime(627424740000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 627581988000000000L)
                                                    {
                                                        return new DateTime(627581988000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 627739236000000000L)
                                                        {
                                                            return new DateTime(627739236000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 627902532000000000L)
                                                            {
                                                                return new DateTime(627902532000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                return new DateTime(628059780000000000L, DateTimeKind.Utc);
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
                            if (currentTicks < 629638308000000000L)
                            {
                                if (currentTicks < 628217028000000000L)
                                {
                                    return new DateTime(628217028000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    if (currentTicks < 628374276000000000L)
                                    {
                                        return new DateTime(628374276000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 628531524000000000L)
                                        {
                                            return new DateTime(628531524000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 628688772000000000L)
                                            {
                                                return new DateTime(628688772000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 628846020000000000L)
                                                {
                                                    return new DateTime(628846020000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 629003268000000000L)
                                                    {
                                                        return new DateTime(629003268000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 629160516000000000L)
                                                        {
                                                            return new DateTime(629160516000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 629317764000000000L)
                                                            {
                                                                return new DateTime(629317764000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 629475012000000000L)
                                                                {
                                                                    return new DateTime(629475012000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    return new DateTime(629638308000000000L, DateTimeKind.Utc);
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
                                if (currentTicks < 631210788000000000L)
                                {
                                    if (currentTicks < 629819748000000000L)
                                    {
                                        return new DateTime(629819748000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        if (currentTicks < 629952804000000000L)
                                        {
                                            return new DateTime(629952804000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 630134244000000000L)
                                            {
                                                return new DateTime(630134244000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 630267300000000000L)
                                                {
                                                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 630448740000000000L)
                                                    {
                                                        return new DateTime(630448740000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 630581796000000000L)
                                                        {
                                                            return new DateTime(630581796000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 630769284000000000L)
                                                            {
                                                                return new DateTime(630769284000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 630896292000000000L)
                                                                {
                                                                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 631083780000000000L)
                                                                    {
                                                                        return new DateTime(631083780000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        return new DateTime(631210788000000000L, DateTimeKind.Utc);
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
                                    if (currentTicks < 632789316000000000L)
                                    {
                                        if (currentTicks < 631398276000000000L)
                                        {
                                            return new DateTime(631398276000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            if (currentTicks < 631531332000000000L)
                                            {
                                                return new DateTime(631531332000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 631712772000000000L)
                                                {
                                                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 631845828000000000L)
                                                    {
                                                        return new DateTime(631845828000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 632027268000000000L)
                                                        {
                                                            return new DateTime(632027268000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 632160324000000000L)
                                                            {
                                                                return new DateTime(632160324000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 632347812000000000L)
                                                                {
                                                                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 632474820000000000L)
                                                                    {
                                                                        return new DateTime(632474820000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 632662308000000000L)
                                                                        {
                                                                            return new DateTime(632662308000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            return new DateTime(632789316000000000L, DateTimeKind.Utc);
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
                                        if (currentTicks < 634367844000000000L)
                                        {
                                            if (currentTicks < 632976804000000000L)
                                            {
                                                return new DateTime(632976804000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                if (currentTicks < 633103812000000000L)
                                                {
                                                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 633291300000000000L)
                                                    {
                                                        return new DateTime(633291300000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 633424356000000000L)
                                                        {
                                                            return new DateTime(633424356000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 633605796000000000L)
                                                            {
                                                                return new DateTime(633605796000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 633738852000000000L)
                                                                {
                                                                    return new DateTime(633738852000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 633920292000000000L)
                                                                    {
                                                                        return new DateTime(633920292000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 634053348000000000L)
                                                                        {
                                                                            return new DateTime(634053348000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 634240836000000000L)
                                                                            {
                                                                                return new DateTime(634240836000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                return new DateTime(634367844000000000L, DateTimeKind.Utc);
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
                                            if (currentTicks < 635946372000000000L)
                                            {
                                                if (currentTicks < 634555332000000000L)
                                                {
                                                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    if (currentTicks < 634682340000000000L)
                                                    {
                                                        return new DateTime(634682340000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 634869828000000000L)
                                                        {
                                                            return new DateTime(634869828000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 635002884000000000L)
                                                            {
                                                                return new DateTime(635002884000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 635184324000000000L)
                                                                {
                                                                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 635317380000000000L)
                                                                    {
                                                                        return new DateTime(635317380000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 635498820000000000L)
                                                                        {
                                                                            return new DateTime(635498820000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 635631876000000000L)
                                                                            {
                                                                                return new DateTime(635631876000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (currentTicks < 635813316000000000L)
                                                                                {
                                                                                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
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
                                                if (currentTicks < 637524900000000000L)
                                                {
                                                    if (currentTicks < 636133860000000000L)
                                                    {
                                                        return new DateTime(636133860000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        if (currentTicks < 636260868000000000L)
                                                        {
                                                            return new DateTime(636260868000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 636448356000000000L)
                                                            {
                                                                return new DateTime(636448356000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 636575364000000000L)
                                                                {
                                                                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 636762852000000000L)
                                                                    {
                                                                        return new DateTime(636762852000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 636895908000000000L)
                                                                        {
                                                                            return new DateTime(636895908000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 637077348000000000L)
                                                                            {
                                                                                return new DateTime(637077348000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (currentTicks < 637210404000000000L)
                                                                                {
                                                                                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (currentTicks < 637391844000000000L)
                                                                                    {
                                                                                        return new DateTime(637391844000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        return new DateTime(637524900000000000L, DateTimeKind.Utc);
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
                                                    if (currentTicks < 639103428000000000L)
                                                    {
                                                        if (currentTicks < 637712388000000000L)
                                                        {
                                                            return new DateTime(637712388000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            if (currentTicks < 637839396000000000L)
                                                            {
                                                                return new DateTime(637839396000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 638026884000000000L)
                                                                {
                                                                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 638153892000000000L)
                                                                    {
                                                                        return new DateTime(638153892000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 638341380000000000L)
                                                                        {
                                                                            return new DateTime(638341380000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 638474436000000000L)
                                                                            {
                                                                                return new DateTime(638474436000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (currentTicks < 638655876000000000L)
                                                                                {
                                                                                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (currentTicks < 638788932000000000L)
                                                                                    {
                                                                                        return new DateTime(638788932000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (currentTicks < 638970372000000000L)
                                                                                        {
                                                                                            return new DateTime(638970372000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            return new DateTime(639103428000000000L, DateTimeKind.Utc);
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
                                                        if (currentTicks < 640681956000000000L)
                                                        {
                                                            if (currentTicks < 639284868000000000L)
                                                            {
                                                                return new DateTime(639284868000000000L, DateTimeKind.Utc);
                                                            }
                                                            else
                                                            {
                                                                if (currentTicks < 639417924000000000L)
                                                                {
                                                                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 639605412000000000L)
                                                                    {
                                                                        return new DateTime(639605412000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 639732420000000000L)
                                                                        {
                                                                            return new DateTime(639732420000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 639919908000000000L)
                                                                            {
                                                                                return new DateTime(639919908000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (currentTicks < 640046916000000000L)
                                                                                {
                                                                                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (currentTicks < 640234404000000000L)
                                                                                    {
                                                                                        return new DateTime(640234404000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (currentTicks < 640367460000000000L)
                                                                                        {
                                                                                            return new DateTime(640367460000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (currentTicks < 640548900000000000L)
                                                                                            {
                                                                                                return new DateTime(640548900000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                return new DateTime(640681956000000000L, DateTimeKind.Utc);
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
                                                            if (currentTicks < 642260484000000000L)
                                                            {
                                                                if (currentTicks < 640863396000000000L)
                                                                {
                                                                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 640996452000000000L)
                                                                    {
                                                                        return new DateTime(640996452000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 641183940000000000L)
                                                                        {
                                                                            return new DateTime(641183940000000000L, DateTimeKind.Utc);
                                                                        }
                                                                        else
                                                                        {
                                                                            if (currentTicks < 641310948000000000L)
                                                                            {
                                                                                return new DateTime(641310948000000000L, DateTimeKind.Utc);
                                                                            }
                                                                            else
                                                                            {
                                                                                if (currentTicks < 641498436000000000L)
                                                                                {
                                                                                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (currentTicks < 641625444000000000L)
                                                                                    {
                                                                                        return new DateTime(641625444000000000L, DateTimeKind.Utc);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (currentTicks < 641812932000000000L)
                                                                                        {
                                                                                            return new DateTime(641812932000000000L, DateTimeKind.Utc);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (currentTicks < 641939940000000000L)
                                                                                            {
                                                                                                return new DateTime(641939940000000000L, DateTimeKind.Utc);
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (currentTicks < 642127428000000000L)
                                                                                                {
                                                                                                    return new DateTime(642127428000000000L, DateTimeKind.Utc);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    return new DateTime(642260484000000000L, DateTimeKind.Utc);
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
                                                                if (currentTicks < 642441924000000000L)
                                                                {
                                                                    return new DateTime(642441924000000000L, DateTimeKind.Utc);
                                                                }
                                                                else
                                                                {
                                                                    if (currentTicks < 642574980000000000L)
                                                                    {
                                                                        return new DateTime(642574980000000000L, DateTimeKind.Utc);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (currentTicks < 642756420000000000L)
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
                                        }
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
            var returnValue = new List<ITimeZoneThreshold>();

            var _offsets1546384180 = new List<ITimeZoneOffset>();
            _offsets1546384180.Add(new TimeZoneOffset(3020, "LMT"));
            ITimeZoneThreshold _threshold1546384180 = new TimeZoneThreshold(1546384180, _offsets1546384180);
            returnValue.Add(_threshold1546384180);
            var _offsets1672614580 = new List<ITimeZoneOffset>();
            _offsets1672614580.Add(new TimeZoneOffset(3020, "CMT"));
            ITimeZoneThreshold _threshold1672614580 = new TimeZoneThreshold(1672614580, _offsets1672614580);
            returnValue.Add(_threshold1672614580);
            var _offsets2378412000 = new List<ITimeZoneOffset>();
            _offsets2378412000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold2378412000 = new TimeZoneThreshold(2378412000, _offsets2378412000);
            returnValue.Add(_threshold2378412000);
            var _offsets2390418000 = new List<ITimeZoneOffset>();
            _offsets2390418000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold2390418000 = new TimeZoneThreshold(2390418000, _offsets2390418000);
            returnValue.Add(_threshold2390418000);
            var _offsets3135798000 = new List<ITimeZoneOffset>();
            _offsets3135798000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3135798000 = new TimeZoneThreshold(3135798000, _offsets3135798000);
            returnValue.Add(_threshold3135798000);
            var _offsets3213651600 = new List<ITimeZoneOffset>();
            _offsets3213651600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3213651600 = new TimeZoneThreshold(3213651600, _offsets3213651600);
            returnValue.Add(_threshold3213651600);
            var _offsets3226352400 = new List<ITimeZoneOffset>();
            _offsets3226352400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3226352400 = new TimeZoneThreshold(3226352400, _offsets3226352400);
            returnValue.Add(_threshold3226352400);
            var _offsets3242682000 = new List<ITimeZoneOffset>();
            _offsets3242682000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3242682000 = new TimeZoneThreshold(3242682000, _offsets3242682000);
            returnValue.Add(_threshold3242682000);
            var _offsets3258406800 = new List<ITimeZoneOffset>();
            _offsets3258406800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3258406800 = new TimeZoneThreshold(3258406800, _offsets3258406800);
            returnValue.Add(_threshold3258406800);
            var _offsets3274131600 = new List<ITimeZoneOffset>();
            _offsets3274131600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3274131600 = new TimeZoneThreshold(3274131600, _offsets3274131600);
            returnValue.Add(_threshold3274131600);
            var _offsets3289856400 = new List<ITimeZoneOffset>();
            _offsets3289856400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3289856400 = new TimeZoneThreshold(3289856400, _offsets3289856400);
            returnValue.Add(_threshold3289856400);
            var _offsets3301520400 = new List<ITimeZoneOffset>();
            _offsets3301520400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3301520400 = new TimeZoneThreshold(3301520400, _offsets3301520400);
            returnValue.Add(_threshold3301520400);
            var _offsets3323898000 = new List<ITimeZoneOffset>();
            _offsets3323898000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3323898000 = new TimeZoneThreshold(3323898000, _offsets3323898000);
            returnValue.Add(_threshold3323898000);
            var _offsets3334525200 = new List<ITimeZoneOffset>();
            _offsets3334525200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3334525200 = new TimeZoneThreshold(3334525200, _offsets3334525200);
            returnValue.Add(_threshold3334525200);
            var _offsets3355693200 = new List<ITimeZoneOffset>();
            _offsets3355693200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3355693200 = new TimeZoneThreshold(3355693200, _offsets3355693200);
            returnValue.Add(_threshold3355693200);
            var _offsets3364160400 = new List<ITimeZoneOffset>();
            _offsets3364160400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3364160400 = new TimeZoneThreshold(3364160400, _offsets3364160400);
            returnValue.Add(_threshold3364160400);
            var _offsets3387747600 = new List<ITimeZoneOffset>();
            _offsets3387747600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3387747600 = new TimeZoneThreshold(3387747600, _offsets3387747600);
            returnValue.Add(_threshold3387747600);
            var _offsets3395610000 = new List<ITimeZoneOffset>();
            _offsets3395610000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3395610000 = new TimeZoneThreshold(3395610000, _offsets3395610000);
            returnValue.Add(_threshold3395610000);
            var _offsets4386438000 = new List<ITimeZoneOffset>();
            _offsets4386438000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4386438000 = new TimeZoneThreshold(4386438000, _offsets4386438000);
            returnValue.Add(_threshold4386438000);
            var _offsets4394739600 = new List<ITimeZoneOffset>();
            _offsets4394739600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4394739600 = new TimeZoneThreshold(4394739600, _offsets4394739600);
            returnValue.Add(_threshold4394739600);
            var _offsets4409859600 = new List<ITimeZoneOffset>();
            _offsets4409859600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4409859600 = new TimeZoneThreshold(4409859600, _offsets4409859600);
            returnValue.Add(_threshold4409859600);
            var _offsets4425584400 = new List<ITimeZoneOffset>();
            _offsets4425584400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4425584400 = new TimeZoneThreshold(4425584400, _offsets4425584400);
            returnValue.Add(_threshold4425584400);
            var _offsets4441309200 = new List<ITimeZoneOffset>();
            _offsets4441309200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4441309200 = new TimeZoneThreshold(4441309200, _offsets4441309200);
            returnValue.Add(_threshold4441309200);
            var _offsets4457034000 = new List<ITimeZoneOffset>();
            _offsets4457034000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4457034000 = new TimeZoneThreshold(4457034000, _offsets4457034000);
            returnValue.Add(_threshold4457034000);
            var _offsets4472758800 = new List<ITimeZoneOffset>();
            _offsets4472758800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4472758800 = new TimeZoneThreshold(4472758800, _offsets4472758800);
            returnValue.Add(_threshold4472758800);
            var _offsets4488483600 = new List<ITimeZoneOffset>();
            _offsets4488483600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4488483600 = new TimeZoneThreshold(4488483600, _offsets4488483600);
            returnValue.Add(_threshold4488483600);
            var _offsets4504208400 = new List<ITimeZoneOffset>();
            _offsets4504208400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4504208400 = new TimeZoneThreshold(4504208400, _offsets4504208400);
            returnValue.Add(_threshold4504208400);
            var _offsets4519933200 = new List<ITimeZoneOffset>();
            _offsets4519933200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4519933200 = new TimeZoneThreshold(4519933200, _offsets4519933200);
            returnValue.Add(_threshold4519933200);
            var _offsets4536262800 = new List<ITimeZoneOffset>();
            _offsets4536262800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4536262800 = new TimeZoneThreshold(4536262800, _offsets4536262800);
            returnValue.Add(_threshold4536262800);
            var _offsets4551987600 = new List<ITimeZoneOffset>();
            _offsets4551987600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4551987600 = new TimeZoneThreshold(4551987600, _offsets4551987600);
            returnValue.Add(_threshold4551987600);
            var _offsets4567712400 = new List<ITimeZoneOffset>();
            _offsets4567712400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4567712400 = new TimeZoneThreshold(4567712400, _offsets4567712400);
            returnValue.Add(_threshold4567712400);
            var _offsets4583437200 = new List<ITimeZoneOffset>();
            _offsets4583437200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4583437200 = new TimeZoneThreshold(4583437200, _offsets4583437200);
            returnValue.Add(_threshold4583437200);
            var _offsets4599162000 = new List<ITimeZoneOffset>();
            _offsets4599162000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4599162000 = new TimeZoneThreshold(4599162000, _offsets4599162000);
            returnValue.Add(_threshold4599162000);
            var _offsets4614886800 = new List<ITimeZoneOffset>();
            _offsets4614886800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4614886800 = new TimeZoneThreshold(4614886800, _offsets4614886800);
            returnValue.Add(_threshold4614886800);
            var _offsets4630611600 = new List<ITimeZoneOffset>();
            _offsets4630611600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4630611600 = new TimeZoneThreshold(4630611600, _offsets4630611600);
            returnValue.Add(_threshold4630611600);
            var _offsets4646336400 = new List<ITimeZoneOffset>();
            _offsets4646336400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4646336400 = new TimeZoneThreshold(4646336400, _offsets4646336400);
            returnValue.Add(_threshold4646336400);
            var _offsets4662061200 = new List<ITimeZoneOffset>();
            _offsets4662061200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4662061200 = new TimeZoneThreshold(4662061200, _offsets4662061200);
            returnValue.Add(_threshold4662061200);
            var _offsets4677786000 = new List<ITimeZoneOffset>();
            _offsets4677786000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4677786000 = new TimeZoneThreshold(4677786000, _offsets4677786000);
            returnValue.Add(_threshold4677786000);
            var _offsets4693510800 = new List<ITimeZoneOffset>();
            _offsets4693510800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4693510800 = new TimeZoneThreshold(4693510800, _offsets4693510800);
            returnValue.Add(_threshold4693510800);
            var _offsets4709235600 = new List<ITimeZoneOffset>();
            _offsets4709235600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4709235600 = new TimeZoneThreshold(4709235600, _offsets4709235600);
            returnValue.Add(_threshold4709235600);
            var _offsets4725565200 = new List<ITimeZoneOffset>();
            _offsets4725565200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4725565200 = new TimeZoneThreshold(4725565200, _offsets4725565200);
            returnValue.Add(_threshold4725565200);
            var _offsets4741290000 = new List<ITimeZoneOffset>();
            _offsets4741290000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4741290000 = new TimeZoneThreshold(4741290000, _offsets4741290000);
            returnValue.Add(_threshold4741290000);
            var _offsets4757014800 = new List<ITimeZoneOffset>();
            _offsets4757014800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4757014800 = new TimeZoneThreshold(4757014800, _offsets4757014800);
            returnValue.Add(_threshold4757014800);
            var _offsets4772739600 = new List<ITimeZoneOffset>();
            _offsets4772739600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4772739600 = new TimeZoneThreshold(4772739600, _offsets4772739600);
            returnValue.Add(_threshold4772739600);
            var _offsets4788464400 = new List<ITimeZoneOffset>();
            _offsets4788464400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4788464400 = new TimeZoneThreshold(4788464400, _offsets4788464400);
            returnValue.Add(_threshold4788464400);
            var _offsets4804189200 = new List<ITimeZoneOffset>();
            _offsets4804189200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4804189200 = new TimeZoneThreshold(4804189200, _offsets4804189200);
            returnValue.Add(_threshold4804189200);
            var _offsets4819914000 = new List<ITimeZoneOffset>();
            _offsets4819914000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4819914000 = new TimeZoneThreshold(4819914000, _offsets4819914000);
            returnValue.Add(_threshold4819914000);
            var _offsets4835638800 = new List<ITimeZoneOffset>();
            _offsets4835638800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4835638800 = new TimeZoneThreshold(4835638800, _offsets4835638800);
            returnValue.Add(_threshold4835638800);
            var _offsets4851363600 = new List<ITimeZoneOffset>();
            _offsets4851363600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4851363600 = new TimeZoneThreshold(4851363600, _offsets4851363600);
            returnValue.Add(_threshold4851363600);
            var _offsets4867088400 = new List<ITimeZoneOffset>();
            _offsets4867088400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4867088400 = new TimeZoneThreshold(4867088400, _offsets4867088400);
            returnValue.Add(_threshold4867088400);
            var _offsets4882813200 = new List<ITimeZoneOffset>();
            _offsets4882813200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4882813200 = new TimeZoneThreshold(4882813200, _offsets4882813200);
            returnValue.Add(_threshold4882813200);
            var _offsets4899142800 = new List<ITimeZoneOffset>();
            _offsets4899142800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4899142800 = new TimeZoneThreshold(4899142800, _offsets4899142800);
            returnValue.Add(_threshold4899142800);
            var _offsets4917286800 = new List<ITimeZoneOffset>();
            _offsets4917286800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4917286800 = new TimeZoneThreshold(4917286800, _offsets4917286800);
            returnValue.Add(_threshold4917286800);
            var _offsets4930592400 = new List<ITimeZoneOffset>();
            _offsets4930592400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4930592400 = new TimeZoneThreshold(4930592400, _offsets4930592400);
            returnValue.Add(_threshold4930592400);
            var _offsets4948736400 = new List<ITimeZoneOffset>();
            _offsets4948736400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4948736400 = new TimeZoneThreshold(4948736400, _offsets4948736400);
            returnValue.Add(_threshold4948736400);
            var _offsets4962042000 = new List<ITimeZoneOffset>();
            _offsets4962042000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4962042000 = new TimeZoneThreshold(4962042000, _offsets4962042000);
            returnValue.Add(_threshold4962042000);
            var _offsets4980186000 = new List<ITimeZoneOffset>();
            _offsets4980186000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4980186000 = new TimeZoneThreshold(4980186000, _offsets4980186000);
            returnValue.Add(_threshold4980186000);
            var _offsets4993491600 = new List<ITimeZoneOffset>();
            _offsets4993491600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4993491600 = new TimeZoneThreshold(4993491600, _offsets4993491600);
            returnValue.Add(_threshold4993491600);
            var _offsets5012240400 = new List<ITimeZoneOffset>();
            _offsets5012240400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5012240400 = new TimeZoneThreshold(5012240400, _offsets5012240400);
            returnValue.Add(_threshold5012240400);
            var _offsets5024941200 = new List<ITimeZoneOffset>();
            _offsets5024941200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5024941200 = new TimeZoneThreshold(5024941200, _offsets5024941200);
            returnValue.Add(_threshold5024941200);
            var _offsets5043690000 = new List<ITimeZoneOffset>();
            _offsets5043690000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5043690000 = new TimeZoneThreshold(5043690000, _offsets5043690000);
            returnValue.Add(_threshold5043690000);
            var _offsets5056390800 = new List<ITimeZoneOffset>();
            _offsets5056390800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5056390800 = new TimeZoneThreshold(5056390800, _offsets5056390800);
            returnValue.Add(_threshold5056390800);
            var _offsets5075139600 = new List<ITimeZoneOffset>();
            _offsets5075139600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5075139600 = new TimeZoneThreshold(5075139600, _offsets5075139600);
            returnValue.Add(_threshold5075139600);
            var _offsets5088445200 = new List<ITimeZoneOffset>();
            _offsets5088445200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5088445200 = new TimeZoneThreshold(5088445200, _offsets5088445200);
            returnValue.Add(_threshold5088445200);
            var _offsets5106589200 = new List<ITimeZoneOffset>();
            _offsets5106589200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5106589200 = new TimeZoneThreshold(5106589200, _offsets5106589200);
            returnValue.Add(_threshold5106589200);
            var _offsets5119894800 = new List<ITimeZoneOffset>();
            _offsets5119894800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5119894800 = new TimeZoneThreshold(5119894800, _offsets5119894800);
            returnValue.Add(_threshold5119894800);
            var _offsets5138038800 = new List<ITimeZoneOffset>();
            _offsets5138038800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5138038800 = new TimeZoneThreshold(5138038800, _offsets5138038800);
            returnValue.Add(_threshold5138038800);
            var _offsets5151344400 = new List<ITimeZoneOffset>();
            _offsets5151344400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5151344400 = new TimeZoneThreshold(5151344400, _offsets5151344400);
            returnValue.Add(_threshold5151344400);
            var _offsets5170093200 = new List<ITimeZoneOffset>();
            _offsets5170093200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5170093200 = new TimeZoneThreshold(5170093200, _offsets5170093200);
            returnValue.Add(_threshold5170093200);
            var _offsets5182794000 = new List<ITimeZoneOffset>();
            _offsets5182794000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5182794000 = new TimeZoneThreshold(5182794000, _offsets5182794000);
            returnValue.Add(_threshold5182794000);
            var _offsets5201542800 = new List<ITimeZoneOffset>();
            _offsets5201542800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5201542800 = new TimeZoneThreshold(5201542800, _offsets5201542800);
            returnValue.Add(_threshold5201542800);
            var _offsets5214243600 = new List<ITimeZoneOffset>();
            _offsets5214243600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5214243600 = new TimeZoneThreshold(5214243600, _offsets5214243600);
            returnValue.Add(_threshold5214243600);
            var _offsets5232992400 = new List<ITimeZoneOffset>();
            _offsets5232992400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5232992400 = new TimeZoneThreshold(5232992400, _offsets5232992400);
            returnValue.Add(_threshold5232992400);
            var _offsets5245693200 = new List<ITimeZoneOffset>();
            _offsets5245693200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5245693200 = new TimeZoneThreshold(5245693200, _offsets5245693200);
            returnValue.Add(_threshold5245693200);
            var _offsets5264442000 = new List<ITimeZoneOffset>();
            _offsets5264442000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5264442000 = new TimeZoneThreshold(5264442000, _offsets5264442000);
            returnValue.Add(_threshold5264442000);
            var _offsets5277747600 = new List<ITimeZoneOffset>();
            _offsets5277747600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5277747600 = new TimeZoneThreshold(5277747600, _offsets5277747600);
            returnValue.Add(_threshold5277747600);
            var _offsets5295891600 = new List<ITimeZoneOffset>();
            _offsets5295891600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5295891600 = new TimeZoneThreshold(5295891600, _offsets5295891600);
            returnValue.Add(_threshold5295891600);
            var _offsets5309197200 = new List<ITimeZoneOffset>();
            _offsets5309197200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5309197200 = new TimeZoneThreshold(5309197200, _offsets5309197200);
            returnValue.Add(_threshold5309197200);
            var _offsets5327341200 = new List<ITimeZoneOffset>();
            _offsets5327341200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5327341200 = new TimeZoneThreshold(5327341200, _offsets5327341200);
            returnValue.Add(_threshold5327341200);
            var _offsets5340646800 = new List<ITimeZoneOffset>();
            _offsets5340646800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5340646800 = new TimeZoneThreshold(5340646800, _offsets5340646800);
            returnValue.Add(_threshold5340646800);
            var _offsets5359395600 = new List<ITimeZoneOffset>();
            _offsets5359395600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5359395600 = new TimeZoneThreshold(5359395600, _offsets5359395600);
            returnValue.Add(_threshold5359395600);
            var _offsets5372096400 = new List<ITimeZoneOffset>();
            _offsets5372096400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5372096400 = new TimeZoneThreshold(5372096400, _offsets5372096400);
            returnValue.Add(_threshold5372096400);
            var _offsets5390845200 = new List<ITimeZoneOffset>();
            _offsets5390845200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5390845200 = new TimeZoneThreshold(5390845200, _offsets5390845200);
            returnValue.Add(_threshold5390845200);
            var _offsets5403546000 = new List<ITimeZoneOffset>();
            _offsets5403546000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5403546000 = new TimeZoneThreshold(5403546000, _offsets5403546000);
            returnValue.Add(_threshold5403546000);
            var _offsets5422294800 = new List<ITimeZoneOffset>();
            _offsets5422294800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5422294800 = new TimeZoneThreshold(5422294800, _offsets5422294800);
            returnValue.Add(_threshold5422294800);
            var _offsets5435600400 = new List<ITimeZoneOffset>();
            _offsets5435600400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5435600400 = new TimeZoneThreshold(5435600400, _offsets5435600400);
            returnValue.Add(_threshold5435600400);
            var _offsets5453744400 = new List<ITimeZoneOffset>();
            _offsets5453744400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5453744400 = new TimeZoneThreshold(5453744400, _offsets5453744400);
            returnValue.Add(_threshold5453744400);
            var _offsets5467050000 = new List<ITimeZoneOffset>();
            _offsets5467050000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5467050000 = new TimeZoneThreshold(5467050000, _offsets5467050000);
            returnValue.Add(_threshold5467050000);
            var _offsets5485194000 = new List<ITimeZoneOffset>();
            _offsets5485194000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5485194000 = new TimeZoneThreshold(5485194000, _offsets5485194000);
            returnValue.Add(_threshold5485194000);
            var _offsets5498499600 = new List<ITimeZoneOffset>();
            _offsets5498499600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5498499600 = new TimeZoneThreshold(5498499600, _offsets5498499600);
            returnValue.Add(_threshold5498499600);
            var _offsets5516643600 = new List<ITimeZoneOffset>();
            _offsets5516643600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5516643600 = new TimeZoneThreshold(5516643600, _offsets5516643600);
            returnValue.Add(_threshold5516643600);
            var _offsets5529949200 = new List<ITimeZoneOffset>();
            _offsets5529949200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5529949200 = new TimeZoneThreshold(5529949200, _offsets5529949200);
            returnValue.Add(_threshold5529949200);
            var _offsets5548698000 = new List<ITimeZoneOffset>();
            _offsets5548698000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5548698000 = new TimeZoneThreshold(5548698000, _offsets5548698000);
            returnValue.Add(_threshold5548698000);
            var _offsets5561398800 = new List<ITimeZoneOffset>();
            _offsets5561398800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5561398800 = new TimeZoneThreshold(5561398800, _offsets5561398800);
            returnValue.Add(_threshold5561398800);
            var _offsets5580147600 = new List<ITimeZoneOffset>();
            _offsets5580147600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5580147600 = new TimeZoneThreshold(5580147600, _offsets5580147600);
            returnValue.Add(_threshold5580147600);
            var _offsets5592848400 = new List<ITimeZoneOffset>();
            _offsets5592848400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5592848400 = new TimeZoneThreshold(5592848400, _offsets5592848400);
            returnValue.Add(_threshold5592848400);
            var _offsets5611597200 = new List<ITimeZoneOffset>();
            _offsets5611597200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5611597200 = new TimeZoneThreshold(5611597200, _offsets5611597200);
            returnValue.Add(_threshold5611597200);
            var _offsets5624902800 = new List<ITimeZoneOffset>();
            _offsets5624902800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5624902800 = new TimeZoneThreshold(5624902800, _offsets5624902800);
            returnValue.Add(_threshold5624902800);
            var _offsets5643046800 = new List<ITimeZoneOffset>();
            _offsets5643046800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5643046800 = new TimeZoneThreshold(5643046800, _offsets5643046800);
            returnValue.Add(_threshold5643046800);
            var _offsets5656352400 = new List<ITimeZoneOffset>();
            _offsets5656352400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5656352400 = new TimeZoneThreshold(5656352400, _offsets5656352400);
            returnValue.Add(_threshold5656352400);
            var _offsets5674496400 = new List<ITimeZoneOffset>();
            _offsets5674496400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5674496400 = new TimeZoneThreshold(5674496400, _offsets5674496400);
            returnValue.Add(_threshold5674496400);
            var _offsets5687802000 = new List<ITimeZoneOffset>();
            _offsets5687802000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5687802000 = new TimeZoneThreshold(5687802000, _offsets5687802000);
            returnValue.Add(_threshold5687802000);
            var _offsets5706550800 = new List<ITimeZoneOffset>();
            _offsets5706550800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5706550800 = new TimeZoneThreshold(5706550800, _offsets5706550800);
            returnValue.Add(_threshold5706550800);
            var _offsets5719251600 = new List<ITimeZoneOffset>();
            _offsets5719251600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5719251600 = new TimeZoneThreshold(5719251600, _offsets5719251600);
            returnValue.Add(_threshold5719251600);
            var _offsets5738000400 = new List<ITimeZoneOffset>();
            _offsets5738000400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5738000400 = new TimeZoneThreshold(5738000400, _offsets5738000400);
            returnValue.Add(_threshold5738000400);
            var _offsets5750701200 = new List<ITimeZoneOffset>();
            _offsets5750701200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5750701200 = new TimeZoneThreshold(5750701200, _offsets5750701200);
            returnValue.Add(_threshold5750701200);
            var _offsets5769450000 = new List<ITimeZoneOffset>();
            _offsets5769450000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5769450000 = new TimeZoneThreshold(5769450000, _offsets5769450000);
            returnValue.Add(_threshold5769450000);
            var _offsets5782755600 = new List<ITimeZoneOffset>();
            _offsets5782755600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5782755600 = new TimeZoneThreshold(5782755600, _offsets5782755600);
            returnValue.Add(_threshold5782755600);
            var _offsets5800899600 = new List<ITimeZoneOffset>();
            _offsets5800899600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5800899600 = new TimeZoneThreshold(5800899600, _offsets5800899600);
            returnValue.Add(_threshold5800899600);
            var _offsets5814205200 = new List<ITimeZoneOffset>();
            _offsets5814205200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5814205200 = new TimeZoneThreshold(5814205200, _offsets5814205200);
            returnValue.Add(_threshold5814205200);
            var _offsets5832349200 = new List<ITimeZoneOffset>();
            _offsets5832349200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5832349200 = new TimeZoneThreshold(5832349200, _offsets5832349200);
            returnValue.Add(_threshold5832349200);
            var _offsets5845654800 = new List<ITimeZoneOffset>();
            _offsets5845654800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5845654800 = new TimeZoneThreshold(5845654800, _offsets5845654800);
            returnValue.Add(_threshold5845654800);
            var _offsets5863798800 = new List<ITimeZoneOffset>();
            _offsets5863798800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5863798800 = new TimeZoneThreshold(5863798800, _offsets5863798800);
            returnValue.Add(_threshold5863798800);
            var _offsets5877104400 = new List<ITimeZoneOffset>();
            _offsets5877104400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5877104400 = new TimeZoneThreshold(5877104400, _offsets5877104400);
            returnValue.Add(_threshold5877104400);
            var _offsets5895853200 = new List<ITimeZoneOffset>();
            _offsets5895853200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5895853200 = new TimeZoneThreshold(5895853200, _offsets5895853200);
            returnValue.Add(_threshold5895853200);
            var _offsets5908554000 = new List<ITimeZoneOffset>();
            _offsets5908554000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5908554000 = new TimeZoneThreshold(5908554000, _offsets5908554000);
            returnValue.Add(_threshold5908554000);
            var _offsets5927302800 = new List<ITimeZoneOffset>();
            _offsets5927302800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5927302800 = new TimeZoneThreshold(5927302800, _offsets5927302800);
            returnValue.Add(_threshold5927302800);
            var _offsets5940003600 = new List<ITimeZoneOffset>();
            _offsets5940003600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5940003600 = new TimeZoneThreshold(5940003600, _offsets5940003600);
            returnValue.Add(_threshold5940003600);
            var _offsets5958752400 = new List<ITimeZoneOffset>();
            _offsets5958752400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5958752400 = new TimeZoneThreshold(5958752400, _offsets5958752400);
            returnValue.Add(_threshold5958752400);
            var _offsets5972058000 = new List<ITimeZoneOffset>();
            _offsets5972058000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5972058000 = new TimeZoneThreshold(5972058000, _offsets5972058000);
            returnValue.Add(_threshold5972058000);
            var _offsets5990202000 = new List<ITimeZoneOffset>();
            _offsets5990202000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5990202000 = new TimeZoneThreshold(5990202000, _offsets5990202000);
            returnValue.Add(_threshold5990202000);
            var _offsets6003507600 = new List<ITimeZoneOffset>();
            _offsets6003507600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6003507600 = new TimeZoneThreshold(6003507600, _offsets6003507600);
            returnValue.Add(_threshold6003507600);
            var _offsets6021651600 = new List<ITimeZoneOffset>();
            _offsets6021651600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6021651600 = new TimeZoneThreshold(6021651600, _offsets6021651600);
            returnValue.Add(_threshold6021651600);
            var _offsets6034957200 = new List<ITimeZoneOffset>();
            _offsets6034957200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6034957200 = new TimeZoneThreshold(6034957200, _offsets6034957200);
            returnValue.Add(_threshold6034957200);
            var _offsets6053706000 = new List<ITimeZoneOffset>();
            _offsets6053706000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6053706000 = new TimeZoneThreshold(6053706000, _offsets6053706000);
            returnValue.Add(_threshold6053706000);
            var _offsets6066406800 = new List<ITimeZoneOffset>();
            _offsets6066406800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6066406800 = new TimeZoneThreshold(6066406800, _offsets6066406800);
            returnValue.Add(_threshold6066406800);
            var _offsets6085155600 = new List<ITimeZoneOffset>();
            _offsets6085155600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6085155600 = new TimeZoneThreshold(6085155600, _offsets6085155600);
            returnValue.Add(_threshold6085155600);
            var _offsets6097856400 = new List<ITimeZoneOffset>();
            _offsets6097856400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6097856400 = new TimeZoneThreshold(6097856400, _offsets6097856400);
            returnValue.Add(_threshold6097856400);
            var _offsets6116605200 = new List<ITimeZoneOffset>();
            _offsets6116605200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6116605200 = new TimeZoneThreshold(6116605200, _offsets6116605200);
            returnValue.Add(_threshold6116605200);
            var _offsets6129306000 = new List<ITimeZoneOffset>();
            _offsets6129306000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6129306000 = new TimeZoneThreshold(6129306000, _offsets6129306000);
            returnValue.Add(_threshold6129306000);
            var _offsets6148054800 = new List<ITimeZoneOffset>();
            _offsets6148054800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6148054800 = new TimeZoneThreshold(6148054800, _offsets6148054800);
            returnValue.Add(_threshold6148054800);
            var _offsets6161360400 = new List<ITimeZoneOffset>();
            _offsets6161360400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6161360400 = new TimeZoneThreshold(6161360400, _offsets6161360400);
            returnValue.Add(_threshold6161360400);
            var _offsets6179504400 = new List<ITimeZoneOffset>();
            _offsets6179504400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6179504400 = new TimeZoneThreshold(6179504400, _offsets6179504400);
            returnValue.Add(_threshold6179504400);
            var _offsets6192810000 = new List<ITimeZoneOffset>();
            _offsets6192810000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6192810000 = new TimeZoneThreshold(6192810000, _offsets6192810000);
            returnValue.Add(_threshold6192810000);
            var _offsets6210954000 = new List<ITimeZoneOffset>();
            _offsets6210954000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6210954000 = new TimeZoneThreshold(6210954000, _offsets6210954000);
            returnValue.Add(_threshold6210954000);
            var _offsets6216822000 = new List<ITimeZoneOffset>();
            _offsets6216822000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6216822000 = new TimeZoneThreshold(6216822000, _offsets6216822000);
            returnValue.Add(_threshold6216822000);

            return new ReadOnlyCollection<ITimeZoneThreshold>(returnValue);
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
            var returnValue = new List<ITimeZoneThreshold>();

            var _offsets1546387200 = new List<ITimeZoneOffset>();
            _offsets1546387200.Add(new TimeZoneOffset(3020, "LMT"));
            ITimeZoneThreshold _threshold1546387200 = new TimeZoneThreshold(1546387200, _offsets1546387200);
            returnValue.Add(_threshold1546387200);
            var _offsets1672618180 = new List<ITimeZoneOffset>();
            _offsets1672618180.Add(new TimeZoneOffset(3020, "CMT"));
            ITimeZoneThreshold _threshold1672618180 = new TimeZoneThreshold(1672618180, _offsets1672618180);
            returnValue.Add(_threshold1672618180);
            var _offsets2378419200 = new List<ITimeZoneOffset>();
            _offsets2378419200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold2378419200 = new TimeZoneThreshold(2378419200, _offsets2378419200);
            returnValue.Add(_threshold2378419200);
            var _offsets2390421600 = new List<ITimeZoneOffset>();
            _offsets2390421600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold2390421600 = new TimeZoneThreshold(2390421600, _offsets2390421600);
            returnValue.Add(_threshold2390421600);
            var _offsets2390425200 = new List<ITimeZoneOffset>();
            _offsets2390425200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets2390425200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold2390425200 = new TimeZoneThreshold(2390425200, _offsets2390425200);
            returnValue.Add(_threshold2390425200);
            var _offsets3135805200 = new List<ITimeZoneOffset>();
            _offsets3135805200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3135805200 = new TimeZoneThreshold(3135805200, _offsets3135805200);
            returnValue.Add(_threshold3135805200);
            var _offsets3213655200 = new List<ITimeZoneOffset>();
            _offsets3213655200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3213655200 = new TimeZoneThreshold(3213655200, _offsets3213655200);
            returnValue.Add(_threshold3213655200);
            var _offsets3213658800 = new List<ITimeZoneOffset>();
            _offsets3213658800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3213658800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3213658800 = new TimeZoneThreshold(3213658800, _offsets3213658800);
            returnValue.Add(_threshold3213658800);
            var _offsets3226359600 = new List<ITimeZoneOffset>();
            _offsets3226359600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3226359600 = new TimeZoneThreshold(3226359600, _offsets3226359600);
            returnValue.Add(_threshold3226359600);
            var _offsets3242685600 = new List<ITimeZoneOffset>();
            _offsets3242685600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3242685600 = new TimeZoneThreshold(3242685600, _offsets3242685600);
            returnValue.Add(_threshold3242685600);
            var _offsets3242689200 = new List<ITimeZoneOffset>();
            _offsets3242689200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3242689200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3242689200 = new TimeZoneThreshold(3242689200, _offsets3242689200);
            returnValue.Add(_threshold3242689200);
            var _offsets3258414000 = new List<ITimeZoneOffset>();
            _offsets3258414000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3258414000 = new TimeZoneThreshold(3258414000, _offsets3258414000);
            returnValue.Add(_threshold3258414000);
            var _offsets3274135200 = new List<ITimeZoneOffset>();
            _offsets3274135200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3274135200 = new TimeZoneThreshold(3274135200, _offsets3274135200);
            returnValue.Add(_threshold3274135200);
            var _offsets3274138800 = new List<ITimeZoneOffset>();
            _offsets3274138800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3274138800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3274138800 = new TimeZoneThreshold(3274138800, _offsets3274138800);
            returnValue.Add(_threshold3274138800);
            var _offsets3289863600 = new List<ITimeZoneOffset>();
            _offsets3289863600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3289863600 = new TimeZoneThreshold(3289863600, _offsets3289863600);
            returnValue.Add(_threshold3289863600);
            var _offsets3301524000 = new List<ITimeZoneOffset>();
            _offsets3301524000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3301524000 = new TimeZoneThreshold(3301524000, _offsets3301524000);
            returnValue.Add(_threshold3301524000);
            var _offsets3301527600 = new List<ITimeZoneOffset>();
            _offsets3301527600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3301527600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3301527600 = new TimeZoneThreshold(3301527600, _offsets3301527600);
            returnValue.Add(_threshold3301527600);
            var _offsets3323905200 = new List<ITimeZoneOffset>();
            _offsets3323905200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3323905200 = new TimeZoneThreshold(3323905200, _offsets3323905200);
            returnValue.Add(_threshold3323905200);
            var _offsets3334528800 = new List<ITimeZoneOffset>();
            _offsets3334528800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3334528800 = new TimeZoneThreshold(3334528800, _offsets3334528800);
            returnValue.Add(_threshold3334528800);
            var _offsets3334532400 = new List<ITimeZoneOffset>();
            _offsets3334532400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3334532400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3334532400 = new TimeZoneThreshold(3334532400, _offsets3334532400);
            returnValue.Add(_threshold3334532400);
            var _offsets3355700400 = new List<ITimeZoneOffset>();
            _offsets3355700400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3355700400 = new TimeZoneThreshold(3355700400, _offsets3355700400);
            returnValue.Add(_threshold3355700400);
            var _offsets3364164000 = new List<ITimeZoneOffset>();
            _offsets3364164000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3364164000 = new TimeZoneThreshold(3364164000, _offsets3364164000);
            returnValue.Add(_threshold3364164000);
            var _offsets3364167600 = new List<ITimeZoneOffset>();
            _offsets3364167600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3364167600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3364167600 = new TimeZoneThreshold(3364167600, _offsets3364167600);
            returnValue.Add(_threshold3364167600);
            var _offsets3387754800 = new List<ITimeZoneOffset>();
            _offsets3387754800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3387754800 = new TimeZoneThreshold(3387754800, _offsets3387754800);
            returnValue.Add(_threshold3387754800);
            var _offsets3395613600 = new List<ITimeZoneOffset>();
            _offsets3395613600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold3395613600 = new TimeZoneThreshold(3395613600, _offsets3395613600);
            returnValue.Add(_threshold3395613600);
            var _offsets3395617200 = new List<ITimeZoneOffset>();
            _offsets3395617200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets3395617200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold3395617200 = new TimeZoneThreshold(3395617200, _offsets3395617200);
            returnValue.Add(_threshold3395617200);
            var _offsets4386441600 = new List<ITimeZoneOffset>();
            _offsets4386441600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4386441600 = new TimeZoneThreshold(4386441600, _offsets4386441600);
            returnValue.Add(_threshold4386441600);
            var _offsets4394746800 = new List<ITimeZoneOffset>();
            _offsets4394746800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4394746800 = new TimeZoneThreshold(4394746800, _offsets4394746800);
            returnValue.Add(_threshold4394746800);
            var _offsets4409863200 = new List<ITimeZoneOffset>();
            _offsets4409863200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4409863200 = new TimeZoneThreshold(4409863200, _offsets4409863200);
            returnValue.Add(_threshold4409863200);
            var _offsets4409866800 = new List<ITimeZoneOffset>();
            _offsets4409866800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4409866800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4409866800 = new TimeZoneThreshold(4409866800, _offsets4409866800);
            returnValue.Add(_threshold4409866800);
            var _offsets4425591600 = new List<ITimeZoneOffset>();
            _offsets4425591600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4425591600 = new TimeZoneThreshold(4425591600, _offsets4425591600);
            returnValue.Add(_threshold4425591600);
            var _offsets4441312800 = new List<ITimeZoneOffset>();
            _offsets4441312800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4441312800 = new TimeZoneThreshold(4441312800, _offsets4441312800);
            returnValue.Add(_threshold4441312800);
            var _offsets4441316400 = new List<ITimeZoneOffset>();
            _offsets4441316400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4441316400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4441316400 = new TimeZoneThreshold(4441316400, _offsets4441316400);
            returnValue.Add(_threshold4441316400);
            var _offsets4457041200 = new List<ITimeZoneOffset>();
            _offsets4457041200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4457041200 = new TimeZoneThreshold(4457041200, _offsets4457041200);
            returnValue.Add(_threshold4457041200);
            var _offsets4472762400 = new List<ITimeZoneOffset>();
            _offsets4472762400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4472762400 = new TimeZoneThreshold(4472762400, _offsets4472762400);
            returnValue.Add(_threshold4472762400);
            var _offsets4472766000 = new List<ITimeZoneOffset>();
            _offsets4472766000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4472766000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4472766000 = new TimeZoneThreshold(4472766000, _offsets4472766000);
            returnValue.Add(_threshold4472766000);
            var _offsets4488490800 = new List<ITimeZoneOffset>();
            _offsets4488490800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4488490800 = new TimeZoneThreshold(4488490800, _offsets4488490800);
            returnValue.Add(_threshold4488490800);
            var _offsets4504212000 = new List<ITimeZoneOffset>();
            _offsets4504212000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4504212000 = new TimeZoneThreshold(4504212000, _offsets4504212000);
            returnValue.Add(_threshold4504212000);
            var _offsets4504215600 = new List<ITimeZoneOffset>();
            _offsets4504215600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4504215600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4504215600 = new TimeZoneThreshold(4504215600, _offsets4504215600);
            returnValue.Add(_threshold4504215600);
            var _offsets4519940400 = new List<ITimeZoneOffset>();
            _offsets4519940400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4519940400 = new TimeZoneThreshold(4519940400, _offsets4519940400);
            returnValue.Add(_threshold4519940400);
            var _offsets4536266400 = new List<ITimeZoneOffset>();
            _offsets4536266400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4536266400 = new TimeZoneThreshold(4536266400, _offsets4536266400);
            returnValue.Add(_threshold4536266400);
            var _offsets4536270000 = new List<ITimeZoneOffset>();
            _offsets4536270000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4536270000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4536270000 = new TimeZoneThreshold(4536270000, _offsets4536270000);
            returnValue.Add(_threshold4536270000);
            var _offsets4551994800 = new List<ITimeZoneOffset>();
            _offsets4551994800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4551994800 = new TimeZoneThreshold(4551994800, _offsets4551994800);
            returnValue.Add(_threshold4551994800);
            var _offsets4567716000 = new List<ITimeZoneOffset>();
            _offsets4567716000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4567716000 = new TimeZoneThreshold(4567716000, _offsets4567716000);
            returnValue.Add(_threshold4567716000);
            var _offsets4567719600 = new List<ITimeZoneOffset>();
            _offsets4567719600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4567719600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4567719600 = new TimeZoneThreshold(4567719600, _offsets4567719600);
            returnValue.Add(_threshold4567719600);
            var _offsets4583444400 = new List<ITimeZoneOffset>();
            _offsets4583444400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4583444400 = new TimeZoneThreshold(4583444400, _offsets4583444400);
            returnValue.Add(_threshold4583444400);
            var _offsets4599165600 = new List<ITimeZoneOffset>();
            _offsets4599165600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4599165600 = new TimeZoneThreshold(4599165600, _offsets4599165600);
            returnValue.Add(_threshold4599165600);
            var _offsets4599169200 = new List<ITimeZoneOffset>();
            _offsets4599169200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4599169200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4599169200 = new TimeZoneThreshold(4599169200, _offsets4599169200);
            returnValue.Add(_threshold4599169200);
            var _offsets4614894000 = new List<ITimeZoneOffset>();
            _offsets4614894000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4614894000 = new TimeZoneThreshold(4614894000, _offsets4614894000);
            returnValue.Add(_threshold4614894000);
            var _offsets4630615200 = new List<ITimeZoneOffset>();
            _offsets4630615200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4630615200 = new TimeZoneThreshold(4630615200, _offsets4630615200);
            returnValue.Add(_threshold4630615200);
            var _offsets4630618800 = new List<ITimeZoneOffset>();
            _offsets4630618800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4630618800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4630618800 = new TimeZoneThreshold(4630618800, _offsets4630618800);
            returnValue.Add(_threshold4630618800);
            var _offsets4646343600 = new List<ITimeZoneOffset>();
            _offsets4646343600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4646343600 = new TimeZoneThreshold(4646343600, _offsets4646343600);
            returnValue.Add(_threshold4646343600);
            var _offsets4662064800 = new List<ITimeZoneOffset>();
            _offsets4662064800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4662064800 = new TimeZoneThreshold(4662064800, _offsets4662064800);
            returnValue.Add(_threshold4662064800);
            var _offsets4662068400 = new List<ITimeZoneOffset>();
            _offsets4662068400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4662068400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4662068400 = new TimeZoneThreshold(4662068400, _offsets4662068400);
            returnValue.Add(_threshold4662068400);
            var _offsets4677793200 = new List<ITimeZoneOffset>();
            _offsets4677793200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4677793200 = new TimeZoneThreshold(4677793200, _offsets4677793200);
            returnValue.Add(_threshold4677793200);
            var _offsets4693514400 = new List<ITimeZoneOffset>();
            _offsets4693514400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4693514400 = new TimeZoneThreshold(4693514400, _offsets4693514400);
            returnValue.Add(_threshold4693514400);
            var _offsets4693518000 = new List<ITimeZoneOffset>();
            _offsets4693518000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4693518000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4693518000 = new TimeZoneThreshold(4693518000, _offsets4693518000);
            returnValue.Add(_threshold4693518000);
            var _offsets4709242800 = new List<ITimeZoneOffset>();
            _offsets4709242800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4709242800 = new TimeZoneThreshold(4709242800, _offsets4709242800);
            returnValue.Add(_threshold4709242800);
            var _offsets4725568800 = new List<ITimeZoneOffset>();
            _offsets4725568800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4725568800 = new TimeZoneThreshold(4725568800, _offsets4725568800);
            returnValue.Add(_threshold4725568800);
            var _offsets4725572400 = new List<ITimeZoneOffset>();
            _offsets4725572400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4725572400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4725572400 = new TimeZoneThreshold(4725572400, _offsets4725572400);
            returnValue.Add(_threshold4725572400);
            var _offsets4741297200 = new List<ITimeZoneOffset>();
            _offsets4741297200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4741297200 = new TimeZoneThreshold(4741297200, _offsets4741297200);
            returnValue.Add(_threshold4741297200);
            var _offsets4757018400 = new List<ITimeZoneOffset>();
            _offsets4757018400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4757018400 = new TimeZoneThreshold(4757018400, _offsets4757018400);
            returnValue.Add(_threshold4757018400);
            var _offsets4757022000 = new List<ITimeZoneOffset>();
            _offsets4757022000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4757022000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4757022000 = new TimeZoneThreshold(4757022000, _offsets4757022000);
            returnValue.Add(_threshold4757022000);
            var _offsets4772746800 = new List<ITimeZoneOffset>();
            _offsets4772746800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4772746800 = new TimeZoneThreshold(4772746800, _offsets4772746800);
            returnValue.Add(_threshold4772746800);
            var _offsets4788468000 = new List<ITimeZoneOffset>();
            _offsets4788468000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4788468000 = new TimeZoneThreshold(4788468000, _offsets4788468000);
            returnValue.Add(_threshold4788468000);
            var _offsets4788471600 = new List<ITimeZoneOffset>();
            _offsets4788471600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4788471600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4788471600 = new TimeZoneThreshold(4788471600, _offsets4788471600);
            returnValue.Add(_threshold4788471600);
            var _offsets4804196400 = new List<ITimeZoneOffset>();
            _offsets4804196400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4804196400 = new TimeZoneThreshold(4804196400, _offsets4804196400);
            returnValue.Add(_threshold4804196400);
            var _offsets4819917600 = new List<ITimeZoneOffset>();
            _offsets4819917600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4819917600 = new TimeZoneThreshold(4819917600, _offsets4819917600);
            returnValue.Add(_threshold4819917600);
            var _offsets4819921200 = new List<ITimeZoneOffset>();
            _offsets4819921200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4819921200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4819921200 = new TimeZoneThreshold(4819921200, _offsets4819921200);
            returnValue.Add(_threshold4819921200);
            var _offsets4835646000 = new List<ITimeZoneOffset>();
            _offsets4835646000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4835646000 = new TimeZoneThreshold(4835646000, _offsets4835646000);
            returnValue.Add(_threshold4835646000);
            var _offsets4851367200 = new List<ITimeZoneOffset>();
            _offsets4851367200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4851367200 = new TimeZoneThreshold(4851367200, _offsets4851367200);
            returnValue.Add(_threshold4851367200);
            var _offsets4851370800 = new List<ITimeZoneOffset>();
            _offsets4851370800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4851370800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4851370800 = new TimeZoneThreshold(4851370800, _offsets4851370800);
            returnValue.Add(_threshold4851370800);
            var _offsets4867095600 = new List<ITimeZoneOffset>();
            _offsets4867095600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4867095600 = new TimeZoneThreshold(4867095600, _offsets4867095600);
            returnValue.Add(_threshold4867095600);
            var _offsets4882816800 = new List<ITimeZoneOffset>();
            _offsets4882816800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4882816800 = new TimeZoneThreshold(4882816800, _offsets4882816800);
            returnValue.Add(_threshold4882816800);
            var _offsets4882820400 = new List<ITimeZoneOffset>();
            _offsets4882820400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4882820400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4882820400 = new TimeZoneThreshold(4882820400, _offsets4882820400);
            returnValue.Add(_threshold4882820400);
            var _offsets4899150000 = new List<ITimeZoneOffset>();
            _offsets4899150000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4899150000 = new TimeZoneThreshold(4899150000, _offsets4899150000);
            returnValue.Add(_threshold4899150000);
            var _offsets4917290400 = new List<ITimeZoneOffset>();
            _offsets4917290400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4917290400 = new TimeZoneThreshold(4917290400, _offsets4917290400);
            returnValue.Add(_threshold4917290400);
            var _offsets4917294000 = new List<ITimeZoneOffset>();
            _offsets4917294000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4917294000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4917294000 = new TimeZoneThreshold(4917294000, _offsets4917294000);
            returnValue.Add(_threshold4917294000);
            var _offsets4930599600 = new List<ITimeZoneOffset>();
            _offsets4930599600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4930599600 = new TimeZoneThreshold(4930599600, _offsets4930599600);
            returnValue.Add(_threshold4930599600);
            var _offsets4948740000 = new List<ITimeZoneOffset>();
            _offsets4948740000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4948740000 = new TimeZoneThreshold(4948740000, _offsets4948740000);
            returnValue.Add(_threshold4948740000);
            var _offsets4948743600 = new List<ITimeZoneOffset>();
            _offsets4948743600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4948743600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4948743600 = new TimeZoneThreshold(4948743600, _offsets4948743600);
            returnValue.Add(_threshold4948743600);
            var _offsets4962049200 = new List<ITimeZoneOffset>();
            _offsets4962049200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4962049200 = new TimeZoneThreshold(4962049200, _offsets4962049200);
            returnValue.Add(_threshold4962049200);
            var _offsets4980189600 = new List<ITimeZoneOffset>();
            _offsets4980189600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold4980189600 = new TimeZoneThreshold(4980189600, _offsets4980189600);
            returnValue.Add(_threshold4980189600);
            var _offsets4980193200 = new List<ITimeZoneOffset>();
            _offsets4980193200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets4980193200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4980193200 = new TimeZoneThreshold(4980193200, _offsets4980193200);
            returnValue.Add(_threshold4980193200);
            var _offsets4993498800 = new List<ITimeZoneOffset>();
            _offsets4993498800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold4993498800 = new TimeZoneThreshold(4993498800, _offsets4993498800);
            returnValue.Add(_threshold4993498800);
            var _offsets5012244000 = new List<ITimeZoneOffset>();
            _offsets5012244000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5012244000 = new TimeZoneThreshold(5012244000, _offsets5012244000);
            returnValue.Add(_threshold5012244000);
            var _offsets5012247600 = new List<ITimeZoneOffset>();
            _offsets5012247600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5012247600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5012247600 = new TimeZoneThreshold(5012247600, _offsets5012247600);
            returnValue.Add(_threshold5012247600);
            var _offsets5024948400 = new List<ITimeZoneOffset>();
            _offsets5024948400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5024948400 = new TimeZoneThreshold(5024948400, _offsets5024948400);
            returnValue.Add(_threshold5024948400);
            var _offsets5043693600 = new List<ITimeZoneOffset>();
            _offsets5043693600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5043693600 = new TimeZoneThreshold(5043693600, _offsets5043693600);
            returnValue.Add(_threshold5043693600);
            var _offsets5043697200 = new List<ITimeZoneOffset>();
            _offsets5043697200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5043697200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5043697200 = new TimeZoneThreshold(5043697200, _offsets5043697200);
            returnValue.Add(_threshold5043697200);
            var _offsets5056398000 = new List<ITimeZoneOffset>();
            _offsets5056398000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5056398000 = new TimeZoneThreshold(5056398000, _offsets5056398000);
            returnValue.Add(_threshold5056398000);
            var _offsets5075143200 = new List<ITimeZoneOffset>();
            _offsets5075143200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5075143200 = new TimeZoneThreshold(5075143200, _offsets5075143200);
            returnValue.Add(_threshold5075143200);
            var _offsets5075146800 = new List<ITimeZoneOffset>();
            _offsets5075146800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5075146800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5075146800 = new TimeZoneThreshold(5075146800, _offsets5075146800);
            returnValue.Add(_threshold5075146800);
            var _offsets5088452400 = new List<ITimeZoneOffset>();
            _offsets5088452400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5088452400 = new TimeZoneThreshold(5088452400, _offsets5088452400);
            returnValue.Add(_threshold5088452400);
            var _offsets5106592800 = new List<ITimeZoneOffset>();
            _offsets5106592800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5106592800 = new TimeZoneThreshold(5106592800, _offsets5106592800);
            returnValue.Add(_threshold5106592800);
            var _offsets5106596400 = new List<ITimeZoneOffset>();
            _offsets5106596400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5106596400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5106596400 = new TimeZoneThreshold(5106596400, _offsets5106596400);
            returnValue.Add(_threshold5106596400);
            var _offsets5119902000 = new List<ITimeZoneOffset>();
            _offsets5119902000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5119902000 = new TimeZoneThreshold(5119902000, _offsets5119902000);
            returnValue.Add(_threshold5119902000);
            var _offsets5138042400 = new List<ITimeZoneOffset>();
            _offsets5138042400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5138042400 = new TimeZoneThreshold(5138042400, _offsets5138042400);
            returnValue.Add(_threshold5138042400);
            var _offsets5138046000 = new List<ITimeZoneOffset>();
            _offsets5138046000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5138046000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5138046000 = new TimeZoneThreshold(5138046000, _offsets5138046000);
            returnValue.Add(_threshold5138046000);
            var _offsets5151351600 = new List<ITimeZoneOffset>();
            _offsets5151351600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5151351600 = new TimeZoneThreshold(5151351600, _offsets5151351600);
            returnValue.Add(_threshold5151351600);
            var _offsets5170096800 = new List<ITimeZoneOffset>();
            _offsets5170096800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5170096800 = new TimeZoneThreshold(5170096800, _offsets5170096800);
            returnValue.Add(_threshold5170096800);
            var _offsets5170100400 = new List<ITimeZoneOffset>();
            _offsets5170100400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5170100400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5170100400 = new TimeZoneThreshold(5170100400, _offsets5170100400);
            returnValue.Add(_threshold5170100400);
            var _offsets5182801200 = new List<ITimeZoneOffset>();
            _offsets5182801200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5182801200 = new TimeZoneThreshold(5182801200, _offsets5182801200);
            returnValue.Add(_threshold5182801200);
            var _offsets5201546400 = new List<ITimeZoneOffset>();
            _offsets5201546400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5201546400 = new TimeZoneThreshold(5201546400, _offsets5201546400);
            returnValue.Add(_threshold5201546400);
            var _offsets5201550000 = new List<ITimeZoneOffset>();
            _offsets5201550000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5201550000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5201550000 = new TimeZoneThreshold(5201550000, _offsets5201550000);
            returnValue.Add(_threshold5201550000);
            var _offsets5214250800 = new List<ITimeZoneOffset>();
            _offsets5214250800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5214250800 = new TimeZoneThreshold(5214250800, _offsets5214250800);
            returnValue.Add(_threshold5214250800);
            var _offsets5232996000 = new List<ITimeZoneOffset>();
            _offsets5232996000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5232996000 = new TimeZoneThreshold(5232996000, _offsets5232996000);
            returnValue.Add(_threshold5232996000);
            var _offsets5232999600 = new List<ITimeZoneOffset>();
            _offsets5232999600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5232999600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5232999600 = new TimeZoneThreshold(5232999600, _offsets5232999600);
            returnValue.Add(_threshold5232999600);
            var _offsets5245700400 = new List<ITimeZoneOffset>();
            _offsets5245700400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5245700400 = new TimeZoneThreshold(5245700400, _offsets5245700400);
            returnValue.Add(_threshold5245700400);
            var _offsets5264445600 = new List<ITimeZoneOffset>();
            _offsets5264445600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5264445600 = new TimeZoneThreshold(5264445600, _offsets5264445600);
            returnValue.Add(_threshold5264445600);
            var _offsets5264449200 = new List<ITimeZoneOffset>();
            _offsets5264449200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5264449200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5264449200 = new TimeZoneThreshold(5264449200, _offsets5264449200);
            returnValue.Add(_threshold5264449200);
            var _offsets5277754800 = new List<ITimeZoneOffset>();
            _offsets5277754800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5277754800 = new TimeZoneThreshold(5277754800, _offsets5277754800);
            returnValue.Add(_threshold5277754800);
            var _offsets5295895200 = new List<ITimeZoneOffset>();
            _offsets5295895200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5295895200 = new TimeZoneThreshold(5295895200, _offsets5295895200);
            returnValue.Add(_threshold5295895200);
            var _offsets5295898800 = new List<ITimeZoneOffset>();
            _offsets5295898800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5295898800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5295898800 = new TimeZoneThreshold(5295898800, _offsets5295898800);
            returnValue.Add(_threshold5295898800);
            var _offsets5309204400 = new List<ITimeZoneOffset>();
            _offsets5309204400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5309204400 = new TimeZoneThreshold(5309204400, _offsets5309204400);
            returnValue.Add(_threshold5309204400);
            var _offsets5327344800 = new List<ITimeZoneOffset>();
            _offsets5327344800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5327344800 = new TimeZoneThreshold(5327344800, _offsets5327344800);
            returnValue.Add(_threshold5327344800);
            var _offsets5327348400 = new List<ITimeZoneOffset>();
            _offsets5327348400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5327348400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5327348400 = new TimeZoneThreshold(5327348400, _offsets5327348400);
            returnValue.Add(_threshold5327348400);
            var _offsets5340654000 = new List<ITimeZoneOffset>();
            _offsets5340654000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5340654000 = new TimeZoneThreshold(5340654000, _offsets5340654000);
            returnValue.Add(_threshold5340654000);
            var _offsets5359399200 = new List<ITimeZoneOffset>();
            _offsets5359399200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5359399200 = new TimeZoneThreshold(5359399200, _offsets5359399200);
            returnValue.Add(_threshold5359399200);
            var _offsets5359402800 = new List<ITimeZoneOffset>();
            _offsets5359402800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5359402800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5359402800 = new TimeZoneThreshold(5359402800, _offsets5359402800);
            returnValue.Add(_threshold5359402800);
            var _offsets5372103600 = new List<ITimeZoneOffset>();
            _offsets5372103600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5372103600 = new TimeZoneThreshold(5372103600, _offsets5372103600);
            returnValue.Add(_threshold5372103600);
            var _offsets5390848800 = new List<ITimeZoneOffset>();
            _offsets5390848800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5390848800 = new TimeZoneThreshold(5390848800, _offsets5390848800);
            returnValue.Add(_threshold5390848800);
            var _offsets5390852400 = new List<ITimeZoneOffset>();
            _offsets5390852400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5390852400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5390852400 = new TimeZoneThreshold(5390852400, _offsets5390852400);
            returnValue.Add(_threshold5390852400);
            var _offsets5403553200 = new List<ITimeZoneOffset>();
            _offsets5403553200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5403553200 = new TimeZoneThreshold(5403553200, _offsets5403553200);
            returnValue.Add(_threshold5403553200);
            var _offsets5422298400 = new List<ITimeZoneOffset>();
            _offsets5422298400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5422298400 = new TimeZoneThreshold(5422298400, _offsets5422298400);
            returnValue.Add(_threshold5422298400);
            var _offsets5422302000 = new List<ITimeZoneOffset>();
            _offsets5422302000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5422302000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5422302000 = new TimeZoneThreshold(5422302000, _offsets5422302000);
            returnValue.Add(_threshold5422302000);
            var _offsets5435607600 = new List<ITimeZoneOffset>();
            _offsets5435607600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5435607600 = new TimeZoneThreshold(5435607600, _offsets5435607600);
            returnValue.Add(_threshold5435607600);
            var _offsets5453748000 = new List<ITimeZoneOffset>();
            _offsets5453748000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5453748000 = new TimeZoneThreshold(5453748000, _offsets5453748000);
            returnValue.Add(_threshold5453748000);
            var _offsets5453751600 = new List<ITimeZoneOffset>();
            _offsets5453751600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5453751600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5453751600 = new TimeZoneThreshold(5453751600, _offsets5453751600);
            returnValue.Add(_threshold5453751600);
            var _offsets5467057200 = new List<ITimeZoneOffset>();
            _offsets5467057200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5467057200 = new TimeZoneThreshold(5467057200, _offsets5467057200);
            returnValue.Add(_threshold5467057200);
            var _offsets5485197600 = new List<ITimeZoneOffset>();
            _offsets5485197600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5485197600 = new TimeZoneThreshold(5485197600, _offsets5485197600);
            returnValue.Add(_threshold5485197600);
            var _offsets5485201200 = new List<ITimeZoneOffset>();
            _offsets5485201200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5485201200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5485201200 = new TimeZoneThreshold(5485201200, _offsets5485201200);
            returnValue.Add(_threshold5485201200);
            var _offsets5498506800 = new List<ITimeZoneOffset>();
            _offsets5498506800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5498506800 = new TimeZoneThreshold(5498506800, _offsets5498506800);
            returnValue.Add(_threshold5498506800);
            var _offsets5516647200 = new List<ITimeZoneOffset>();
            _offsets5516647200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5516647200 = new TimeZoneThreshold(5516647200, _offsets5516647200);
            returnValue.Add(_threshold5516647200);
            var _offsets5516650800 = new List<ITimeZoneOffset>();
            _offsets5516650800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5516650800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5516650800 = new TimeZoneThreshold(5516650800, _offsets5516650800);
            returnValue.Add(_threshold5516650800);
            var _offsets5529956400 = new List<ITimeZoneOffset>();
            _offsets5529956400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5529956400 = new TimeZoneThreshold(5529956400, _offsets5529956400);
            returnValue.Add(_threshold5529956400);
            var _offsets5548701600 = new List<ITimeZoneOffset>();
            _offsets5548701600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5548701600 = new TimeZoneThreshold(5548701600, _offsets5548701600);
            returnValue.Add(_threshold5548701600);
            var _offsets5548705200 = new List<ITimeZoneOffset>();
            _offsets5548705200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5548705200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5548705200 = new TimeZoneThreshold(5548705200, _offsets5548705200);
            returnValue.Add(_threshold5548705200);
            var _offsets5561406000 = new List<ITimeZoneOffset>();
            _offsets5561406000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5561406000 = new TimeZoneThreshold(5561406000, _offsets5561406000);
            returnValue.Add(_threshold5561406000);
            var _offsets5580151200 = new List<ITimeZoneOffset>();
            _offsets5580151200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5580151200 = new TimeZoneThreshold(5580151200, _offsets5580151200);
            returnValue.Add(_threshold5580151200);
            var _offsets5580154800 = new List<ITimeZoneOffset>();
            _offsets5580154800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5580154800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5580154800 = new TimeZoneThreshold(5580154800, _offsets5580154800);
            returnValue.Add(_threshold5580154800);
            var _offsets5592855600 = new List<ITimeZoneOffset>();
            _offsets5592855600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5592855600 = new TimeZoneThreshold(5592855600, _offsets5592855600);
            returnValue.Add(_threshold5592855600);
            var _offsets5611600800 = new List<ITimeZoneOffset>();
            _offsets5611600800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5611600800 = new TimeZoneThreshold(5611600800, _offsets5611600800);
            returnValue.Add(_threshold5611600800);
            var _offsets5611604400 = new List<ITimeZoneOffset>();
            _offsets5611604400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5611604400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5611604400 = new TimeZoneThreshold(5611604400, _offsets5611604400);
            returnValue.Add(_threshold5611604400);
            var _offsets5624910000 = new List<ITimeZoneOffset>();
            _offsets5624910000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5624910000 = new TimeZoneThreshold(5624910000, _offsets5624910000);
            returnValue.Add(_threshold5624910000);
            var _offsets5643050400 = new List<ITimeZoneOffset>();
            _offsets5643050400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5643050400 = new TimeZoneThreshold(5643050400, _offsets5643050400);
            returnValue.Add(_threshold5643050400);
            var _offsets5643054000 = new List<ITimeZoneOffset>();
            _offsets5643054000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5643054000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5643054000 = new TimeZoneThreshold(5643054000, _offsets5643054000);
            returnValue.Add(_threshold5643054000);
            var _offsets5656359600 = new List<ITimeZoneOffset>();
            _offsets5656359600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5656359600 = new TimeZoneThreshold(5656359600, _offsets5656359600);
            returnValue.Add(_threshold5656359600);
            var _offsets5674500000 = new List<ITimeZoneOffset>();
            _offsets5674500000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5674500000 = new TimeZoneThreshold(5674500000, _offsets5674500000);
            returnValue.Add(_threshold5674500000);
            var _offsets5674503600 = new List<ITimeZoneOffset>();
            _offsets5674503600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5674503600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5674503600 = new TimeZoneThreshold(5674503600, _offsets5674503600);
            returnValue.Add(_threshold5674503600);
            var _offsets5687809200 = new List<ITimeZoneOffset>();
            _offsets5687809200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5687809200 = new TimeZoneThreshold(5687809200, _offsets5687809200);
            returnValue.Add(_threshold5687809200);
            var _offsets5706554400 = new List<ITimeZoneOffset>();
            _offsets5706554400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5706554400 = new TimeZoneThreshold(5706554400, _offsets5706554400);
            returnValue.Add(_threshold5706554400);
            var _offsets5706558000 = new List<ITimeZoneOffset>();
            _offsets5706558000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5706558000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5706558000 = new TimeZoneThreshold(5706558000, _offsets5706558000);
            returnValue.Add(_threshold5706558000);
            var _offsets5719258800 = new List<ITimeZoneOffset>();
            _offsets5719258800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5719258800 = new TimeZoneThreshold(5719258800, _offsets5719258800);
            returnValue.Add(_threshold5719258800);
            var _offsets5738004000 = new List<ITimeZoneOffset>();
            _offsets5738004000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5738004000 = new TimeZoneThreshold(5738004000, _offsets5738004000);
            returnValue.Add(_threshold5738004000);
            var _offsets5738007600 = new List<ITimeZoneOffset>();
            _offsets5738007600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5738007600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5738007600 = new TimeZoneThreshold(5738007600, _offsets5738007600);
            returnValue.Add(_threshold5738007600);
            var _offsets5750708400 = new List<ITimeZoneOffset>();
            _offsets5750708400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5750708400 = new TimeZoneThreshold(5750708400, _offsets5750708400);
            returnValue.Add(_threshold5750708400);
            var _offsets5769453600 = new List<ITimeZoneOffset>();
            _offsets5769453600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5769453600 = new TimeZoneThreshold(5769453600, _offsets5769453600);
            returnValue.Add(_threshold5769453600);
            var _offsets5769457200 = new List<ITimeZoneOffset>();
            _offsets5769457200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5769457200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5769457200 = new TimeZoneThreshold(5769457200, _offsets5769457200);
            returnValue.Add(_threshold5769457200);
            var _offsets5782762800 = new List<ITimeZoneOffset>();
            _offsets5782762800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5782762800 = new TimeZoneThreshold(5782762800, _offsets5782762800);
            returnValue.Add(_threshold5782762800);
            var _offsets5800903200 = new List<ITimeZoneOffset>();
            _offsets5800903200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5800903200 = new TimeZoneThreshold(5800903200, _offsets5800903200);
            returnValue.Add(_threshold5800903200);
            var _offsets5800906800 = new List<ITimeZoneOffset>();
            _offsets5800906800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5800906800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5800906800 = new TimeZoneThreshold(5800906800, _offsets5800906800);
            returnValue.Add(_threshold5800906800);
            var _offsets5814212400 = new List<ITimeZoneOffset>();
            _offsets5814212400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5814212400 = new TimeZoneThreshold(5814212400, _offsets5814212400);
            returnValue.Add(_threshold5814212400);
            var _offsets5832352800 = new List<ITimeZoneOffset>();
            _offsets5832352800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5832352800 = new TimeZoneThreshold(5832352800, _offsets5832352800);
            returnValue.Add(_threshold5832352800);
            var _offsets5832356400 = new List<ITimeZoneOffset>();
            _offsets5832356400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5832356400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5832356400 = new TimeZoneThreshold(5832356400, _offsets5832356400);
            returnValue.Add(_threshold5832356400);
            var _offsets5845662000 = new List<ITimeZoneOffset>();
            _offsets5845662000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5845662000 = new TimeZoneThreshold(5845662000, _offsets5845662000);
            returnValue.Add(_threshold5845662000);
            var _offsets5863802400 = new List<ITimeZoneOffset>();
            _offsets5863802400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5863802400 = new TimeZoneThreshold(5863802400, _offsets5863802400);
            returnValue.Add(_threshold5863802400);
            var _offsets5863806000 = new List<ITimeZoneOffset>();
            _offsets5863806000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5863806000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5863806000 = new TimeZoneThreshold(5863806000, _offsets5863806000);
            returnValue.Add(_threshold5863806000);
            var _offsets5877111600 = new List<ITimeZoneOffset>();
            _offsets5877111600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5877111600 = new TimeZoneThreshold(5877111600, _offsets5877111600);
            returnValue.Add(_threshold5877111600);
            var _offsets5895856800 = new List<ITimeZoneOffset>();
            _offsets5895856800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5895856800 = new TimeZoneThreshold(5895856800, _offsets5895856800);
            returnValue.Add(_threshold5895856800);
            var _offsets5895860400 = new List<ITimeZoneOffset>();
            _offsets5895860400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5895860400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5895860400 = new TimeZoneThreshold(5895860400, _offsets5895860400);
            returnValue.Add(_threshold5895860400);
            var _offsets5908561200 = new List<ITimeZoneOffset>();
            _offsets5908561200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5908561200 = new TimeZoneThreshold(5908561200, _offsets5908561200);
            returnValue.Add(_threshold5908561200);
            var _offsets5927306400 = new List<ITimeZoneOffset>();
            _offsets5927306400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5927306400 = new TimeZoneThreshold(5927306400, _offsets5927306400);
            returnValue.Add(_threshold5927306400);
            var _offsets5927310000 = new List<ITimeZoneOffset>();
            _offsets5927310000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5927310000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5927310000 = new TimeZoneThreshold(5927310000, _offsets5927310000);
            returnValue.Add(_threshold5927310000);
            var _offsets5940010800 = new List<ITimeZoneOffset>();
            _offsets5940010800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5940010800 = new TimeZoneThreshold(5940010800, _offsets5940010800);
            returnValue.Add(_threshold5940010800);
            var _offsets5958756000 = new List<ITimeZoneOffset>();
            _offsets5958756000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5958756000 = new TimeZoneThreshold(5958756000, _offsets5958756000);
            returnValue.Add(_threshold5958756000);
            var _offsets5958759600 = new List<ITimeZoneOffset>();
            _offsets5958759600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5958759600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5958759600 = new TimeZoneThreshold(5958759600, _offsets5958759600);
            returnValue.Add(_threshold5958759600);
            var _offsets5972065200 = new List<ITimeZoneOffset>();
            _offsets5972065200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5972065200 = new TimeZoneThreshold(5972065200, _offsets5972065200);
            returnValue.Add(_threshold5972065200);
            var _offsets5990205600 = new List<ITimeZoneOffset>();
            _offsets5990205600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold5990205600 = new TimeZoneThreshold(5990205600, _offsets5990205600);
            returnValue.Add(_threshold5990205600);
            var _offsets5990209200 = new List<ITimeZoneOffset>();
            _offsets5990209200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets5990209200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold5990209200 = new TimeZoneThreshold(5990209200, _offsets5990209200);
            returnValue.Add(_threshold5990209200);
            var _offsets6003514800 = new List<ITimeZoneOffset>();
            _offsets6003514800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6003514800 = new TimeZoneThreshold(6003514800, _offsets6003514800);
            returnValue.Add(_threshold6003514800);
            var _offsets6021655200 = new List<ITimeZoneOffset>();
            _offsets6021655200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6021655200 = new TimeZoneThreshold(6021655200, _offsets6021655200);
            returnValue.Add(_threshold6021655200);
            var _offsets6021658800 = new List<ITimeZoneOffset>();
            _offsets6021658800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6021658800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6021658800 = new TimeZoneThreshold(6021658800, _offsets6021658800);
            returnValue.Add(_threshold6021658800);
            var _offsets6034964400 = new List<ITimeZoneOffset>();
            _offsets6034964400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6034964400 = new TimeZoneThreshold(6034964400, _offsets6034964400);
            returnValue.Add(_threshold6034964400);
            var _offsets6053709600 = new List<ITimeZoneOffset>();
            _offsets6053709600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6053709600 = new TimeZoneThreshold(6053709600, _offsets6053709600);
            returnValue.Add(_threshold6053709600);
            var _offsets6053713200 = new List<ITimeZoneOffset>();
            _offsets6053713200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6053713200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6053713200 = new TimeZoneThreshold(6053713200, _offsets6053713200);
            returnValue.Add(_threshold6053713200);
            var _offsets6066414000 = new List<ITimeZoneOffset>();
            _offsets6066414000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6066414000 = new TimeZoneThreshold(6066414000, _offsets6066414000);
            returnValue.Add(_threshold6066414000);
            var _offsets6085159200 = new List<ITimeZoneOffset>();
            _offsets6085159200.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6085159200 = new TimeZoneThreshold(6085159200, _offsets6085159200);
            returnValue.Add(_threshold6085159200);
            var _offsets6085162800 = new List<ITimeZoneOffset>();
            _offsets6085162800.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6085162800.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6085162800 = new TimeZoneThreshold(6085162800, _offsets6085162800);
            returnValue.Add(_threshold6085162800);
            var _offsets6097863600 = new List<ITimeZoneOffset>();
            _offsets6097863600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6097863600 = new TimeZoneThreshold(6097863600, _offsets6097863600);
            returnValue.Add(_threshold6097863600);
            var _offsets6116608800 = new List<ITimeZoneOffset>();
            _offsets6116608800.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6116608800 = new TimeZoneThreshold(6116608800, _offsets6116608800);
            returnValue.Add(_threshold6116608800);
            var _offsets6116612400 = new List<ITimeZoneOffset>();
            _offsets6116612400.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6116612400.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6116612400 = new TimeZoneThreshold(6116612400, _offsets6116612400);
            returnValue.Add(_threshold6116612400);
            var _offsets6129313200 = new List<ITimeZoneOffset>();
            _offsets6129313200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6129313200 = new TimeZoneThreshold(6129313200, _offsets6129313200);
            returnValue.Add(_threshold6129313200);
            var _offsets6148058400 = new List<ITimeZoneOffset>();
            _offsets6148058400.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6148058400 = new TimeZoneThreshold(6148058400, _offsets6148058400);
            returnValue.Add(_threshold6148058400);
            var _offsets6148062000 = new List<ITimeZoneOffset>();
            _offsets6148062000.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6148062000.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6148062000 = new TimeZoneThreshold(6148062000, _offsets6148062000);
            returnValue.Add(_threshold6148062000);
            var _offsets6161367600 = new List<ITimeZoneOffset>();
            _offsets6161367600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6161367600 = new TimeZoneThreshold(6161367600, _offsets6161367600);
            returnValue.Add(_threshold6161367600);
            var _offsets6179508000 = new List<ITimeZoneOffset>();
            _offsets6179508000.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6179508000 = new TimeZoneThreshold(6179508000, _offsets6179508000);
            returnValue.Add(_threshold6179508000);
            var _offsets6179511600 = new List<ITimeZoneOffset>();
            _offsets6179511600.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6179511600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6179511600 = new TimeZoneThreshold(6179511600, _offsets6179511600);
            returnValue.Add(_threshold6179511600);
            var _offsets6192817200 = new List<ITimeZoneOffset>();
            _offsets6192817200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6192817200 = new TimeZoneThreshold(6192817200, _offsets6192817200);
            returnValue.Add(_threshold6192817200);
            var _offsets6210957600 = new List<ITimeZoneOffset>();
            _offsets6210957600.Add(new TimeZoneOffset(7200, "CEST"));
            ITimeZoneThreshold _threshold6210957600 = new TimeZoneThreshold(6210957600, _offsets6210957600);
            returnValue.Add(_threshold6210957600);
            var _offsets6210961200 = new List<ITimeZoneOffset>();
            _offsets6210961200.Add(new TimeZoneOffset(7200, "CEST"));
            _offsets6210961200.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6210961200 = new TimeZoneThreshold(6210961200, _offsets6210961200);
            returnValue.Add(_threshold6210961200);
            var _offsets6216825600 = new List<ITimeZoneOffset>();
            _offsets6216825600.Add(new TimeZoneOffset(3600, "CET"));
            ITimeZoneThreshold _threshold6216825600 = new TimeZoneThreshold(6216825600, _offsets6216825600);
            returnValue.Add(_threshold6216825600);

            return new ReadOnlyCollection<ITimeZoneThreshold>(returnValue);
        }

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
    }
}
#pragma warning restore 1591
