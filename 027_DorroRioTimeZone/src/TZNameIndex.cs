/*
 * Builds a lookup from time zone names, in the Area/Location form used by the IANA tz database, to
 * fixed integers, and returns a fresh dictionary on each call. The table is hard-coded, so adding
 * a zone means adding one assignment here. Nothing in this file reads or checks the numbers; it
 * only pairs each name with its value.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The class is static and has no fields, so there is no shared state; a caller that wants to
    /// avoid rebuilding the table must keep the returned dictionary itself.
    /// </summary>
    internal static class TZNameIndex
    {
        /// <summary>
        /// Each call allocates a new dictionary and fills it with 198 entries, so the caller owns
        /// the result and can change it without affecting later calls.
        /// </summary>
        public static Dictionary<string, int> CreateNameIndex()
        {
            // No comparer is passed, so lookups use the default ordinal, case-sensitive string
            // comparison: "Europe/London" is found, but "europe/london" or a name with surrounding
            // spaces is not.
            var index = new Dictionary<string, int>();
            // Entries are set through the indexer rather than Add, so a repeated name would
            // silently replace the earlier value instead of throwing; keep names unique when
            // editing. The assignments run alphabetically by name, which makes duplicates easy to
            // spot.
            index["Africa/Abidjan"] = 28;
            index["Africa/Accra"] = 29;
            index["Africa/Addis_Ababa"] = 30;
            index["Africa/Algiers"] = 31;
            index["Africa/Asmara"] = 32;
            index["Africa/Bamako"] = 33;
            index["Africa/Bangui"] = 34;
            index["Africa/Banjul"] = 35;
            index["Africa/Blantyre"] = 36;
            index["Africa/Brazzaville"] = 37;
            index["Africa/Bujumbura"] = 38;
            // The values do not follow the alphabetical order of the names: Cairo gets 26 while
            // the entries around it are in the 30s, so a value cannot be derived from a name's
            // position and must be looked up here.
            index["Africa/Cairo"] = 26;
            index["Africa/Casablanca"] = 39;
            index["Africa/Conakry"] = 40;
            index["Africa/Dakar"] = 41;
            index["Africa/Dar_es_Salaam"] = 42;
            index["Africa/Djibouti"] = 43;
            index["Africa/Douala"] = 44;
            index["Africa/Freetown"] = 45;
            index["Africa/Gaborone"] = 46;
            index["Africa/Harare"] = 47;
            // This entry holds the smallest value in the table, 1; the largest, 203, is
            // Pacific/Guam near the end.
            index["Africa/Johannesburg"] = 1;
            index["Africa/Juba"] = 48;
            index["Africa/Kampala"] = 49;
            index["Africa/Khartoum"] = 50;
            index["Africa/Kigali"] = 51;
            index["Africa/Kinshasa"] = 52;
            index["Africa/Lagos"] = 53;
            index["Africa/Libreville"] = 54;
            index["Africa/Lome"] = 55;
            index["Africa/Luanda"] = 56;
            index["Africa/Lusaka"] = 57;
            // High values such as 185 here are scattered among lower ones across all regions, so
            // the number for a new entry cannot be inferred from the entries beside it.
            index["Africa/Malabo"] = 185;
            index["Africa/Maputo"] = 58;
            index["Africa/Maseru"] = 59;
            index["Africa/Mbabane"] = 60;
            index["Africa/Monrovia"] = 179;
            index["Africa/Nairobi"] = 61;
            index["Africa/Ndjamena"] = 62;
            index["Africa/Niamey"] = 63;
            index["Africa/Nouakchott"] = 64;
            index["Africa/Ouagadougou"] = 65;
            index["Africa/Porto-Novo"] = 66;
            index["Africa/Tripoli"] = 67;
            index["Africa/Tunis"] = 68;
            index["Africa/Windhoek"] = 69;
            index["America/Anchorage"] = 2;
            index["America/Araguaina"] = 183;
            // Names with three parts, like this one and America/North_Dakota/Beulah, are stored
            // whole; the string is never split on slashes, so a caller must pass the full name.
            index["America/Argentina/Buenos_Aires"] = 70;
            index["America/Asuncion"] = 71;
            index["America/Bahia_Banderas"] = 181;
            index["America/Barbados"] = 72;
            index["America/Belem"] = 193;
            index["America/Belize"] = 73;
            index["America/Bogota"] = 74;
            index["America/Caracas"] = 75;
            index["America/Chicago"] = 5;
            index["America/Chihuahua"] = 76;
            index["America/Costa_Rica"] = 77;
            index["America/Denver"] = 10;
            index["America/El_Salvador"] = 78;
            index["America/Fortaleza"] = 25;
            index["America/Goose_Bay"] = 182;
            index["America/Guatemala"] = 79;
            index["America/Guayaquil"] = 80;
            index["America/Guyana"] = 81;
            index["America/Halifax"] = 3;
            index["America/Havana"] = 82;
            index["America/Hermosillo"] = 83;
            index["America/Jamaica"] = 84;
            index["America/La_Paz"] = 85;
            index["America/Lima"] = 86;
            index["America/Los_Angeles"] = 12;
            index["America/Managua"] = 87;
            index["America/Mexico_City"] = 88;
            index["America/Montevideo"] = 89;
            // Nassau is 91 while Montevideo above is 89, and 90 is assigned nowhere in the table;
            // the values are not contiguous, so a consumer should not treat them as a dense range.
            index["America/Nassau"] = 91;
            index["America/New_York"] = 7;
            index["America/North_Dakota/Beulah"] = 180;
            index["America/Panama"] = 92;
            index["America/Paramaribo"] = 93;
            index["America/Phoenix"] = 11;
            index["America/Port-au-Prince"] = 95;
            index["America/Port_of_Spain"] = 94;
            index["America/Puerto_Rico"] = 4;
            index["America/Recife"] = 96;
            index["America/Regina"] = 6;
            index["America/Santiago"] = 97;
            index["America/Santo_Domingo"] = 98;
            index["America/Sao_Paulo"] = 24;
            index["America/St_Johns"] = 16;
            index["America/Tegucigalpa"] = 99;
            index["America/Tijuana"] = 100;
            index["Asia/Aden"] = 101;
            index["Asia/Almaty"] = 102;
            index["Asia/Amman"] = 103;
            index["Asia/Ashgabat"] = 104;
            index["Asia/Baghdad"] = 105;
            index["Asia/Bahrain"] = 106;
            index["Asia/Baku"] = 107;
            index["Asia/Bangkok"] = 108;
            index["Asia/Beirut"] = 109;
            index["Asia/Bishkek"] = 110;
            // Likewise Bishkek is 110 and Colombo 112, with 111 unused.
            index["Asia/Colombo"] = 112;
            index["Asia/Damascus"] = 113;
            index["Asia/Dhaka"] = 114;
            index["Asia/Dili"] = 115;
            index["Asia/Dubai"] = 27;
            index["Asia/Dushanbe"] = 116;
            index["Asia/Ho_Chi_Minh"] = 117;
            index["Asia/Hong_Kong"] = 118;
            index["Asia/Jakarta"] = 119;
            index["Asia/Jerusalem"] = 120;
            index["Asia/Kabul"] = 121;
            index["Asia/Karachi"] = 122;
            index["Asia/Kathmandu"] = 123;
            index["Asia/Kolkata"] = 124;
            index["Asia/Kuala_Lumpur"] = 125;
            index["Asia/Kuwait"] = 126;
            index["Asia/Manila"] = 127;
            index["Asia/Muscat"] = 128;
            index["Asia/Nicosia"] = 129;
            index["Asia/Phnom_Penh"] = 130;
            index["Asia/Qatar"] = 131;
            index["Asia/Rangoon"] = 132;
            index["Asia/Riyadh"] = 133;
            index["Asia/Seoul"] = 134;
            index["Asia/Shanghai"] = 135;
            index["Asia/Singapore"] = 136;
            index["Asia/Taipei"] = 137;
            index["Asia/Tashkent"] = 138;
            index["Asia/Tbilisi"] = 139;
            index["Asia/Tokyo"] = 140;
            index["Asia/Ulaanbaatar"] = 141;
            index["Asia/Vientiane"] = 142;
            index["Asia/Vladivostok"] = 143;
            index["Asia/Yekaterinburg"] = 144;
            index["Asia/Yerevan"] = 145;
            index["Atlantic/Cape_Verde"] = 146;
            index["Atlantic/Reykjavik"] = 184;
            // Most Australian names take values from 194 to 202, while Brisbane, Lord_Howe and
            // Sydney hold 22, 23 and 21; a name's region says nothing about its value.
            index["Australia/Adelaide"] = 194;
            index["Australia/Brisbane"] = 22;
            index["Australia/Broken_Hill"] = 195;
            index["Australia/Currie"] = 196;
            index["Australia/Darwin"] = 197;
            index["Australia/Eucla"] = 198;
            index["Australia/Hobart"] = 199;
            index["Australia/Lindeman"] = 200;
            index["Australia/Lord_Howe"] = 23;
            index["Australia/Melbourne"] = 201;
            index["Australia/Perth"] = 202;
            index["Australia/Sydney"] = 21;
            index["Europe/Amsterdam"] = 14;
            index["Europe/Athens"] = 19;
            index["Europe/Belgrade"] = 147;
            index["Europe/Berlin"] = 148;
            index["Europe/Bratislava"] = 190;
            index["Europe/Brussels"] = 149;
            index["Europe/Bucharest"] = 150;
            index["Europe/Budapest"] = 151;
            index["Europe/Chisinau"] = 152;
            index["Europe/Copenhagen"] = 153;
            index["Europe/Dublin"] = 154;
            index["Europe/Helsinki"] = 155;
            index["Europe/Istanbul"] = 156;
            index["Europe/Kaliningrad"] = 20;
            index["Europe/Kiev"] = 157;
            index["Europe/Lisbon"] = 18;
            index["Europe/Ljubljana"] = 191;
            index["Europe/London"] = 17;
            index["Europe/Madrid"] = 158;
            index["Europe/Malta"] = 159;
            index["Europe/Minsk"] = 160;
            index["Europe/Moscow"] = 161;
            index["Europe/Oslo"] = 162;
            index["Europe/Paris"] = 163;
            index["Europe/Podgorica"] = 189;
            index["Europe/Prague"] = 164;
            index["Europe/Riga"] = 165;
            index["Europe/Rome"] = 166;
            // Sarajevo, Zagreb, Skopje, Podgorica, Bratislava and Ljubljana hold the consecutive
            // values 186 to 191, apart from the 147 to 174 run used by most other European names.
            index["Europe/Sarajevo"] = 186;
            index["Europe/Skopje"] = 188;
            index["Europe/Sofia"] = 167;
            index["Europe/Stockholm"] = 168;
            index["Europe/Tallinn"] = 169;
            index["Europe/Tirane"] = 170;
            index["Europe/Vienna"] = 171;
            index["Europe/Vilnius"] = 172;
            index["Europe/Warsaw"] = 173;
            index["Europe/Zagreb"] = 187;
            index["Europe/Zurich"] = 174;
            index["Indian/Antananarivo"] = 175;
            index["Indian/Mauritius"] = 176;
            index["Pacific/Auckland"] = 192;
            index["Pacific/Fiji"] = 177;
            index["Pacific/Guam"] = 203;
            index["Pacific/Honolulu"] = 9;
            // Pohnpei is last alphabetically but not the highest value; the order of assignments
            // does not affect lookups, since the dictionary is keyed only by name.
            index["Pacific/Pohnpei"] = 178;

            // A name not listed here, such as the alias "US/Eastern", is absent, so reading it
            // through the indexer throws KeyNotFoundException; callers that may see such names
            // should use TryGetValue.
            return index;
        }
    }
}
