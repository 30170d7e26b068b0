using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converts between universal time and one fixed zone using hard-coded tick boundaries. Each
    /// converter method is a balanced tree of comparisons, so every lookup costs a few comparisons
    /// and allocates nothing. All three trees and both threshold lists describe the same
    /// transitions. Editing one without the others makes conversion, next-change lookup and
    /// threshold reporting disagree.
    /// </summary>
    internal sealed class Converter194 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Built on first request by GetUtcThresholds, then shared by all callers; null means it
        /// has not been built yet.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Used only to serialise the first build of _utcThresholds so concurrent first calls do
        /// not each publish a list.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();

        /// <summary>
        /// Built on first request by GetLocalThresholds; null means it has not been built yet.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Used only to serialise the first build of _localThresholds.
        /// </summary>
        private readonly Object _lockLocalObj = new Object();

        /// <summary>
        /// Returned as a fixed string, so it does not depend on the host's time-zone database.
        /// </summary>
        public string TimeZoneId { get { return "194"; } }

        public string TimeZoneName { get { return "Australia/Adelaide"; } }

        /// <summary>
        /// Created on first access to ThresholdInfo; null means not yet created.
        /// </summary>
        TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Used only to serialise the first creation of _infoObj.
        /// </summary>
        private readonly Object _lockInfoObj = new Object();

        #region ITimeConverter Implementation

        /// <summary>
        /// Works on raw ticks, and input Kind is never checked, so a local or unspecified value is
        /// treated as universal. Each boundary is the first universal tick of a new offset. A value
        /// equal to a boundary falls to the later period, because every test is a strict "less
        /// than". Results carry Kind Unspecified because they are wall-clock times of this zone,
        /// not of the machine. Adding the offset can throw ArgumentOutOfRangeException when utc is
        /// within 10.5 hours of DateTime.MaxValue.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc){
            long utcTicks = utc.Ticks;
            // Top split of the tree; everything below it is ordered, and each boundary must stay
            // greater than the one before it or later branches become unreachable.
            if (utcTicks < 635794866000000000L)
            {
                if (utcTicks < 613223694000000000L)
                {
                    if (utcTicks < 597714867400000000L)
                    {
                        // Before the first boundary the offset is 332600000000 ticks, which is
                        // 33260 seconds or 9 h 14 min 20 s; it matches the first entry of the
                        // threshold lists.
                        return new DateTime(utcTicks + 332600000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 599054076000000000L)
                    {
                        // 324000000000 ticks is 32400 seconds, a whole 9 hours.
                        return new DateTime(utcTicks + 324000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 604630314000000000L)
                    {
                        // 342000000000 ticks is 34200 seconds, 9.5 hours, the standard offset used
                        // through the rest of the table.
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 604702062000000000L)
                    {
                        // 378000000000 ticks is 37800 seconds, 10.5 hours: the daylight offset,
                        // one hour above standard.
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 612519570000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 612594702000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 612751986000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 612909198000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 613072530000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    if (utcTicks < 623190834000000000L)
                    {
                        if (utcTicks < 621670986000000000L)
                        {
                            // This branch and the next both add the standard offset; the boundary
                            // between them marks a listed threshold where the offset does not
                            // change.
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 621932850000000000L)
                        {
                            // Same offset as the previous branch; the two are split only because
                            // the table keeps a threshold here.
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622035666000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622247346000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622356210000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622561842000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622670706000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622876338000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 622985202000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else
                    {
                        if (utcTicks < 624769362000000000L)
                        {
                            if (utcTicks < 623305746000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 623511378000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 623620242000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 623825874000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 623934738000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 624140370000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 624249234000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 624454866000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 624563730000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                        }
                        else
                        {
                            if (utcTicks < 626347890000000000L)
                            {
                                if (utcTicks < 624878226000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625083858000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625198770000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625404402000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625513266000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625718898000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 625827762000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 626033394000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 626142258000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                            }
                            else
                            {
                                if (utcTicks < 627926418000000000L)
                                {
                                    if (utcTicks < 626468850000000000L)
                                    {
                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 626656338000000000L)
                                    {
                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 626783346000000000L)
                                    {
                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 626976882000000000L)
                                    {
                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 627103890000000000L)
                                    {
                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 627297426000000000L)
                                    {
                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 627418386000000000L)
                                    {
                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 627611922000000000L)
                                    {
                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                    }
                                    else if (utcTicks < 627732882000000000L)
                                    {
                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                    }
                                    else
                                    {
                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                    }
                                }
                                else
                                {
                                    if (utcTicks < 629504946000000000L)
                                    {
                                        if (utcTicks < 628035282000000000L)
                                        {
                                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628240914000000000L)
                                        {
                                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628367922000000000L)
                                        {
                                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628555410000000000L)
                                        {
                                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628670322000000000L)
                                        {
                                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628875954000000000L)
                                        {
                                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 628996914000000000L)
                                        {
                                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 629190450000000000L)
                                        {
                                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                        }
                                        else if (utcTicks < 629317458000000000L)
                                        {
                                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                        }
                                        else
                                        {
                                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                        }
                                    }
                                    else
                                    {
                                        if (utcTicks < 631083474000000000L)
                                        {
                                            if (utcTicks < 629638002000000000L)
                                            {
                                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 629819442000000000L)
                                            {
                                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 629952498000000000L)
                                            {
                                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630133938000000000L)
                                            {
                                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630266994000000000L)
                                            {
                                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630448434000000000L)
                                            {
                                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630581490000000000L)
                                            {
                                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630768978000000000L)
                                            {
                                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                            }
                                            else if (utcTicks < 630895986000000000L)
                                            {
                                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                            }
                                        }
                                        else
                                        {
                                            if (utcTicks < 632662002000000000L)
                                            {
                                                if (utcTicks < 631210482000000000L)
                                                {
                                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 631397970000000000L)
                                                {
                                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 631531026000000000L)
                                                {
                                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 631712466000000000L)
                                                {
                                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 631845522000000000L)
                                                {
                                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 632026962000000000L)
                                                {
                                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 632160018000000000L)
                                                {
                                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 632347506000000000L)
                                                {
                                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                }
                                                else if (utcTicks < 632474514000000000L)
                                                {
                                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                }
                                                else
                                                {
                                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                }
                                            }
                                            else
                                            {
                                                if (utcTicks < 634216338000000000L)
                                                {
                                                    if (utcTicks < 632795058000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 632976498000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633103506000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633290994000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633430098000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633587346000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633744594000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 633901842000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 634059090000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                }
                                                else
                                                {
                                                    if (utcTicks < 634373586000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 634530834000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 634688082000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 634851378000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 635008626000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 635165874000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 635323122000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 635480370000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else if (utcTicks < 635637618000000000L)
                                                    {
                                                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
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
                // From here the boundaries follow a regular yearly pattern of one change into
                // daylight time and one back.
                if (utcTicks < 637373394000000000L)
                {
                    if (utcTicks < 635952114000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636109362000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636266610000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636423858000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636581106000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636744402000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 636901650000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 637058898000000000L)
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcTicks < 637216146000000000L)
                    {
                        return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                    }
                }
                else
                {
                    if (utcTicks < 638951922000000000L)
                    {
                        if (utcTicks < 637530642000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 637687890000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 637845138000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638002386000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638159634000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638316882000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638480178000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638637426000000000L)
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                        else if (utcTicks < 638794674000000000L)
                        {
                            return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                        }
                        else
                        {
                            return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                        }
                    }
                    else
                    {
                        if (utcTicks < 640530450000000000L)
                        {
                            if (utcTicks < 639109170000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 639266418000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 639423666000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 639580914000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 639738162000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 639895410000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 640052658000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 640215954000000000L)
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                            else if (utcTicks < 640373202000000000L)
                            {
                                return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                            }
                            else
                            {
                                return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                            }
                        }
                        else
                        {
                            if (utcTicks < 642108978000000000L)
                            {
                                if (utcTicks < 640687698000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 640844946000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641002194000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641159442000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641316690000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641473938000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641631186000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641788434000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 641945682000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                            }
                            else
                            {
                                if (utcTicks < 642266226000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 642423474000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 642580722000000000L)
                                {
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                                else if (utcTicks < 642737970000000000L)
                                {
                                    return new DateTime(utcTicks + 342000000000L, DateTimeKind.Unspecified);
                                }
                                else
                                {
                                    // After the last boundary the daylight offset is applied
                                    // indefinitely, so any later instant is assumed to stay in
                                    // daylight time.
                                    return new DateTime(utcTicks + 378000000000L, DateTimeKind.Unspecified);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a wall-clock time of this zone to universal time; input Kind is ignored and the
        /// result is always Kind Utc. Boundaries here are local ticks, so each universal boundary
        /// appears shifted by the offset in force on its side. A result below zero ticks is clamped
        /// to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            long localTicks = local.Ticks;
            // Top split of the local tree; the same ordering rule as in UtcToLocal applies.
            if (localTicks < 630769356000000000L)
            {
                if (localTicks < 612909540000000000L)
                {
                    if (localTicks < 597715191400000000L)
                    {
                        // The same 9 h 14 min 20 s offset as the earliest universal period,
                        // subtracted instead of added.
                        return new DateTime(Math.Max(localTicks - 332600000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 599054418000000000L)
                    {
                        return new DateTime(localTicks - 324000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 604630692000000000L)
                    {
                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 604702404000000000L)
                    {
                        // From here the local table has pairs of boundaries one hour apart, for
                        // example 604702404000000000 and 604702440000000000, which differ by
                        // 36000000000 ticks. That hour occurs twice on the wall clock when
                        // daylight time ends. Both branches subtract the daylight offset, so an
                        // ambiguous local time resolves to its first, daylight-time occurrence.
                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 604702440000000000L)
                    {
                        // This is the second half of the repeated hour. It keeps the daylight
                        // offset; the standard offset starts only at the next boundary.
                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 612519948000000000L)
                    {
                        // Local times skipped when clocks move forward are not rejected. For
                        // example, the boundary 612519948000000000 equals the universal change
                        // 612519570000000000 plus the daylight offset. A skipped time below it
                        // subtracts the standard offset and lands just after the universal change,
                        // so it moves an hour later.
                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 612595044000000000L)
                    {
                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 612595080000000000L)
                    {
                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                    }
                    else if (localTicks < 612752364000000000L)
                    {
                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    if (localTicks < 622356552000000000L)
                    {
                        if (localTicks < 612909576000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 613072908000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 613224036000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 613224072000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 621671328000000000L)
                        {
                            // This branch and the next share the standard offset; their split
                            // mirrors the threshold that keeps the same offset.
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 621933228000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 622036008000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 622036044000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 622247724000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (localTicks < 623306124000000000L)
                        {
                            if (localTicks < 622356588000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622562220000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622671048000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622671084000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622876716000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622985544000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 622985580000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 623191212000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            if (localTicks < 624455244000000000L)
                            {
                                if (localTicks < 623511756000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 623620584000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 623620620000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 623826252000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 623935080000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 623935116000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 624140748000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 624249576000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 624249612000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                if (localTicks < 625513608000000000L)
                                {
                                    if (localTicks < 624564072000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 624564108000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 624769740000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 624878568000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 624878604000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 625084236000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 625199112000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 625199148000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 625404780000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    if (localTicks < 626469228000000000L)
                                    {
                                        if (localTicks < 625513644000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 625719276000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 625828104000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 625828140000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 626033772000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 626142600000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 626142636000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 626348268000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        if (localTicks < 627612300000000000L)
                                        {
                                            if (localTicks < 626656716000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 626783688000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 626783724000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 626977260000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 627104232000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 627104268000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 627297804000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 627418728000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 627418764000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            if (localTicks < 628670664000000000L)
                                            {
                                                if (localTicks < 627733224000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 627733260000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 627926796000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628035624000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628035660000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628241292000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628368264000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628368300000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 628555788000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                            else
                                            {
                                                if (localTicks < 629638380000000000L)
                                                {
                                                    if (localTicks < 628670700000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 628876332000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 628997256000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 628997292000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629190828000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629317800000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629317836000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629505324000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                }
                                                else
                                                {
                                                    if (localTicks < 629819820000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629952840000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 629952876000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630134316000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630267336000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630267372000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630448812000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630581832000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 630581868000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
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
                if (localTicks < 641317032000000000L)
                {
                    if (localTicks < 631845864000000000L)
                    {
                        if (localTicks < 630896328000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 630896364000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631083852000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631210824000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631210860000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631398348000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631531368000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631531404000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 631712844000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (localTicks < 632795436000000000L)
                        {
                            if (localTicks < 631845900000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632027340000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632160360000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632160396000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632347884000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632474856000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632474892000000000L)
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                            else if (localTicks < 632662380000000000L)
                            {
                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            if (localTicks < 633902220000000000L)
                            {
                                if (localTicks < 632976876000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633103848000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633103884000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633291372000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633430440000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633430476000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633587724000000000L)
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633744936000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else if (localTicks < 633744972000000000L)
                                {
                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                if (localTicks < 635008968000000000L)
                                {
                                    if (localTicks < 634059432000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634059468000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634216716000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634373928000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634373964000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634531212000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634688424000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634688460000000000L)
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                    else if (localTicks < 634851756000000000L)
                                    {
                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    if (localTicks < 635952492000000000L)
                                    {
                                        if (localTicks < 635009004000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635166252000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635323464000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635323500000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635480748000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635637960000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635637996000000000L)
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                        else if (localTicks < 635795244000000000L)
                                        {
                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        if (localTicks < 637059276000000000L)
                                        {
                                            if (localTicks < 636109740000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636266952000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636266988000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636424236000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636581448000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636581484000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636744780000000000L)
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636901992000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else if (localTicks < 636902028000000000L)
                                            {
                                                return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            if (localTicks < 638159976000000000L)
                                            {
                                                if (localTicks < 637216488000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637216524000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637373772000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637530984000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637531020000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637688268000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637845480000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 637845516000000000L)
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                                else if (localTicks < 638002764000000000L)
                                                {
                                                    return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                            else
                                            {
                                                if (localTicks < 639109548000000000L)
                                                {
                                                    if (localTicks < 638160012000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638317260000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638480520000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638480556000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638637804000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638795016000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638795052000000000L)
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (localTicks < 638952300000000000L)
                                                    {
                                                        return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                    }
                                                }
                                                else
                                                {
                                                    if (localTicks < 640216332000000000L)
                                                    {
                                                        if (localTicks < 639266796000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639424008000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639424044000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639581292000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639738504000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639738540000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 639895788000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640053000000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640053036000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (localTicks < 640373544000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640373580000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640530828000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640688040000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640688076000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 640845324000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 641002536000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 641002572000000000L)
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                                                        }
                                                        else if (localTicks < 641159820000000000L)
                                                        {
                                                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                                                        }
                                                        else
                                                        {
                                                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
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
                    if (localTicks < 642266604000000000L)
                    {
                        if (localTicks < 641317068000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641474316000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641631528000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641631564000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641788812000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641946024000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 641946060000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 642109356000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (localTicks < 642423852000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 642581064000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 642581100000000000L)
                        {
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                        else if (localTicks < 642738348000000000L)
                        {
                            return new DateTime(localTicks - 342000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            // After the last boundary the daylight offset is subtracted
                            // indefinitely, matching the open-ended tail of UtcToLocal.
                            return new DateTime(localTicks - 378000000000L, DateTimeKind.Utc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns, as Kind Utc, the first listed boundary strictly after the given instant. A
        /// value already on a boundary therefore gets the following one. Any Kind other than Utc,
        /// including Unspecified, is first read as a local wall-clock time. Times before the first
        /// boundary return that boundary.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Unspecified is converted too, so callers holding a universal time must mark it Utc
            // or the result shifts by the zone offset.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The conversion takes the daylight reading of an ambiguous local hour and moves a
                // skipped hour forward, so the starting instant follows those same rules.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            long currentTicks = current.Ticks;

            // The boundaries here must be the same list as in UtcToLocal. If they differ, the
            // reported change will not coincide with an actual change in the converted offset.
            if (currentTicks < 635952114000000000L)
            {
                if (currentTicks < 613223694000000000L)
                {
                    if (currentTicks < 597714867400000000L)
                    {
                        return new DateTime(597714867400000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 599054076000000000L)
                    {
                        return new DateTime(599054076000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 604630314000000000L)
                    {
                        return new DateTime(604630314000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 604702062000000000L)
                    {
                        return new DateTime(604702062000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 612519570000000000L)
                    {
                        return new DateTime(612519570000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 612594702000000000L)
                    {
                        return new DateTime(612594702000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 612751986000000000L)
                    {
                        return new DateTime(612751986000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 612909198000000000L)
                    {
                        return new DateTime(612909198000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 613072530000000000L)
                    {
                        return new DateTime(613072530000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(613223694000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    if (currentTicks < 623305746000000000L)
                    {
                        if (currentTicks < 621932850000000000L)
                        {
                            // The boundary 621670986000000000 from UtcToLocal does not appear
                            // here, since the offset does not change there. The search goes
                            // straight to the next real change.
                            return new DateTime(621932850000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622035666000000000L)
                        {
                            return new DateTime(622035666000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622247346000000000L)
                        {
                            return new DateTime(622247346000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622356210000000000L)
                        {
                            return new DateTime(622356210000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622561842000000000L)
                        {
                            return new DateTime(622561842000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622670706000000000L)
                        {
                            return new DateTime(622670706000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622876338000000000L)
                        {
                            return new DateTime(622876338000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 622985202000000000L)
                        {
                            return new DateTime(622985202000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 623190834000000000L)
                        {
                            return new DateTime(623190834000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(623305746000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (currentTicks < 624878226000000000L)
                        {
                            if (currentTicks < 623511378000000000L)
                            {
                                return new DateTime(623511378000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 623620242000000000L)
                            {
                                return new DateTime(623620242000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 623825874000000000L)
                            {
                                return new DateTime(623825874000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 623934738000000000L)
                            {
                                return new DateTime(623934738000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 624140370000000000L)
                            {
                                return new DateTime(624140370000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 624249234000000000L)
                            {
                                return new DateTime(624249234000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 624454866000000000L)
                            {
                                return new DateTime(624454866000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 624563730000000000L)
                            {
                                return new DateTime(624563730000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 624769362000000000L)
                            {
                                return new DateTime(624769362000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                return new DateTime(624878226000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            if (currentTicks < 626468850000000000L)
                            {
                                if (currentTicks < 625083858000000000L)
                                {
                                    return new DateTime(625083858000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 625198770000000000L)
                                {
                                    return new DateTime(625198770000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 625404402000000000L)
                                {
                                    return new DateTime(625404402000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 625513266000000000L)
                                {
                                    return new DateTime(625513266000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 625718898000000000L)
                                {
                                    return new DateTime(625718898000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 625827762000000000L)
                                {
                                    return new DateTime(625827762000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 626033394000000000L)
                                {
                                    return new DateTime(626033394000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 626142258000000000L)
                                {
                                    return new DateTime(626142258000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 626347890000000000L)
                                {
                                    return new DateTime(626347890000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime(626468850000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                if (currentTicks < 628035282000000000L)
                                {
                                    if (currentTicks < 626656338000000000L)
                                    {
                                        return new DateTime(626656338000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 626783346000000000L)
                                    {
                                        return new DateTime(626783346000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 626976882000000000L)
                                    {
                                        return new DateTime(626976882000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627103890000000000L)
                                    {
                                        return new DateTime(627103890000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627297426000000000L)
                                    {
                                        return new DateTime(627297426000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627418386000000000L)
                                    {
                                        return new DateTime(627418386000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627611922000000000L)
                                    {
                                        return new DateTime(627611922000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627732882000000000L)
                                    {
                                        return new DateTime(627732882000000000L, DateTimeKind.Utc);
                                    }
                                    else if (currentTicks < 627926418000000000L)
                                    {
                                        return new DateTime(627926418000000000L, DateTimeKind.Utc);
                                    }
                                    else
                                    {
                                        return new DateTime(628035282000000000L, DateTimeKind.Utc);
                                    }
                                }
                                else
                                {
                                    if (currentTicks < 629638002000000000L)
                                    {
                                        if (currentTicks < 628240914000000000L)
                                        {
                                            return new DateTime(628240914000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 628367922000000000L)
                                        {
                                            return new DateTime(628367922000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 628555410000000000L)
                                        {
                                            return new DateTime(628555410000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 628670322000000000L)
                                        {
                                            return new DateTime(628670322000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 628875954000000000L)
                                        {
                                            return new DateTime(628875954000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 628996914000000000L)
                                        {
                                            return new DateTime(628996914000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 629190450000000000L)
                                        {
                                            return new DateTime(629190450000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 629317458000000000L)
                                        {
                                            return new DateTime(629317458000000000L, DateTimeKind.Utc);
                                        }
                                        else if (currentTicks < 629504946000000000L)
                                        {
                                            return new DateTime(629504946000000000L, DateTimeKind.Utc);
                                        }
                                        else
                                        {
                                            return new DateTime(629638002000000000L, DateTimeKind.Utc);
                                        }
                                    }
                                    else
                                    {
                                        if (currentTicks < 631210482000000000L)
                                        {
                                            if (currentTicks < 629819442000000000L)
                                            {
                                                return new DateTime(629819442000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 629952498000000000L)
                                            {
                                                return new DateTime(629952498000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630133938000000000L)
                                            {
                                                return new DateTime(630133938000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630266994000000000L)
                                            {
                                                return new DateTime(630266994000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630448434000000000L)
                                            {
                                                return new DateTime(630448434000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630581490000000000L)
                                            {
                                                return new DateTime(630581490000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630768978000000000L)
                                            {
                                                return new DateTime(630768978000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 630895986000000000L)
                                            {
                                                return new DateTime(630895986000000000L, DateTimeKind.Utc);
                                            }
                                            else if (currentTicks < 631083474000000000L)
                                            {
                                                return new DateTime(631083474000000000L, DateTimeKind.Utc);
                                            }
                                            else
                                            {
                                                return new DateTime(631210482000000000L, DateTimeKind.Utc);
                                            }
                                        }
                                        else
                                        {
                                            if (currentTicks < 632795058000000000L)
                                            {
                                                if (currentTicks < 631397970000000000L)
                                                {
                                                    return new DateTime(631397970000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 631531026000000000L)
                                                {
                                                    return new DateTime(631531026000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 631712466000000000L)
                                                {
                                                    return new DateTime(631712466000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 631845522000000000L)
                                                {
                                                    return new DateTime(631845522000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 632026962000000000L)
                                                {
                                                    return new DateTime(632026962000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 632160018000000000L)
                                                {
                                                    return new DateTime(632160018000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 632347506000000000L)
                                                {
                                                    return new DateTime(632347506000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 632474514000000000L)
                                                {
                                                    return new DateTime(632474514000000000L, DateTimeKind.Utc);
                                                }
                                                else if (currentTicks < 632662002000000000L)
                                                {
                                                    return new DateTime(632662002000000000L, DateTimeKind.Utc);
                                                }
                                                else
                                                {
                                                    return new DateTime(632795058000000000L, DateTimeKind.Utc);
                                                }
                                            }
                                            else
                                            {
                                                if (currentTicks < 634373586000000000L)
                                                {
                                                    if (currentTicks < 632976498000000000L)
                                                    {
                                                        return new DateTime(632976498000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633103506000000000L)
                                                    {
                                                        return new DateTime(633103506000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633290994000000000L)
                                                    {
                                                        return new DateTime(633290994000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633430098000000000L)
                                                    {
                                                        return new DateTime(633430098000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633587346000000000L)
                                                    {
                                                        return new DateTime(633587346000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633744594000000000L)
                                                    {
                                                        return new DateTime(633744594000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 633901842000000000L)
                                                    {
                                                        return new DateTime(633901842000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 634059090000000000L)
                                                    {
                                                        return new DateTime(634059090000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 634216338000000000L)
                                                    {
                                                        return new DateTime(634216338000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(634373586000000000L, DateTimeKind.Utc);
                                                    }
                                                }
                                                else
                                                {
                                                    if (currentTicks < 634530834000000000L)
                                                    {
                                                        return new DateTime(634530834000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 634688082000000000L)
                                                    {
                                                        return new DateTime(634688082000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 634851378000000000L)
                                                    {
                                                        return new DateTime(634851378000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635008626000000000L)
                                                    {
                                                        return new DateTime(635008626000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635165874000000000L)
                                                    {
                                                        return new DateTime(635165874000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635323122000000000L)
                                                    {
                                                        return new DateTime(635323122000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635480370000000000L)
                                                    {
                                                        return new DateTime(635480370000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635637618000000000L)
                                                    {
                                                        return new DateTime(635637618000000000L, DateTimeKind.Utc);
                                                    }
                                                    else if (currentTicks < 635794866000000000L)
                                                    {
                                                        return new DateTime(635794866000000000L, DateTimeKind.Utc);
                                                    }
                                                    else
                                                    {
                                                        return new DateTime(635952114000000000L, DateTimeKind.Utc);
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
                if (currentTicks < 637530642000000000L)
                {
                    if (currentTicks < 636109362000000000L)
                    {
                        return new DateTime(636109362000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 636266610000000000L)
                    {
                        return new DateTime(636266610000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 636423858000000000L)
                    {
                        return new DateTime(636423858000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 636581106000000000L)
                    {
                        return new DateTime(636581106000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 636744402000000000L)
                    {
                        return new DateTime(636744402000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 636901650000000000L)
                    {
                        return new DateTime(636901650000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 637058898000000000L)
                    {
                        return new DateTime(637058898000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 637216146000000000L)
                    {
                        return new DateTime(637216146000000000L, DateTimeKind.Utc);
                    }
                    else if (currentTicks < 637373394000000000L)
                    {
                        return new DateTime(637373394000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(637530642000000000L, DateTimeKind.Utc);
                    }
                }
                else
                {
                    if (currentTicks < 639109170000000000L)
                    {
                        if (currentTicks < 637687890000000000L)
                        {
                            return new DateTime(637687890000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 637845138000000000L)
                        {
                            return new DateTime(637845138000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638002386000000000L)
                        {
                            return new DateTime(638002386000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638159634000000000L)
                        {
                            return new DateTime(638159634000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638316882000000000L)
                        {
                            return new DateTime(638316882000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638480178000000000L)
                        {
                            return new DateTime(638480178000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638637426000000000L)
                        {
                            return new DateTime(638637426000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638794674000000000L)
                        {
                            return new DateTime(638794674000000000L, DateTimeKind.Utc);
                        }
                        else if (currentTicks < 638951922000000000L)
                        {
                            return new DateTime(638951922000000000L, DateTimeKind.Utc);
                        }
                        else
                        {
                            return new DateTime(639109170000000000L, DateTimeKind.Utc);
                        }
                    }
                    else
                    {
                        if (currentTicks < 640687698000000000L)
                        {
                            if (currentTicks < 639266418000000000L)
                            {
                                return new DateTime(639266418000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 639423666000000000L)
                            {
                                return new DateTime(639423666000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 639580914000000000L)
                            {
                                return new DateTime(639580914000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 639738162000000000L)
                            {
                                return new DateTime(639738162000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 639895410000000000L)
                            {
                                return new DateTime(639895410000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 640052658000000000L)
                            {
                                return new DateTime(640052658000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 640215954000000000L)
                            {
                                return new DateTime(640215954000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 640373202000000000L)
                            {
                                return new DateTime(640373202000000000L, DateTimeKind.Utc);
                            }
                            else if (currentTicks < 640530450000000000L)
                            {
                                return new DateTime(640530450000000000L, DateTimeKind.Utc);
                            }
                            else
                            {
                                return new DateTime(640687698000000000L, DateTimeKind.Utc);
                            }
                        }
                        else
                        {
                            if (currentTicks < 642266226000000000L)
                            {
                                if (currentTicks < 640844946000000000L)
                                {
                                    return new DateTime(640844946000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641002194000000000L)
                                {
                                    return new DateTime(641002194000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641159442000000000L)
                                {
                                    return new DateTime(641159442000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641316690000000000L)
                                {
                                    return new DateTime(641316690000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641473938000000000L)
                                {
                                    return new DateTime(641473938000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641631186000000000L)
                                {
                                    return new DateTime(641631186000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641788434000000000L)
                                {
                                    return new DateTime(641788434000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 641945682000000000L)
                                {
                                    return new DateTime(641945682000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 642108978000000000L)
                                {
                                    return new DateTime(642108978000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    return new DateTime(642266226000000000L, DateTimeKind.Utc);
                                }
                            }
                            else
                            {
                                if (currentTicks < 642423474000000000L)
                                {
                                    return new DateTime(642423474000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 642580722000000000L)
                                {
                                    return new DateTime(642580722000000000L, DateTimeKind.Utc);
                                }
                                else if (currentTicks < 642737970000000000L)
                                {
                                    return new DateTime(642737970000000000L, DateTimeKind.Utc);
                                }
                                else
                                {
                                    // Past the final table boundary a fixed later instant is
                                    // returned. This keeps the result always later than any input
                                    // that reaches this branch.
                                    return new DateTime(642814758000000000L, DateTimeKind.Utc);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider Implementation

        /// <summary>
        /// The list is built once on first call and then the same read-only instance is returned to
        /// every caller. The null test outside the lock skips locking after the list exists, and
        /// the second test inside the lock stops two racing first callers from both publishing a
        /// list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            if (_utcThresholds == null) {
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

        /// <summary>
        /// Builds the universal-time thresholds in ascending order. Each entry carries the offset
        /// that takes effect at that instant, with the offset in seconds and its abbreviation.
        /// Threshold values are whole seconds, each being the matching tick boundary divided by
        /// 10^7, minus 58064688000. For example, 597714867400000000 ticks gives 59771486740 s, and
        /// 59771486740 - 58064688000 = 1706798740. The collection is wrapped read-only so callers
        /// cannot reorder or edit the shared list.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            List<ITimeZoneThreshold> listOut = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            // A fresh offsets list is created for each threshold because every TimeZoneThreshold
            // is given its own list instance.
            offsets = new List<ITimeZoneOffset>();
            // 33260 seconds matches the 332600000000-tick offset of the earliest period in the
            // converters.
            offsets.Add(new TimeZoneOffset(33260, "LMT"));
            var item0 = new TimeZoneThreshold(1706798740L, offsets);
            listOut.Add(item0);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ACST-9"));
            var item1 = new TimeZoneThreshold(1840719600L, offsets);
            listOut.Add(item1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item2 = new TimeZoneThreshold(2398343400L, offsets);
            listOut.Add(item2);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item3 = new TimeZoneThreshold(2405518200L, offsets);
            listOut.Add(item3);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item4 = new TimeZoneThreshold(3187269000L, offsets);
            listOut.Add(item4);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item5 = new TimeZoneThreshold(3194782200L, offsets);
            listOut.Add(item5);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item6 = new TimeZoneThreshold(3210510600L, offsets);
            listOut.Add(item6);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item7 = new TimeZoneThreshold(3226231800L, offsets);
            listOut.Add(item7);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item8 = new TimeZoneThreshold(3242565000L, offsets);
            listOut.Add(item8);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item9 = new TimeZoneThreshold(3257681400L, offsets);
            listOut.Add(item9);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            // This entry and the next both carry the standard offset, a threshold with no change
            // of offset. It corresponds to the paired same-offset branches in UtcToLocal.
            var item10 = new TimeZoneThreshold(4102410600L, offsets);
            listOut.Add(item10);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item11 = new TimeZoneThreshold(4128597000L, offsets);
            listOut.Add(item11);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item12 = new TimeZoneThreshold(4138878600L, offsets);
            listOut.Add(item12);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item13 = new TimeZoneThreshold(4160046600L, offsets);
            listOut.Add(item13);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item14 = new TimeZoneThreshold(4170933000L, offsets);
            listOut.Add(item14);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item15 = new TimeZoneThreshold(4191496200L, offsets);
            listOut.Add(item15);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item16 = new TimeZoneThreshold(4202382600L, offsets);
            listOut.Add(item16);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item17 = new TimeZoneThreshold(4222945800L, offsets);
            listOut.Add(item17);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item18 = new TimeZoneThreshold(4233832200L, offsets);
            listOut.Add(item18);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item19 = new TimeZoneThreshold(4254395400L, offsets);
            listOut.Add(item19);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item20 = new TimeZoneThreshold(4265886600L, offsets);
            listOut.Add(item20);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item21 = new TimeZoneThreshold(4286449800L, offsets);
            listOut.Add(item21);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item22 = new TimeZoneThreshold(4297336200L, offsets);
            listOut.Add(item22);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item23 = new TimeZoneThreshold(4317899400L, offsets);
            listOut.Add(item23);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item24 = new TimeZoneThreshold(4328785800L, offsets);
            listOut.Add(item24);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item25 = new TimeZoneThreshold(4349349000L, offsets);
            listOut.Add(item25);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item26 = new TimeZoneThreshold(4360235400L, offsets);
            listOut.Add(item26);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item27 = new TimeZoneThreshold(4380798600L, offsets);
            listOut.Add(item27);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item28 = new TimeZoneThreshold(4391685000L, offsets);
            listOut.Add(item28);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item29 = new TimeZoneThreshold(4412248200L, offsets);
            listOut.Add(item29);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item30 = new TimeZoneThreshold(4423134600L, offsets);
            listOut.Add(item30);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item31 = new TimeZoneThreshold(4443697800L, offsets);
            listOut.Add(item31);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item32 = new TimeZoneThreshold(4455189000L, offsets);
            listOut.Add(item32);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item33 = new TimeZoneThreshold(4475752200L, offsets);
            listOut.Add(item33);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item34 = new TimeZoneThreshold(4486638600L, offsets);
            listOut.Add(item34);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item35 = new TimeZoneThreshold(4507201800L, offsets);
            listOut.Add(item35);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item36 = new TimeZoneThreshold(4518088200L, offsets);
            listOut.Add(item36);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item37 = new TimeZoneThreshold(4538651400L, offsets);
            listOut.Add(item37);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item38 = new TimeZoneThreshold(4549537800L, offsets);
            listOut.Add(item38);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item39 = new TimeZoneThreshold(4570101000L, offsets);
            listOut.Add(item39);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item40 = new TimeZoneThreshold(4582197000L, offsets);
            listOut.Add(item40);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item41 = new TimeZoneThreshold(4600945800L, offsets);
            listOut.Add(item41);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item42 = new TimeZoneThreshold(4613646600L, offsets);
            listOut.Add(item42);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item43 = new TimeZoneThreshold(4633000200L, offsets);
            listOut.Add(item43);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item44 = new TimeZoneThreshold(4645701000L, offsets);
            listOut.Add(item44);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item45 = new TimeZoneThreshold(4665054600L, offsets);
            listOut.Add(item45);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item46 = new TimeZoneThreshold(4677150600L, offsets);
            listOut.Add(item46);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item47 = new TimeZoneThreshold(4696504200L, offsets);
            listOut.Add(item47);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item48 = new TimeZoneThreshold(4708600200L, offsets);
            listOut.Add(item48);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item49 = new TimeZoneThreshold(4727953800L, offsets);
            listOut.Add(item49);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item50 = new TimeZoneThreshold(4738840200L, offsets);
            listOut.Add(item50);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item51 = new TimeZoneThreshold(4759403400L, offsets);
            listOut.Add(item51);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item52 = new TimeZoneThreshold(4772104200L, offsets);
            listOut.Add(item52);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item53 = new TimeZoneThreshold(4790853000L, offsets);
            listOut.Add(item53);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item54 = new TimeZoneThreshold(4802344200L, offsets);
            listOut.Add(item54);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item55 = new TimeZoneThreshold(4822907400L, offsets);
            listOut.Add(item55);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item56 = new TimeZoneThreshold(4835003400L, offsets);
            listOut.Add(item56);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item57 = new TimeZoneThreshold(4854357000L, offsets);
            listOut.Add(item57);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item58 = new TimeZoneThreshold(4867057800L, offsets);
            listOut.Add(item58);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item59 = new TimeZoneThreshold(4885806600L, offsets);
            listOut.Add(item59);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item60 = new TimeZoneThreshold(4899112200L, offsets);
            listOut.Add(item60);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item61 = new TimeZoneThreshold(4917256200L, offsets);
            listOut.Add(item61);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item62 = new TimeZoneThreshold(4930561800L, offsets);
            listOut.Add(item62);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item63 = new TimeZoneThreshold(4948705800L, offsets);
            listOut.Add(item63);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item64 = new TimeZoneThreshold(4962011400L, offsets);
            listOut.Add(item64);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item65 = new TimeZoneThreshold(4980155400L, offsets);
            listOut.Add(item65);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item66 = new TimeZoneThreshold(4993461000L, offsets);
            listOut.Add(item66);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item67 = new TimeZoneThreshold(5012209800L, offsets);
            listOut.Add(item67);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item68 = new TimeZoneThreshold(5024910600L, offsets);
            listOut.Add(item68);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item69 = new TimeZoneThreshold(5043659400L, offsets);
            listOut.Add(item69);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item70 = new TimeZoneThreshold(5056360200L, offsets);
            listOut.Add(item70);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item71 = new TimeZoneThreshold(5075109000L, offsets);
            listOut.Add(item71);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item72 = new TimeZoneThreshold(5088414600L, offsets);
            listOut.Add(item72);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item73 = new TimeZoneThreshold(5106558600L, offsets);
            listOut.Add(item73);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item74 = new TimeZoneThreshold(5119864200L, offsets);
            listOut.Add(item74);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item75 = new TimeZoneThreshold(5138008200L, offsets);
            listOut.Add(item75);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item76 = new TimeZoneThreshold(5151313800L, offsets);
            listOut.Add(item76);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item77 = new TimeZoneThreshold(5170062600L, offsets);
            listOut.Add(item77);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item78 = new TimeZoneThreshold(5182763400L, offsets);
            listOut.Add(item78);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item79 = new TimeZoneThreshold(5201512200L, offsets);
            listOut.Add(item79);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item80 = new TimeZoneThreshold(5214817800L, offsets);
            listOut.Add(item80);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item81 = new TimeZoneThreshold(5232961800L, offsets);
            listOut.Add(item81);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item82 = new TimeZoneThreshold(5245662600L, offsets);
            listOut.Add(item82);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item83 = new TimeZoneThreshold(5264411400L, offsets);
            listOut.Add(item83);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item84 = new TimeZoneThreshold(5278321800L, offsets);
            listOut.Add(item84);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item85 = new TimeZoneThreshold(5294046600L, offsets);
            listOut.Add(item85);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item86 = new TimeZoneThreshold(5309771400L, offsets);
            listOut.Add(item86);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item87 = new TimeZoneThreshold(5325496200L, offsets);
            listOut.Add(item87);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item88 = new TimeZoneThreshold(5341221000L, offsets);
            listOut.Add(item88);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item89 = new TimeZoneThreshold(5356945800L, offsets);
            listOut.Add(item89);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item90 = new TimeZoneThreshold(5372670600L, offsets);
            listOut.Add(item90);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item91 = new TimeZoneThreshold(5388395400L, offsets);
            listOut.Add(item91);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item92 = new TimeZoneThreshold(5404120200L, offsets);
            listOut.Add(item92);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item93 = new TimeZoneThreshold(5420449800L, offsets);
            listOut.Add(item93);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item94 = new TimeZoneThreshold(5436174600L, offsets);
            listOut.Add(item94);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item95 = new TimeZoneThreshold(5451899400L, offsets);
            listOut.Add(item95);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item96 = new TimeZoneThreshold(5467624200L, offsets);
            listOut.Add(item96);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item97 = new TimeZoneThreshold(5483349000L, offsets);
            listOut.Add(item97);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item98 = new TimeZoneThreshold(5499073800L, offsets);
            listOut.Add(item98);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item99 = new TimeZoneThreshold(5514798600L, offsets);
            listOut.Add(item99);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item100 = new TimeZoneThreshold(5530523400L, offsets);
            listOut.Add(item100);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item101 = new TimeZoneThreshold(5546248200L, offsets);
            listOut.Add(item101);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item102 = new TimeZoneThreshold(5561973000L, offsets);
            listOut.Add(item102);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item103 = new TimeZoneThreshold(5577697800L, offsets);
            listOut.Add(item103);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item104 = new TimeZoneThreshold(5593422600L, offsets);
            listOut.Add(item104);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item105 = new TimeZoneThreshold(5609752200L, offsets);
            listOut.Add(item105);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item106 = new TimeZoneThreshold(5625477000L, offsets);
            listOut.Add(item106);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item107 = new TimeZoneThreshold(5641201800L, offsets);
            listOut.Add(item107);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item108 = new TimeZoneThreshold(5656926600L, offsets);
            listOut.Add(item108);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item109 = new TimeZoneThreshold(5672651400L, offsets);
            listOut.Add(item109);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item110 = new TimeZoneThreshold(5688376200L, offsets);
            listOut.Add(item110);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item111 = new TimeZoneThreshold(5704101000L, offsets);
            listOut.Add(item111);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item112 = new TimeZoneThreshold(5719825800L, offsets);
            listOut.Add(item112);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item113 = new TimeZoneThreshold(5735550600L, offsets);
            listOut.Add(item113);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item114 = new TimeZoneThreshold(5751275400L, offsets);
            listOut.Add(item114);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item115 = new TimeZoneThreshold(5767000200L, offsets);
            listOut.Add(item115);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item116 = new TimeZoneThreshold(5783329800L, offsets);
            listOut.Add(item116);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item117 = new TimeZoneThreshold(5799054600L, offsets);
            listOut.Add(item117);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item118 = new TimeZoneThreshold(5814779400L, offsets);
            listOut.Add(item118);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item119 = new TimeZoneThreshold(5830504200L, offsets);
            listOut.Add(item119);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item120 = new TimeZoneThreshold(5846229000L, offsets);
            listOut.Add(item120);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item121 = new TimeZoneThreshold(5861953800L, offsets);
            listOut.Add(item121);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item122 = new TimeZoneThreshold(5877678600L, offsets);
            listOut.Add(item122);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item123 = new TimeZoneThreshold(5893403400L, offsets);
            listOut.Add(item123);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item124 = new TimeZoneThreshold(5909128200L, offsets);
            listOut.Add(item124);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item125 = new TimeZoneThreshold(5924853000L, offsets);
            listOut.Add(item125);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item126 = new TimeZoneThreshold(5940577800L, offsets);
            listOut.Add(item126);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item127 = new TimeZoneThreshold(5956907400L, offsets);
            listOut.Add(item127);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item128 = new TimeZoneThreshold(5972632200L, offsets);
            listOut.Add(item128);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item129 = new TimeZoneThreshold(5988357000L, offsets);
            listOut.Add(item129);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item130 = new TimeZoneThreshold(6004081800L, offsets);
            listOut.Add(item130);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item131 = new TimeZoneThreshold(6019806600L, offsets);
            listOut.Add(item131);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item132 = new TimeZoneThreshold(6035531400L, offsets);
            listOut.Add(item132);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item133 = new TimeZoneThreshold(6051256200L, offsets);
            listOut.Add(item133);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item134 = new TimeZoneThreshold(6066981000L, offsets);
            listOut.Add(item134);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item135 = new TimeZoneThreshold(6082705800L, offsets);
            listOut.Add(item135);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item136 = new TimeZoneThreshold(6098430600L, offsets);
            listOut.Add(item136);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item137 = new TimeZoneThreshold(6114155400L, offsets);
            listOut.Add(item137);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item138 = new TimeZoneThreshold(6129880200L, offsets);
            listOut.Add(item138);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item139 = new TimeZoneThreshold(6146209800L, offsets);
            listOut.Add(item139);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item140 = new TimeZoneThreshold(6161934600L, offsets);
            listOut.Add(item140);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item141 = new TimeZoneThreshold(6177659400L, offsets);
            listOut.Add(item141);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item142 = new TimeZoneThreshold(6193384200L, offsets);
            listOut.Add(item142);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item143 = new TimeZoneThreshold(6209109000L, offsets);
            listOut.Add(item143);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            // The last entry matches the final boundary returned by GetNextDSTChange. It is later
            // than the last boundary of the conversion trees.
            var item144 = new TimeZoneThreshold(6216787800L, offsets);
            listOut.Add(item144);

            return new ReadOnlyCollection<ITimeZoneThreshold>(listOut);
        }

        /// <summary>
        /// Lazily built under the same double-checked pattern as GetUtcThresholds, with its own
        /// lock so the two lists never block each other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null) {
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

        /// <summary>
        /// Builds the local wall-clock thresholds in ascending order. Each value is the universal
        /// threshold plus the offset in force before it. For example, 1706798740 + 32400 =
        /// 1706831140, where the preceding offset is the one in the earlier period. Entries holding
        /// two offsets mark the start of the hour that occurs twice when daylight time ends. The
        /// first offset listed is the daylight one and the second the standard one. One hour later
        /// a single-offset entry closes that ambiguous span.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            List<ITimeZoneThreshold> listOut = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(33260, "LMT"));
            var item0 = new TimeZoneThreshold(1706831140L, offsets);
            listOut.Add(item0);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ACST-9"));
            var item1 = new TimeZoneThreshold(1840753800L, offsets);
            listOut.Add(item1);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item2 = new TimeZoneThreshold(2398381200L, offsets);
            listOut.Add(item2);

            offsets = new List<ITimeZoneOffset>();
            // Daylight time starts here on the local clock; local times in the hour skipped just
            // before it have no entry of their own.
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item3 = new TimeZoneThreshold(2405552400L, offsets);
            listOut.Add(item3);

            // Start of the repeated hour: 2405556000 - 2405552400 = 3600 seconds after the
            // previous entry. Both readings are valid until the next entry.
            offsets = new List<ITimeZoneOffset>();
            // The order daylight first, then standard, follows the order in which the two readings
            // occur on the clock. It also matches LocalToUtc choosing the daylight reading.
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item4 = new TimeZoneThreshold(2405556000L, offsets);
            listOut.Add(item4);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item5 = new TimeZoneThreshold(3187306800L, offsets);
            listOut.Add(item5);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item6 = new TimeZoneThreshold(3194816400L, offsets);
            listOut.Add(item6);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item7 = new TimeZoneThreshold(3194820000L, offsets);
            listOut.Add(item7);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item8 = new TimeZoneThreshold(3210548400L, offsets);
            listOut.Add(item8);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item9 = new TimeZoneThreshold(3226266000L, offsets);
            listOut.Add(item9);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item10 = new TimeZoneThreshold(3226269600L, offsets);
            listOut.Add(item10);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item11 = new TimeZoneThreshold(3242602800L, offsets);
            listOut.Add(item11);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item12 = new TimeZoneThreshold(3257715600L, offsets);
            listOut.Add(item12);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item13 = new TimeZoneThreshold(3257719200L, offsets);
            listOut.Add(item13);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            // This entry and the next both carry the standard offset, a threshold with no change.
            // Unlike a daylight end, it adds no two-offset entry.
            var item14 = new TimeZoneThreshold(4102444800L, offsets);
            listOut.Add(item14);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item15 = new TimeZoneThreshold(4128634800L, offsets);
            listOut.Add(item15);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item16 = new TimeZoneThreshold(4138912800L, offsets);
            listOut.Add(item16);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item17 = new TimeZoneThreshold(4138916400L, offsets);
            listOut.Add(item17);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item18 = new TimeZoneThreshold(4160084400L, offsets);
            listOut.Add(item18);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item19 = new TimeZoneThreshold(4170967200L, offsets);
            listOut.Add(item19);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item20 = new TimeZoneThreshold(4170970800L, offsets);
            listOut.Add(item20);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item21 = new TimeZoneThreshold(4191534000L, offsets);
            listOut.Add(item21);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item22 = new TimeZoneThreshold(4202416800L, offsets);
            listOut.Add(item22);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item23 = new TimeZoneThreshold(4202420400L, offsets);
            listOut.Add(item23);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item24 = new TimeZoneThreshold(4222983600L, offsets);
            listOut.Add(item24);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item25 = new TimeZoneThreshold(4233866400L, offsets);
            listOut.Add(item25);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item26 = new TimeZoneThreshold(4233870000L, offsets);
            listOut.Add(item26);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item27 = new TimeZoneThreshold(4254433200L, offsets);
            listOut.Add(item27);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item28 = new TimeZoneThreshold(4265920800L, offsets);
            listOut.Add(item28);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item29 = new TimeZoneThreshold(4265924400L, offsets);
            listOut.Add(item29);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item30 = new TimeZoneThreshold(4286487600L, offsets);
            listOut.Add(item30);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item31 = new TimeZoneThreshold(4297370400L, offsets);
            listOut.Add(item31);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item32 = new TimeZoneThreshold(4297374000L, offsets);
            listOut.Add(item32);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item33 = new TimeZoneThreshold(4317937200L, offsets);
            listOut.Add(item33);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item34 = new TimeZoneThreshold(4328820000L, offsets);
            listOut.Add(item34);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item35 = new TimeZoneThreshold(4328823600L, offsets);
            listOut.Add(item35);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item36 = new TimeZoneThreshold(4349386800L, offsets);
            listOut.Add(item36);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item37 = new TimeZoneThreshold(4360269600L, offsets);
            listOut.Add(item37);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item38 = new TimeZoneThreshold(4360273200L, offsets);
            listOut.Add(item38);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item39 = new TimeZoneThreshold(4380836400L, offsets);
            listOut.Add(item39);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item40 = new TimeZoneThreshold(4391719200L, offsets);
            listOut.Add(item40);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item41 = new TimeZoneThreshold(4391722800L, offsets);
            listOut.Add(item41);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item42 = new TimeZoneThreshold(4412286000L, offsets);
            listOut.Add(item42);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item43 = new TimeZoneThreshold(4423168800L, offsets);
            listOut.Add(item43);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item44 = new TimeZoneThreshold(4423172400L, offsets);
            listOut.Add(item44);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item45 = new TimeZoneThreshold(4443735600L, offsets);
            listOut.Add(item45);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item46 = new TimeZoneThreshold(4455223200L, offsets);
            listOut.Add(item46);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item47 = new TimeZoneThreshold(4455226800L, offsets);
            listOut.Add(item47);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item48 = new TimeZoneThreshold(4475790000L, offsets);
            listOut.Add(item48);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item49 = new TimeZoneThreshold(4486672800L, offsets);
            listOut.Add(item49);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item50 = new TimeZoneThreshold(4486676400L, offsets);
            listOut.Add(item50);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item51 = new TimeZoneThreshold(4507239600L, offsets);
            listOut.Add(item51);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item52 = new TimeZoneThreshold(4518122400L, offsets);
            listOut.Add(item52);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item53 = new TimeZoneThreshold(4518126000L, offsets);
            listOut.Add(item53);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item54 = new TimeZoneThreshold(4538689200L, offsets);
            listOut.Add(item54);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item55 = new TimeZoneThreshold(4549572000L, offsets);
            listOut.Add(item55);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item56 = new TimeZoneThreshold(4549575600L, offsets);
            listOut.Add(item56);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item57 = new TimeZoneThreshold(4570138800L, offsets);
            listOut.Add(item57);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item58 = new TimeZoneThreshold(4582231200L, offsets);
            listOut.Add(item58);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item59 = new TimeZoneThreshold(4582234800L, offsets);
            listOut.Add(item59);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item60 = new TimeZoneThreshold(4600983600L, offsets);
            listOut.Add(item60);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item61 = new TimeZoneThreshold(4613680800L, offsets);
            listOut.Add(item61);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item62 = new TimeZoneThreshold(4613684400L, offsets);
            listOut.Add(item62);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item63 = new TimeZoneThreshold(4633038000L, offsets);
            listOut.Add(item63);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item64 = new TimeZoneThreshold(4645735200L, offsets);
            listOut.Add(item64);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item65 = new TimeZoneThreshold(4645738800L, offsets);
            listOut.Add(item65);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item66 = new TimeZoneThreshold(4665092400L, offsets);
            listOut.Add(item66);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item67 = new TimeZoneThreshold(4677184800L, offsets);
            listOut.Add(item67);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item68 = new TimeZoneThreshold(4677188400L, offsets);
            listOut.Add(item68);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item69 = new TimeZoneThreshold(4696542000L, offsets);
            listOut.Add(item69);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item70 = new TimeZoneThreshold(4708634400L, offsets);
            listOut.Add(item70);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item71 = new TimeZoneThreshold(4708638000L, offsets);
            listOut.Add(item71);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item72 = new TimeZoneThreshold(4727991600L, offsets);
            listOut.Add(item72);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item73 = new TimeZoneThreshold(4738874400L, offsets);
            listOut.Add(item73);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item74 = new TimeZoneThreshold(4738878000L, offsets);
            listOut.Add(item74);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item75 = new TimeZoneThreshold(4759441200L, offsets);
            listOut.Add(item75);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item76 = new TimeZoneThreshold(4772138400L, offsets);
            listOut.Add(item76);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item77 = new TimeZoneThreshold(4772142000L, offsets);
            listOut.Add(item77);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item78 = new TimeZoneThreshold(4790890800L, offsets);
            listOut.Add(item78);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item79 = new TimeZoneThreshold(4802378400L, offsets);
            listOut.Add(item79);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item80 = new TimeZoneThreshold(4802382000L, offsets);
            listOut.Add(item80);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item81 = new TimeZoneThreshold(4822945200L, offsets);
            listOut.Add(item81);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item82 = new TimeZoneThreshold(4835037600L, offsets);
            listOut.Add(item82);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item83 = new TimeZoneThreshold(4835041200L, offsets);
            listOut.Add(item83);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item84 = new TimeZoneThreshold(4854394800L, offsets);
            listOut.Add(item84);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item85 = new TimeZoneThreshold(4867092000L, offsets);
            listOut.Add(item85);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item86 = new TimeZoneThreshold(4867095600L, offsets);
            listOut.Add(item86);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item87 = new TimeZoneThreshold(4885844400L, offsets);
            listOut.Add(item87);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item88 = new TimeZoneThreshold(4899146400L, offsets);
            listOut.Add(item88);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item89 = new TimeZoneThreshold(4899150000L, offsets);
            listOut.Add(item89);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item90 = new TimeZoneThreshold(4917294000L, offsets);
            listOut.Add(item90);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item91 = new TimeZoneThreshold(4930596000L, offsets);
            listOut.Add(item91);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item92 = new TimeZoneThreshold(4930599600L, offsets);
            listOut.Add(item92);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item93 = new TimeZoneThreshold(4948743600L, offsets);
            listOut.Add(item93);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item94 = new TimeZoneThreshold(4962045600L, offsets);
            listOut.Add(item94);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item95 = new TimeZoneThreshold(4962049200L, offsets);
            listOut.Add(item95);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item96 = new TimeZoneThreshold(4980193200L, offsets);
            listOut.Add(item96);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item97 = new TimeZoneThreshold(4993495200L, offsets);
            listOut.Add(item97);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item98 = new TimeZoneThreshold(4993498800L, offsets);
            listOut.Add(item98);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item99 = new TimeZoneThreshold(5012247600L, offsets);
            listOut.Add(item99);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item100 = new TimeZoneThreshold(5024944800L, offsets);
            listOut.Add(item100);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item101 = new TimeZoneThreshold(5024948400L, offsets);
            listOut.Add(item101);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item102 = new TimeZoneThreshold(5043697200L, offsets);
            listOut.Add(item102);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item103 = new TimeZoneThreshold(5056394400L, offsets);
            listOut.Add(item103);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item104 = new TimeZoneThreshold(5056398000L, offsets);
            listOut.Add(item104);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item105 = new TimeZoneThreshold(5075146800L, offsets);
            listOut.Add(item105);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item106 = new TimeZoneThreshold(5088448800L, offsets);
            listOut.Add(item106);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item107 = new TimeZoneThreshold(5088452400L, offsets);
            listOut.Add(item107);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item108 = new TimeZoneThreshold(5106596400L, offsets);
            listOut.Add(item108);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item109 = new TimeZoneThreshold(5119898400L, offsets);
            listOut.Add(item109);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item110 = new TimeZoneThreshold(5119902000L, offsets);
            listOut.Add(item110);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item111 = new TimeZoneThreshold(5138046000L, offsets);
            listOut.Add(item111);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item112 = new TimeZoneThreshold(5151348000L, offsets);
            listOut.Add(item112);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item113 = new TimeZoneThreshold(5151351600L, offsets);
            listOut.Add(item113);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item114 = new TimeZoneThreshold(5170100400L, offsets);
            listOut.Add(item114);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item115 = new TimeZoneThreshold(5182797600L, offsets);
            listOut.Add(item115);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item116 = new TimeZoneThreshold(5182801200L, offsets);
            listOut.Add(item116);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item117 = new TimeZoneThreshold(5201550000L, offsets);
            listOut.Add(item117);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item118 = new TimeZoneThreshold(5214852000L, offsets);
            listOut.Add(item118);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item119 = new TimeZoneThreshold(5214855600L, offsets);
            listOut.Add(item119);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item120 = new TimeZoneThreshold(5232999600L, offsets);
            listOut.Add(item120);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item121 = new TimeZoneThreshold(5245696800L, offsets);
            listOut.Add(item121);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item122 = new TimeZoneThreshold(5245700400L, offsets);
            listOut.Add(item122);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item123 = new TimeZoneThreshold(5264449200L, offsets);
            listOut.Add(item123);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item124 = new TimeZoneThreshold(5278356000L, offsets);
            listOut.Add(item124);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item125 = new TimeZoneThreshold(5278359600L, offsets);
            listOut.Add(item125);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item126 = new TimeZoneThreshold(5294084400L, offsets);
            listOut.Add(item126);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item127 = new TimeZoneThreshold(5309805600L, offsets);
            listOut.Add(item127);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item128 = new TimeZoneThreshold(5309809200L, offsets);
            listOut.Add(item128);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item129 = new TimeZoneThreshold(5325534000L, offsets);
            listOut.Add(item129);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item130 = new TimeZoneThreshold(5341255200L, offsets);
            listOut.Add(item130);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item131 = new TimeZoneThreshold(5341258800L, offsets);
            listOut.Add(item131);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item132 = new TimeZoneThreshold(5356983600L, offsets);
            listOut.Add(item132);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item133 = new TimeZoneThreshold(5372704800L, offsets);
            listOut.Add(item133);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item134 = new TimeZoneThreshold(5372708400L, offsets);
            listOut.Add(item134);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item135 = new TimeZoneThreshold(5388433200L, offsets);
            listOut.Add(item135);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item136 = new TimeZoneThreshold(5404154400L, offsets);
            listOut.Add(item136);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item137 = new TimeZoneThreshold(5404158000L, offsets);
            listOut.Add(item137);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item138 = new TimeZoneThreshold(5420487600L, offsets);
            listOut.Add(item138);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item139 = new TimeZoneThreshold(5436208800L, offsets);
            listOut.Add(item139);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item140 = new TimeZoneThreshold(5436212400L, offsets);
            listOut.Add(item140);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item141 = new TimeZoneThreshold(5451937200L, offsets);
            listOut.Add(item141);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item142 = new TimeZoneThreshold(5467658400L, offsets);
            listOut.Add(item142);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item143 = new TimeZoneThreshold(5467662000L, offsets);
            listOut.Add(item143);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item144 = new TimeZoneThreshold(5483386800L, offsets);
            listOut.Add(item144);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item145 = new TimeZoneThreshold(5499108000L, offsets);
            listOut.Add(item145);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item146 = new TimeZoneThreshold(5499111600L, offsets);
            listOut.Add(item146);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item147 = new TimeZoneThreshold(5514836400L, offsets);
            listOut.Add(item147);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item148 = new TimeZoneThreshold(5530557600L, offsets);
            listOut.Add(item148);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item149 = new TimeZoneThreshold(5530561200L, offsets);
            listOut.Add(item149);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item150 = new TimeZoneThreshold(5546286000L, offsets);
            listOut.Add(item150);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item151 = new TimeZoneThreshold(5562007200L, offsets);
            listOut.Add(item151);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item152 = new TimeZoneThreshold(5562010800L, offsets);
            listOut.Add(item152);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item153 = new TimeZoneThreshold(5577735600L, offsets);
            listOut.Add(item153);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item154 = new TimeZoneThreshold(5593456800L, offsets);
            listOut.Add(item154);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item155 = new TimeZoneThreshold(5593460400L, offsets);
            listOut.Add(item155);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item156 = new TimeZoneThreshold(5609790000L, offsets);
            listOut.Add(item156);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item157 = new TimeZoneThreshold(5625511200L, offsets);
            listOut.Add(item157);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item158 = new TimeZoneThreshold(5625514800L, offsets);
            listOut.Add(item158);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item159 = new TimeZoneThreshold(5641239600L, offsets);
            listOut.Add(item159);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item160 = new TimeZoneThreshold(5656960800L, offsets);
            listOut.Add(item160);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item161 = new TimeZoneThreshold(5656964400L, offsets);
            listOut.Add(item161);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item162 = new TimeZoneThreshold(5672689200L, offsets);
            listOut.Add(item162);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item163 = new TimeZoneThreshold(5688410400L, offsets);
            listOut.Add(item163);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item164 = new TimeZoneThreshold(5688414000L, offsets);
            listOut.Add(item164);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item165 = new TimeZoneThreshold(5704138800L, offsets);
            listOut.Add(item165);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item166 = new TimeZoneThreshold(5719860000L, offsets);
            listOut.Add(item166);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item167 = new TimeZoneThreshold(5719863600L, offsets);
            listOut.Add(item167);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item168 = new TimeZoneThreshold(5735588400L, offsets);
            listOut.Add(item168);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item169 = new TimeZoneThreshold(5751309600L, offsets);
            listOut.Add(item169);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item170 = new TimeZoneThreshold(5751313200L, offsets);
            listOut.Add(item170);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item171 = new TimeZoneThreshold(5767038000L, offsets);
            listOut.Add(item171);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item172 = new TimeZoneThreshold(5783364000L, offsets);
            listOut.Add(item172);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item173 = new TimeZoneThreshold(5783367600L, offsets);
            listOut.Add(item173);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item174 = new TimeZoneThreshold(5799092400L, offsets);
            listOut.Add(item174);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item175 = new TimeZoneThreshold(5814813600L, offsets);
            listOut.Add(item175);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item176 = new TimeZoneThreshold(5814817200L, offsets);
            listOut.Add(item176);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item177 = new TimeZoneThreshold(5830542000L, offsets);
            listOut.Add(item177);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item178 = new TimeZoneThreshold(5846263200L, offsets);
            listOut.Add(item178);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item179 = new TimeZoneThreshold(5846266800L, offsets);
            listOut.Add(item179);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item180 = new TimeZoneThreshold(5861991600L, offsets);
            listOut.Add(item180);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item181 = new TimeZoneThreshold(5877712800L, offsets);
            listOut.Add(item181);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item182 = new TimeZoneThreshold(5877716400L, offsets);
            listOut.Add(item182);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item183 = new TimeZoneThreshold(5893441200L, offsets);
            listOut.Add(item183);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item184 = new TimeZoneThreshold(5909162400L, offsets);
            listOut.Add(item184);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item185 = new TimeZoneThreshold(5909166000L, offsets);
            listOut.Add(item185);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item186 = new TimeZoneThreshold(5924890800L, offsets);
            listOut.Add(item186);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item187 = new TimeZoneThreshold(5940612000L, offsets);
            listOut.Add(item187);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item188 = new TimeZoneThreshold(5940615600L, offsets);
            listOut.Add(item188);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item189 = new TimeZoneThreshold(5956945200L, offsets);
            listOut.Add(item189);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item190 = new TimeZoneThreshold(5972666400L, offsets);
            listOut.Add(item190);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item191 = new TimeZoneThreshold(5972670000L, offsets);
            listOut.Add(item191);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item192 = new TimeZoneThreshold(5988394800L, offsets);
            listOut.Add(item192);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item193 = new TimeZoneThreshold(6004116000L, offsets);
            listOut.Add(item193);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item194 = new TimeZoneThreshold(6004119600L, offsets);
            listOut.Add(item194);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item195 = new TimeZoneThreshold(6019844400L, offsets);
            listOut.Add(item195);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item196 = new TimeZoneThreshold(6035565600L, offsets);
            listOut.Add(item196);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item197 = new TimeZoneThreshold(6035569200L, offsets);
            listOut.Add(item197);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item198 = new TimeZoneThreshold(6051294000L, offsets);
            listOut.Add(item198);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item199 = new TimeZoneThreshold(6067015200L, offsets);
            listOut.Add(item199);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item200 = new TimeZoneThreshold(6067018800L, offsets);
            listOut.Add(item200);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item201 = new TimeZoneThreshold(6082743600L, offsets);
            listOut.Add(item201);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item202 = new TimeZoneThreshold(6098464800L, offsets);
            listOut.Add(item202);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item203 = new TimeZoneThreshold(6098468400L, offsets);
            listOut.Add(item203);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item204 = new TimeZoneThreshold(6114193200L, offsets);
            listOut.Add(item204);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item205 = new TimeZoneThreshold(6129914400L, offsets);
            listOut.Add(item205);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item206 = new TimeZoneThreshold(6129918000L, offsets);
            listOut.Add(item206);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item207 = new TimeZoneThreshold(6146247600L, offsets);
            listOut.Add(item207);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item208 = new TimeZoneThreshold(6161968800L, offsets);
            listOut.Add(item208);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item209 = new TimeZoneThreshold(6161972400L, offsets);
            listOut.Add(item209);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item210 = new TimeZoneThreshold(6177697200L, offsets);
            listOut.Add(item210);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            var item211 = new TimeZoneThreshold(6193418400L, offsets);
            listOut.Add(item211);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item212 = new TimeZoneThreshold(6193422000L, offsets);
            listOut.Add(item212);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(34200, "ACST-9H"));
            var item213 = new TimeZoneThreshold(6209146800L, offsets);
            listOut.Add(item213);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(37800, "ACDT-10H"));
            // The last local entry, matching the final universal entry plus the standard offset:
            // 6216787800 + 37800 = 6216825600.
            var item214 = new TimeZoneThreshold(6216825600L, offsets);
            listOut.Add(item214);

            return new ReadOnlyCollection<ITimeZoneThreshold>(listOut);
        }

        /// <summary>
        /// Created once and cached. The provider passes itself, so the info object reads the
        /// threshold lists through this instance. The same double-checked locking as the threshold
        /// getters keeps a single shared instance.
        /// </summary>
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

        #endregion
    }
}
