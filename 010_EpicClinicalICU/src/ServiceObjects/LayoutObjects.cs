namespace Epic.Clinical.ICU
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A dashboard layout as the server loads it for a patient: its columns and their widths,
    /// header, footer and body widgets, the server commands its widgets use, themes, transitions,
    /// refresh interval, and the code layouts to switch to on a code event.
    /// </summary>
    [DataContract]
    public class LoadDashboardLayoutResponse : ECFResponse
    {
        [DataMember] public string LayoutID { get; set; }
        [DataMember] public string OriginalLayoutID { get; set; }
        [DataMember] public string LayoutName { get; set; }
        [DataMember] public int NumberOfColumns { get; set; }
        [DataMember] public int[] ColumnWidths { get; set; }
        [DataMember] public int HeaderHeight { get; set; }
        [DataMember] public int FooterHeight { get; set; }
        [DataMember] public WidgetObject Header { get; set; }
        [DataMember] public WidgetObject Footer { get; set; }
        [DataMember] public WidgetObject[] Widgets { get; set; }
        [DataMember] public List<CommandsObject> Commands { get; set; }
        [DataMember] public string[] Themes { get; set; }
        [DataMember] public int[] Transitions { get; set; }
        [DataMember] public int RefreshInterval { get; set; }
        [DataMember] public bool UseLargerFontSize { get; set; }
        [DataMember] public bool LaunchInSpotlight { get; set; }
        [DataMember] public Dictionary<string, string> CodeLayouts { get; set; }
    }

    /// <summary>
    /// One widget of a layout: the class and library that build it, its parameters, its column
    /// and the share of the column height it may take.
    /// </summary>
    [DataContract]
    public class WidgetObject : ECFObject
    {
        [DataMember] public string HgmID { get; set; }
        [DataMember] public string Title { get; set; }
        [DataMember] public string ClassName { get; set; }
        [DataMember] public string DLLName { get; set; }
        [DataMember] public string[] Parameters { get; set; }
        [DataMember] public int Column { get; set; }
        [DataMember] public int MaxHeightPercent { get; set; }
        [DataMember] public bool RequestLaunchInSpotlight { get; set; }
    }

    /// <summary>
    /// A server command a layout's widgets use: the identifier widgets name and the command run.
    /// </summary>
    [DataContract]
    public class CommandsObject : ECFObject
    {
        [DataMember] public string Identifier { get; set; }
        [DataMember] public string CommandName { get; set; }
    }

    [DataContract]
    public class GetDashboardLayoutsInfoRequest : ECFRequest
    {
        [DataMember] public string[] LayoutIDs { get; set; }
    }

    [DataContract]
    public class GetDashboardLayoutsInfoResponse : ECFResponse
    {
        [DataMember] public AvailableLayouts[] AvailableLayouts { get; set; }
    }
}
