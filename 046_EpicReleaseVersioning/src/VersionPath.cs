/*
 * Defines two int-backed enumerations for release versioning. One names product releases by
 * explicit hexadecimal codes, with a Description attribute on each release giving its display
 * text. The other lists the states of an Xpg item. Neither enum has behavior, so its explicit
 * numeric values, not declaration order alone, decide how members compare, cast and persist.
 */
namespace Epic.Release.Versioning
{
    /// <summary>
    /// Release codes rise with the release date but skip some values, such as 0x50, 0x5A and 0x64,
    /// which belong to no member. Casting an arbitrary integer in that range can therefore give an
    /// undefined value, and Enum.IsDefined is needed to tell such values apart from real releases.
    /// </summary>
    public enum MajorVersion
    {
        /// <summary>
        /// None is zero, so a default-initialized MajorVersion field reads as None. It has no
        /// Description attribute, so code that reads descriptions must handle that attribute being
        /// absent.
        /// </summary>
        None = 0,
        [System.ComponentModel.Description("Epic 2010")]
        Epic2010 = 0x4E,
        [System.ComponentModel.Description("Epic 2012")]
        Epic2012 = 0x4F,
        [System.ComponentModel.Description("Epic 2014")]
        Epic2014 = 0x51,
        [System.ComponentModel.Description("Epic 2015")]
        Epic2015 = 0x52,
        [System.ComponentModel.Description("Epic 2017")]
        Epic2017 = 0x53,
        [System.ComponentModel.Description("Epic 2018")]
        Epic2018 = 0x54,
        [System.ComponentModel.Description("Epic August 2018")]
        EpicAugust2018 = 0x55,
        [System.ComponentModel.Description("Epic November 2018")]
        EpicNovember2018 = 0x56,
        [System.ComponentModel.Description("Epic February 2019")]
        EpicFebruary2019 = 0x57,
        [System.ComponentModel.Description("Epic May 2019")]
        EpicMay2019 = 0x58,
        [System.ComponentModel.Description("Epic August 2019")]
        EpicAugust2019 = 0x59,
        [System.ComponentModel.Description("Epic November 2019")]
        EpicNovember2019 = 0x5B,
        [System.ComponentModel.Description("Epic February 2020")]
        EpicFebruary2020 = 0x5C,
        [System.ComponentModel.Description("Epic May 2020")]
        EpicMay2020 = 0x5D,
        [System.ComponentModel.Description("Epic August 2020")]
        EpicAugust2020 = 0x5E,
        [System.ComponentModel.Description("Epic November 2020")]
        EpicNovember2020 = 0x5F,
        [System.ComponentModel.Description("Epic February 2021")]
        EpicFebruary2021 = 0x60,
        [System.ComponentModel.Description("Epic May 2021")]
        EpicMay2021 = 0x61,
        [System.ComponentModel.Description("Epic August 2021")]
        EpicAugust2021 = 0x62,
        [System.ComponentModel.Description("Epic November 2021")]
        EpicNovember2021 = 0x63,
        [System.ComponentModel.Description("Epic February 2022")]
        EpicFebruary2022 = 0x65,
        [System.ComponentModel.Description("Epic May 2022")]
        EpicMay2022 = 0x66,
        [System.ComponentModel.Description("Epic November 2022")]
        EpicNovember2022 = 0x67,
        [System.ComponentModel.Description("Epic February 2023")]
        EpicFebruary2023 = 0x68,
        [System.ComponentModel.Description("Epic May 2023")]
        EpicMay2023 = 0x69,
        [System.ComponentModel.Description("Epic August 2023")]
        EpicAugust2023 = 0x6A,
        [System.ComponentModel.Description("Epic November 2023")]
        EpicNovember2023 = 0x6B,
        [System.ComponentModel.Description("Epic February 2024")]
        EpicFebruary2024 = 0x6C,
        [System.ComponentModel.Description("Epic May 2024")]
        EpicMay2024 = 0x6D,
        [System.ComponentModel.Description("Epic August 2024")]
        EpicAugust2024 = 0x6F,
        [System.ComponentModel.Description("Epic November 2024")]
        EpicNovember2024 = 0x70,
        [System.ComponentModel.Description("Epic February 2025")]
        EpicFebruary2025 = 0x71,
        [System.ComponentModel.Description("Epic May 2025")]
        EpicMay2025 = 0x72,
        [System.ComponentModel.Description("Epic August 2025")]
        EpicAugust2025 = 0x73,
        [System.ComponentModel.Description("Epic November 2025")]
        EpicNovember2025 = 0x74,
        [System.ComponentModel.Description("Epic February 2026")]
        EpicFebruary2026 = 0x75,
        [System.ComponentModel.Description("Epic May 2026")]
        EpicMay2026 = 0x76,
        [System.ComponentModel.Description("Epic August 2026")]
        EpicAugust2026 = 0x77,
        [System.ComponentModel.Description("Epic November 2026")]
        EpicNovember2026 = 0x79,
        [System.ComponentModel.Description("Epic February 2027")]
        EpicFebruary2027 = 0x7A,
        [System.ComponentModel.Description("Epic May 2027")]
        EpicMay2027 = 0x7B,
        [System.ComponentModel.Description("Epic August 2027")]
        EpicAugust2027 = 0x7C,
        [System.ComponentModel.Description("Epic November 2027")]
        EpicNovember2027 = 0x7D,
        /// <summary>
        /// Disabled is int.MaxValue (2147483647), the largest value the backing type allows, so it
        /// compares greater than every release code. Like None, it has no Description attribute.
        /// </summary>
        Disabled = 0x7FFFFFFF
    }

    /// <summary>
    /// Statuses step by ten in declaration order (0x0A is 10, 0x14 is 20, up to 0x3C at 60), so
    /// comparisons such as status &gt;= Complete follow that sequence.
    /// </summary>
    public enum XpgStatus
    {
        /// <summary>
        /// Unknown is zero, the value an unset XpgStatus field or a default(XpgStatus) takes.
        /// </summary>
        Unknown = 0,
        New = 0x0A,
        InProgress = 0x14,
        Complete = 0x1E,
        Voided = 0x28,
        Rejected = 0x32,
        Obsolete = 0x3C
    }
}
