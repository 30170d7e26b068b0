using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Epic.Clinical.ICU.ServiceObjects;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// A class containing the details of the data structure used for messageboard posts.
    /// </summary>
    public class RadarComponentMessageBoardPost
    {
        /// <summary>
        /// Gets or sets the title of the message board post.
        /// </summary>
        public string MessageTitle { get; set; }

        /// <summary>
        /// Gets or sets richtext formatting for the title of the message board post.
        /// </summary>
        public string MessageTitleRichText { get; set; }

        /// <summary>
        /// Gets or sets the body of the message board post.
        /// </summary>
        public string MessageText { get; set; }

        /// <summary>
        /// Gets or sets the richtext formatting of the message board post.
        /// </summary>
        public string MessageRichText { get; set; }

        /// <summary>
        /// Gets or sets the author of the message board post.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the person who last edited the post.
        /// </summary>
        public string LastEditor { get; set; }

        /// <summary>
        /// Gets or sets the creation date of the post.
        /// </summary>
        public string CreationTime { get; set; }

        /// <summary>
        /// Gets or sets the last edit date of the post.
        /// </summary>
        public string LastEditTime { get; set; }

        /// <summary>
        /// Gets or sets the unique identifer for the post.
        /// </summary>
        public string PostID { get; set; }
    }

    /// <summary>
    /// A class containing the details of the data structure used for the Details Message Board widget.
    /// </summary>
    public class RadarComponentData
    {
        /// <summary>
        /// Initializes a new instance of the RadarComponentData class that contains the details of the data structure used for the Details Message Board widget.
        /// </summary>
        public RadarComponentData()
        {
            // Starting every list empty lets a freshly built instance go through Update without
            // null checks on its lists. The setters still accept null.
            Status = new RadarComponentStatusData();
            Mnemonics = new List<RadarComponentMnemonic>();
            Columns = new List<RadarComponentColumn>();
            Groups = new List<RadarComponentGroup>();
            Posts = new List<RadarComponentMessageBoardPost>();
        }

        /// <summary>
        /// Gets or sets the Radar Component status.
        /// </summary>
        public RadarComponentStatusData Status { get; set; }

        /// <summary>
        /// Gets or sets the mnemonic data for the Radar Component.
        /// </summary>
        public List<RadarComponentMnemonic> Mnemonics { get; set; }

        /// <summary>
        /// Gets or sets the columns in the Radar Component.
        /// </summary>
        public List<RadarComponentColumn> Columns { get; set; }

        /// <summary>
        /// Gets or sets the groups in the Radar Component.
        /// </summary>
        public List<RadarComponentGroup> Groups { get; set; }

        /// <summary>
        /// Gets or sets the posts in the Radar Component.
        /// </summary>
        public List<RadarComponentMessageBoardPost> Posts { get; set; }
    }

    /// <summary>
    /// The backup data structure used in the Reporting Sidebar Message Board.
    /// </summary>
    public class ReportingSidebarWidgetViewModel : ViewModelBase
    {
        /// <summary>
        /// The component data structure.
        /// </summary>
        private RadarComponentObject _componentStructure;

        /// <summary>
        /// The component data contents.
        /// </summary>
        private RadarComponentData _componentData;

        /// <summary>
        /// The title of the component.
        /// </summary>
        private string _Title;

        /// <summary>
        /// The error message to display to the user, if we received reporting error(s).
        /// </summary>
        private string _ErrorMessage;

        /// <summary>
        /// Gets or sets a value indicating whether or not there is an error message present for this component.
        /// </summary>
        private bool _HasErrorMessage;

        /// <summary>
        /// The unique ID of the component.
        /// </summary>
        private string _IDBID;

        /// <summary>
        /// The message in the header.
        /// </summary>
        private string _Header;

        /// <summary>
        /// Gets or sets a value indicating whether or not this component has a header.
        /// </summary>
        private bool _HasHeader;

        /// <summary>
        /// The message in the footer.
        /// </summary>
        private string _Footer;

        /// <summary>
        /// Gets or sets a value indicating whether or not this component has a footer.
        /// </summary>
        private bool _HasFooter;

        /// <summary>
        /// The color of the chrome of the component.
        /// </summary>
        private string _Color;

        /// <summary>
        /// The rate to refresh the data in the component.
        /// </summary>
        private int _RefreshRate;

        /// <summary>
        /// The rows in this component.
        /// </summary>
        private List<SidebarWidgetRow> _Rows;

        /// <summary>
        /// The header row.
        /// </summary>
        private List<SidebarWidgetCell> _ColumnHeaderCells;

        /// <summary>
        /// Message board posts contained in this component.
        /// </summary>
        private List<SidebarWidgetMessageBoardPost> _Posts;

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                Notify("Title");
            }
        }

        /// <summary>
        /// Gets or sets the error message to display.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }

            set
            {
                _ErrorMessage = value;
                Notify("ErrorMessage");
                // Null and empty both count as no error, so HasErrorMessage always follows
                // ErrorMessage.
                HasErrorMessage = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not there is an error message present for this component.
        /// </summary>
        public bool HasErrorMessage
        {
            get
            {
                return _HasErrorMessage;
            }

            set
            {
                _HasErrorMessage = value;
                Notify("HasErrorMessage");
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public string IDBID
        {
            get { return _IDBID; }
            set { _IDBID = value; Notify("IDBID"); }
        }

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        public string Header
        {
            get { return _Header; }
            set
            {
                _Header = value;
                Notify("Header");
                // Null and empty both count as no header.
                HasHeader = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not this component has a header.
        /// </summary>
        public bool HasHeader
        {
            get
            {
                return _HasHeader;
            }

            set
            {
                _HasHeader = value;
                Notify("HasHeader");
            }
        }

        /// <summary>
        /// Gets or sets the footer text.
        /// </summary>
        public string Footer
        {
            get { return _Footer; }
            set
            {
                _Footer = value;
                Notify("Footer");
                // Null and empty both count as no footer.
                HasFooter = !string.IsNullOrEmpty(value);

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not this component has a footer.
        /// </summary>
        public bool HasFooter
        {
            get
            {
                return _HasFooter;
            }

            set
            {
                _HasFooter = value;
                Notify("HasFooter");
            }
        }

        /// <summary>
        /// Gets or sets the component color.
        /// </summary>
        public string Color
        {
            get { return _Color; }
            set { _Color = value; Notify("Color"); }
        }

        /// <summary>
        /// Gets or sets the refresh rate.
        /// </summary>
        public int RefreshRate
        {
            get { return _RefreshRate; }
            set { _RefreshRate = value; Notify("RefreshRate"); }
        }

        /// <summary>
        /// Gets or sets the component rows.
        /// </summary>
        public List<SidebarWidgetRow> Rows
        {
            get { return _Rows; }
            set
            {
                _Rows = value;
                Notify("Rows");
            }
        }

        /// <summary>
        /// Gets or sets the message board posts..
        /// </summary>
        public List<SidebarWidgetMessageBoardPost> Posts
        {
            get { return _Posts; }
            set { _Posts = value; Notify("Posts"); }
        }

        /// <summary>
        /// Initializes a new instance of the ReportingSidebarWidgetViewModel class.
        /// </summary>
        public ReportingSidebarWidgetViewModel()
        {
            // The lists start empty rather than null, so Update and CleanUp can iterate them
            // straight away.
            _Rows = new List<SidebarWidgetRow>();
            _ColumnHeaderCells = new List<SidebarWidgetCell>();
            _Posts = new List<SidebarWidgetMessageBoardPost>();
        }

        /// <summary>
        /// Update the component with a full structure.
        /// </summary>
        /// <param name="response">The component structure.</param>
        public void Update(RadarComponentObject response)
        {
            // Copies the display properties first, then keeps the structure and re-runs thresholds
            // and formatting on whatever rows are already loaded. Header and Footer also set
            // HasHeader and HasFooter through their setters.
            this.Title = response.Title;
            this.IDBID = response.IDBID;
            this.Color = response.Color;
            this.RefreshRate = response.RefreshRate;
            this.Header = response.Header;
            this.Footer = response.Footer;
            _componentStructure = response;
            this.ApplyStructure();
        }

        /// <summary>
        /// Thresholds run before formatting. On freshly built cells, Text still holds the raw value
        /// the cell constructor copied in, so it parses as a number; once formatted, text such as
        /// "12.3%" no longer parses and would match no threshold.
        /// </summary>
        private void ApplyStructure()
        {
            if (this._componentStructure != null)
            {
                this.ApplyThresholds(this._componentStructure);
                this.ApplyFormatting(this._componentStructure);
            }
        }

        /// <summary>
        /// Update the component with content information.
        /// </summary>
        /// <param name="data">The component content.</param>
        public void Update(RadarComponentData data)
        {
            // Content that arrives before any structure is dropped, because every layout decision
            // below reads _componentStructure.
            if (this._componentStructure == null)
            {
                return;
            }

            this._componentData = data;

            // A missing Status is replaced on the caller's object, so the next line can read
            // ErrorMessage.
            if (data.Status == null)
            {
                data.Status = new RadarComponentStatusData();
            }

            this.ErrorMessage = data.Status.ErrorMessage;

            // Have to parse posts separately in order to observe RPP User configuration
            this.AddPostsToViewModel(data.Posts);

            // In transposed mode this maps each ColumnKey to the index of the row built for it, so
            // data cells can be routed to their row.
            Dictionary<string, int> colMap = new Dictionary<string, int>();
            if (this.Rows == null)
            {
                this.Rows = new List<SidebarWidgetRow>();
            }

            // A fresh Rows list is filled in the field and announced once built, so the view picks
            // up the new rows.
            this._Rows = new List<SidebarWidgetRow>();
            this._ColumnHeaderCells.Clear();
            if (_componentStructure.ShowColumnHeaders)
            {
                // Row 0 is the title row whenever ShowColumnHeaders is set. Rows[0] writes below
                // and the index offset in GetColumnConfigByRow both depend on this.
                this.Rows.Add(new SidebarWidgetRow("", "", SidebarWidgetRow.RowTypeEnum.Title, this._componentStructure.MetricType));
            }

            if (_componentStructure.TransposeDisplay)
            {
                // Transposed: each data column becomes a display row, and each title cell becomes
                // a column header.
                foreach (RadarComponentColumn col in data.Columns)
                {
                    if (col.Details.Count > 0)
                    {
                        this.Rows.Add(new SidebarWidgetRow(GetDetailsString(col.Details), col.ColumnKey, SidebarWidgetRow.RowTypeEnum.Data, this._componentStructure.MetricType));
                    }
                    else
                    {
                        this.Rows.Add(new SidebarWidgetRow("", col.ColumnKey, SidebarWidgetRow.RowTypeEnum.Data, this._componentStructure.MetricType));
                    }

                    if (!String.IsNullOrEmpty(col.ColumnKey))
                    {
                        // Rows.Count - 1 is the row just added, after the title row if there is
                        // one. A repeated ColumnKey makes Dictionary.Add throw ArgumentException.
                        // A column with an empty key still gets a row but no map entry, so it
                        // never receives data cells.
                        colMap.Add(col.ColumnKey, Rows.Count - 1);
                    }
                }

                foreach (RadarComponentGroup group in data.Groups)
                {
                    foreach (RadarComponentRow row in group.Rows)
                    {
                        foreach (RadarComponentCell cell in row.Cells)
                        {
                            if (cell.CellType == RadarComponentCell.CellTypeEnum.Title)
                            {
                                if (_componentStructure.ShowColumnHeaders)
                                {
                                    Rows[0].Cells.Add(new SidebarWidgetCell(cell.RawValue, SidebarWidgetCell.SidebarWidgetCellType.Title, cell.DisplayValue, cell.DecimalPlaces, cell.RoundingMethod, HorizontalAlignment.Right, TextAlignment.Right));
                                }

                                // Header cells are collected even when headers are hidden, because
                                // DetermineApplicableThreshold indexes this list by cell position
                                // to find the group.
                                _ColumnHeaderCells.Add(new SidebarWidgetCell(cell.RawValue, SidebarWidgetCell.SidebarWidgetCellType.Title, cell.DisplayValue, cell.DecimalPlaces, cell.RoundingMethod, HorizontalAlignment.Right, TextAlignment.Right));
                            }
                            else
                            {
                                // Cells whose ColumnKey has no matching column row are dropped.
                                if (colMap.ContainsKey(cell.ColumnKey.ToString()))
                                {
                                    Rows[colMap[cell.ColumnKey.ToString()]].Cells.Add(new SidebarWidgetCell(cell.Value, SidebarWidgetCell.SidebarWidgetCellType.Data, cell.DisplayValue, cell.DecimalPlaces, cell.RoundingMethod, HorizontalAlignment.Right, TextAlignment.Right));
                                }
                            }
                        }
                    }
                }

                // The loop includes the title row. GetColumnConfigByRow returns null for it, so
                // the title row keeps its cells unchanged.
                for (int x = 0; x < Rows.Count; x++)
                {
                    RadarComponentColumnConfigurationObject colConfig = this.GetColumnConfigByRow(x, this._componentStructure);
                    if (colConfig != null)
                    {
                        Rows[x].Title = colConfig.DataSetLabel;
                        // Rows whose config has MeasureDisplayFormat "99" stay in Rows but are
                        // collapsed in the view.
                        if (colConfig.MeasureDisplayFormat == "99")
                        {
                            Rows[x].RowVisibility = Visibility.Collapsed;
                        }
                        else
                        {
                            Rows[x].RowVisibility = Visibility.Visible;
                        }

                        // For MetricType "2", each configured row gets a leading RowTitle cell
                        // holding its label, which shifts that row's data cells one index to the
                        // right.
                        if (this._componentStructure.MetricType == "2")
                        {
                            Rows[x].Cells.Insert(0, new SidebarWidgetCell(colConfig.DataSetLabel, SidebarWidgetCell.SidebarWidgetCellType.RowTitle, "", 0, RadarCellRoundingMethodEnum.Standard, HorizontalAlignment.Right, TextAlignment.Right));
                        }
                    }
                }

                // A blank leading header keeps _ColumnHeaderCells index-aligned with the row cells
                // shifted by the RowTitle insert above. Threshold lookup relies on that alignment.
                if (Rows.Count > 0 && this._componentStructure.MetricType == "2")
                {
                    _ColumnHeaderCells.Insert(0, new SidebarWidgetCell("", SidebarWidgetCell.SidebarWidgetCellType.RowTitle, "", 0, RadarCellRoundingMethodEnum.Standard, HorizontalAlignment.Right, TextAlignment.Right));
                }
            }
            else
            {
                // Not transposed: header cells come from the column configuration, in
                // configuration order, not from the data.
                foreach (RadarComponentColumnConfigurationObject colConfig in this._componentStructure.ColumnConfiguration)
                {
                    // A config without a DataSetItem never produces a header cell.
                    if (!String.IsNullOrEmpty(colConfig.DataSetItem))
                    {
                        // With DataSource "1", configs marked "99" are skipped entirely, so they
                        // get no header.
                        if (colConfig.MeasureDisplayFormat == "99" && this._componentStructure.DataSource == "1")
                        {
                            continue;
                        }

                        // Both alternatives require ShowColumnHeaders, so Rows[0] is always the
                        // title row added above. A DataSetItem of "1" gets a header only when
                        // DataSource is "1".
                        if ((this._componentStructure.ShowColumnHeaders && colConfig.DataSetItem != "1") || (this._componentStructure.DataSource == "1" && this._componentStructure.ShowColumnHeaders))
                        {
                            string headerText = colConfig.DataSetLabel;
                            foreach (RadarComponentMnemonic mnem in data.Mnemonics)
                            {
                                // Each "#ID#" token is replaced with that mnemonic's Text. For
                                // example, label "Beds #5#" with mnemonic ID 5 and Text "North"
                                // becomes "Beds North". Tokens without a matching mnemonic stay as
                                // they are.
                                headerText = headerText.Replace("#" + mnem.ID + "#", mnem.Text);
                            }

                            Rows[0].Cells.Add(new SidebarWidgetCell(headerText, SidebarWidgetCell.SidebarWidgetCellType.Title, "", 0, RadarCellRoundingMethodEnum.Standard, getHorizontalAlignment(this._componentStructure.DataSource), getTextAlignment(this._componentStructure.DataSource)));
                        }
                    }
                }

                foreach (RadarComponentGroup group in data.Groups)
                {
                    foreach (RadarComponentRow row in group.Rows)
                    {
                        SidebarWidgetRow newRow;
                        // Details lines become the row description. Rows without details get an
                        // empty description.
                        if (row.Details.Count > 0)
                        {
                            newRow = new SidebarWidgetRow(GetDetailsString(row.Details), "", SidebarWidgetRow.RowTypeEnum.Data, _componentStructure.MetricType);
                        }
                        else
                        {
                            newRow = new SidebarWidgetRow("", "", SidebarWidgetRow.RowTypeEnum.Data, _componentStructure.MetricType);
                        }

                        foreach (RadarComponentCell cell in row.Cells)
                        {
                            if (cell.CellType == RadarComponentCell.CellTypeEnum.Title)
                            {
                                // The title cell sets the row title and raw value instead of
                                // becoming a cell. With several title cells, the last one wins.
                                newRow.Title = cell.DisplayValue;
                                newRow.RawValue = cell.RawValue;
                                newRow.ShowTitle = _componentStructure.ShowRowHeaders;
                            }
                            else
                            {
                                SidebarWidgetCell cellToAdd = new SidebarWidgetCell(cell.Value, SidebarWidgetCell.SidebarWidgetCellType.Data, cell.DisplayValue, cell.DecimalPlaces, cell.RoundingMethod, getHorizontalAlignment(this._componentStructure.DataSource), getTextAlignment(this._componentStructure.DataSource));
                                if (_componentStructure.ShowRowHeaders)
                                {
                                    // The stored key is later compared with DataSetItem, both for
                                    // formatting config and for the threshold measure.
                                    cellToAdd.ColumnKey = cell.ColumnKey.ToString();
                                }
                                else
                                {
                                    // Without row headers, the numeric key is shifted down by one
                                    // before matching. For example, ColumnKey 3 is stored as "2".
                                    cellToAdd.ColumnKey = (cell.ColumnKey - 1).ToString();
                                }

                                newRow.Cells.Add(cellToAdd);
                            }
                        }

                        this.Rows.Add(newRow);
                    }
                }
            }

            // Formatting and thresholds are applied to the rows just built.
            this.ApplyStructure();
            this.Notify("Rows");
        }

        /// <summary>
        /// The incoming posts fill a fresh Posts list, which replaces the one from earlier calls
        /// once built, so the view picks up the new posts.
        /// </summary>
        private void AddPostsToViewModel(List<RadarComponentMessageBoardPost> posts)
        {
            var newPosts = new List<SidebarWidgetMessageBoardPost>();
            foreach (RadarComponentMessageBoardPost post in posts)
            {
                var postViewModel = new SidebarWidgetMessageBoardPost(post.MessageTitle, post.MessageTitleRichText, post.MessageText, post.MessageRichText, post.Author, post.LastEditor, post.CreationTime, post.LastEditTime, post.PostID);
                newPosts.Add(postViewModel);
            }
            Posts = newPosts;
        }

        /// <summary>
        /// DataSource "1" left-aligns text. Every other value right-aligns.
        /// </summary>
        private TextAlignment getTextAlignment(string dataSource)
        {
            if (dataSource == "1")
            {
                return TextAlignment.Left;
            }

            return TextAlignment.Right;
        }

        /// <summary>
        /// Must agree with getTextAlignment so a cell and its text align the same way.
        /// </summary>
        private HorizontalAlignment getHorizontalAlignment(string dataSource)
        {
            if (dataSource == "1")
            {
                return HorizontalAlignment.Left;
            }

            return HorizontalAlignment.Right;
        }

        private void ApplyFormatting(RadarComponentObject response)
        {
            if (this.Rows == null || response == null)
            {
                return;
            }

            for (int x = 0; x < this.Rows.Count; x++)
            {
                // Only the last row, which may be the title row if it is the only one, is bolded
                // when ShowLastMeasureBold is set. Every other row is reset to Normal each pass.
                if (x == this.Rows.Count - 1 && response.ShowLastMeasureBold)
                {
                    this.Rows[x].FontWeight = FontWeights.Bold;
                }
                else
                {
                    this.Rows[x].FontWeight = FontWeights.Normal;
                }

                if (response.TransposeDisplay)
                {
                    // Transposed rows take one config for the whole row, matched by position.
                    var colConfig = GetColumnConfigByRow(x, response);
                    if (colConfig == null)
                    {
                        for (int y = 0; y < Rows[x].Cells.Count; y++)
                        {
                            // Without a config, the server's DisplayValue is shown, falling back
                            // to RawValue when it is empty.
                            Rows[x].Cells[y].Text = Rows[x].Cells[y].DisplayValue;
                            if (string.IsNullOrEmpty(Rows[x].Cells[y].Text))
                            {
                                Rows[x].Cells[y].Text = Rows[x].Cells[y].RawValue;
                            }
                        }
                    }
                    else
                    {
                        for (int y = 0; y < Rows[x].Cells.Count; y++)
                        {
                            ApplyColConfigToCell(colConfig, Rows[x].Cells[y]);
                        }
                    }
                }
                else
                {
                    for (int y = 0; y < Rows[x].Cells.Count; y++)
                    {
                        // Not transposed: each cell finds its config by its own ColumnKey.
                        var colConfig = GetColumnConfigByColumnKey(Rows[x].Cells[y].ColumnKey, response);
                        if (colConfig == null)
                        {
                            // Without a config, RawValue is shown as is, and DisplayValue is
                            // ignored here.
                            Rows[x].Cells[y].Text = Rows[x].Cells[y].RawValue;
                        }
                        else
                        {
                            ApplyColConfigToCell(colConfig, Rows[x].Cells[y]);
                        }
                    }
                }
            }
        }

        private void ApplyColConfigToCell(RadarComponentColumnConfigurationObject colConfig, SidebarWidgetCell cell)
        {
            // A non-empty DisplayValue from the server always wins over any configured number
            // format.
            if (!string.IsNullOrEmpty(cell.DisplayValue))
            {
                cell.Text = cell.DisplayValue;
                return;
            }

            double tempValue;
            switch (colConfig.MeasureDisplayFormat)
            {
                case "3":
                    // Values are parsed with the invariant culture, so "12.5" parses on any
                    // machine locale. Unparseable text is shown raw.
                    if (Double.TryParse(cell.RawValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out tempValue))
                    {
                        // The pattern is "0." followed by one zero per decimal place plus "%". For
                        // example, 2 places gives "0.00%".
                        string formatString = "0.";
                        for (int x = 0; x < cell.DecimalPlaces; x++)
                        {
                            formatString += "0";
                        }

                        formatString += "%";

                        // The "%" format multiplies by 100, so the raw percent is divided by 100
                        // and rounded at DecimalPlaces + 2. For example, "12.345" with 1 place
                        // gives 0.12345, which rounds to 0.123 and shows as "12.3%".
                        cell.Text = GetRoundedValue(tempValue / 100, cell.RoundingMethod, cell.DecimalPlaces + 2).ToString(formatString);
                    }
                    else
                    {
                        cell.Text = cell.RawValue;
                    }

                    break;
                case "4": // Arrow
                    cell.Text = GetFormattedCellValue(cell);

                    break;
                case "7":
                    if (Double.TryParse(cell.RawValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out tempValue))
                    {
                        // This rounds to whole percents. For example, "45.6" gives 0.456, which
                        // rounds to 0.46 and shows as "46%".
                        cell.Text = GetRoundedValue(tempValue / 100, cell.RoundingMethod, 2).ToString("0%");
                    }
                    else
                    {
                        cell.Text = cell.RawValue;
                    }

                    break;
                case "8":
                    if (Double.TryParse(cell.RawValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out tempValue))
                    {
                        // This rounds to an integer, formatted with the current culture. For
                        // example, "2.6" shows as "3".
                        cell.Text = GetRoundedValue(tempValue, cell.RoundingMethod, 0).ToString();
                    }
                    else
                    {
                        cell.Text = cell.RawValue;
                    }

                    break;
                default:
                    // Formats not listed here, and "4", use the plain decimal format with the
                    // cell's own decimal places.
                    cell.Text = GetFormattedCellValue(cell);

                    break;
            }
        }

        private string GetFormattedCellValue(SidebarWidgetCell cell)
        {
            double tempValue;
            if (Double.TryParse(cell.RawValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out tempValue))
            {
                var formatString = "0.";
                for (int x = 0; x < cell.DecimalPlaces; x++)
                {
                    formatString += "0";
                }

                // For example, "3.14159" with 2 places and Standard rounding shows as "3.14".
                return GetRoundedValue(tempValue, cell.RoundingMethod, cell.DecimalPlaces).ToString(formatString);
            }
            else
            {
                return cell.RawValue;
            }
        }

        private double GetRoundedValue(double cellValue, RadarCellRoundingMethodEnum roundingMethod, int decimalPlaces)
        {
            // Math.Round throws for negative digit counts, so negative places are treated as 0.
            if (decimalPlaces < 0)
            {
                decimalPlaces = 0;
            }

            switch (roundingMethod)
            {
                case RadarCellRoundingMethodEnum.AlwaysDown:
                    // The value is scaled, cut down, and scaled back. For example, 2.379 at 2
                    // places gives floor(237.9) = 237, which is 2.37. Negative values move away
                    // from zero: -2.371 gives -2.38.
                    return Math.Floor(cellValue * Math.Pow(10, decimalPlaces)) / Math.Pow(10, decimalPlaces);
                case RadarCellRoundingMethodEnum.AlwaysUp:
                    // For example, 2.371 at 2 places gives ceiling(237.1) = 238, which is 2.38.
                    return Math.Ceiling(cellValue * Math.Pow(10, decimalPlaces)) / Math.Pow(10, decimalPlaces);
                default:
                    // Math.Round(double, int) rounds midpoints to even. For example, 0.125 at 2
                    // places gives 0.12, not 0.13.
                    return Math.Round(cellValue, decimalPlaces);
            }
        }

        /// <summary>
        /// Maps a display row to ColumnConfiguration by position. With column headers, row 0 is the
        /// title row and row n maps to config n - 1. Out-of-range indexes return null.
        /// </summary>
        private RadarComponentColumnConfigurationObject GetColumnConfigByRow(int rowIndex, RadarComponentObject response)
        {
            if (response.ShowColumnHeaders)
            {
                rowIndex--;
            }

            if (rowIndex < 0 || rowIndex >= response.ColumnConfiguration.Length || response == null)
            {
                return null;
            }

            return response.ColumnConfiguration[rowIndex];
        }

        /// <summary>
        /// Returns the first config whose DataSetItem equals the key exactly, or null.
        /// </summary>
        private RadarComponentColumnConfigurationObject GetColumnConfigByColumnKey(string columnKey, RadarComponentObject response)
        {
            if (string.IsNullOrEmpty(columnKey) || response == null)
            {
                return null;
            }

            for (int x = 0; x < response.ColumnConfiguration.Length; x++)
            {
                if (response.ColumnConfiguration[x].DataSetItem == columnKey)
                {
                    return response.ColumnConfiguration[x];
                }
            }

            return null;
        }

        private void ApplyThresholds(RadarComponentObject response)
        {
            if (this.Rows == null)
            {
                return;
            }

            if (response == null)
            {
                return;
            }

            if (response.ShowStatusIndicator == false)
            {
                return;
            }

            for (int x = 0; x < this.Rows.Count; x++)
            {
                for (int y = 0; y < this.Rows[x].Cells.Count; y++)
                {
                    // Styles are reset first so a cell that no longer matches loses its old
                    // colour.
                    this.Rows[x].Cells[y].CellStyle = SidebarWidgetCell.CellStyleType.None;
                    RadarComponentThresholdObject applicableThreshold = DetermineApplicableThreshold(response, x, y);
                    if (applicableThreshold != null)
                    {
                        switch (applicableThreshold.AlertType)
                        {
                            case "100":
                                this.Rows[x].Cells[y].CellStyle = SidebarWidgetCell.CellStyleType.Green;
                                break;
                            case "200":
                                this.Rows[x].Cells[y].CellStyle = SidebarWidgetCell.CellStyleType.Yellow;
                                break;
                            case "300":
                                this.Rows[x].Cells[y].CellStyle = SidebarWidgetCell.CellStyleType.Red;
                                break;
                            // Unknown alert types leave the cell at None.
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Determines the applicable threshold from the provided response based on the cell's value.
        /// </summary>
        /// <param name="response">The response to investigate for thresholds.</param>
        /// <param name="row">The index of the cell's row.</param>
        /// <param name="cell">The index of the cell.</param>
        /// <returns>Returns a RadarComponentThresholdObject, or null if none apply or could be found.</returns>
        public RadarComponentThresholdObject DetermineApplicableThreshold(RadarComponentObject response, int row, int cell)
        {
            RadarComponentThresholdObject threshold = null;
            // A MetricSource above 1 selects the raw value over the display text as the threshold
            // group.
            int metric = response.MetricSource;

            string group = null;
            string measure = null;
            try
            {
                // Get the applicable measure for this cell
                if (response.TransposeDisplay) // Transposed
                {
                    // Determine the applicable column group
                    try
                    {
                        if (metric > 1)
                        {
                            // Header cells are indexed by the cell's position in the row, which
                            // assumes the two lists stay aligned.
                            group = _ColumnHeaderCells[cell].RawValue;
                        }

                        if (String.IsNullOrEmpty(group))
                        {
                            group = _ColumnHeaderCells[cell].DisplayValue;
                        }
                    }
                    catch (Exception)
                    {
                        // An index past the end lands here and leaves group empty. No threshold
                        // can match an empty group, because a non-empty Metric is required, so
                        // only the "###" lookups can still apply.
                        group = String.Empty;
                    }

                    // Determine the applicable measure
                    RadarComponentColumnConfigurationObject colConfig = GetColumnConfigByRow(row, response);
                    if (colConfig == null)
                    {
                        // The title row and rows without a config have no measure, so they never
                        // get a threshold.
                        return null;
                    }

                    measure = colConfig.DataSetItem;
                }
                else // Not transposed
                {
                    // Determine the applicable column group
                    try
                    {
                        if (metric > 1)
                        {
                            // Not transposed: the group comes from the row, so every cell in a row
                            // shares it.
                            group = Rows[row].RawValue;
                        }

                        if (String.IsNullOrEmpty(group))
                        {
                            group = Rows[row].Title;
                        }
                    }
                    catch (Exception)
                    {
                        group = String.Empty;
                    }

                    // Determine the applicable measure
                    measure = Rows[row].Cells[cell].ColumnKey;
                }

                // Determine if the cell's value is convertible to a double, so we can apply thresholds for sure.
                double cellValue;
                // This parses Text, not RawValue, so the result depends on what formatting has
                // already written there. Non-numeric text gets no threshold.
                if (Double.TryParse(Rows[row].Cells[cell].Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out cellValue))
                {
                    threshold = GetCellThresholdForGroup(response, group, measure, cellValue);
                    if (threshold == null)
                    {
                        // The lookups go from most to least specific: this group and measure, this
                        // group with "-1", "###" with this measure, then "###" with "-1". The
                        // first hit stops the search.
                        threshold = GetCellThresholdForGroup(response, group, "-1", cellValue);
                    }

                    if (threshold == null)
                    {
                        threshold = GetCellThresholdForGroup(response, "###", measure, cellValue);
                    }

                    if (threshold == null)
                    {
                        threshold = GetCellThresholdForGroup(response, "###", "-1", cellValue);
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any exception in the lookups is swallowed, and whatever threshold was found so far,
            // usually null, is returned.
            return threshold;
        }

        /// <summary>
        /// Determines the applicable threshold from the provided response for the provided group, measure, and value.
        /// </summary>
        /// <param name="response">The response to investigate for thresholds.</param>
        /// <param name="group">The group we are in.</param>
        /// <param name="measure">The measure we are determining a threshold for.</param>
        /// <param name="value">The value of the cell we are determining a threshold for.</param>
        /// <returns>Returns a RadarComponentThresholdObject, or null if none apply or could be found.</returns>
        public RadarComponentThresholdObject GetCellThresholdForGroup(RadarComponentObject response, string group, string measure, double value)
        {
            // The first threshold in array order that matches wins, so overlapping bands resolve
            // by order.
            for (int x = 0; x < response.Thresholds.Length; x++)
            {
                RadarComponentThresholdObject cTH = response.Thresholds[x];
                // Measure and group are compared by exact, case-sensitive string equality. A
                // threshold with an empty DataSetItem or Metric never matches.
                if (cTH != null && !string.IsNullOrEmpty(cTH.DataSetItem) && cTH.DataSetItem.Equals(measure) && !string.IsNullOrEmpty(cTH.Metric) && cTH.Metric.Equals(group))
                {
                    double startValue;
                    // A missing or unparseable bound leaves that side open. For example, lower
                    // "10" with an empty upper matches any value of 10 or more.
                    if (!Double.TryParse(cTH.ThresholdLowerBound, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out startValue))
                    {
                        startValue = Double.MinValue;
                    }

                    double endValue;
                    if (!Double.TryParse(cTH.ThresholdUpperBound, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out endValue))
                    {
                        endValue = Double.MaxValue;
                    }

                    // Both ends are inclusive, so 10 falls in both a 0–10 band and a 10–20 band,
                    // and the earlier one wins.
                    if (value >= startValue && value <= endValue)
                    {
                        return cTH;
                    }
                }
            }

            return null;
        }

        private static string GetDetailsString(List<string> strings)
        {
            if (strings == null)
            {
                return String.Empty;
            }

            // Entries are joined with Environment.NewLine. Leading empty entries add no line, but
            // later empty ones add blank lines. For example, ["", "a", "", "b"] gives "a", a blank
            // line, then "b".
            string value = String.Empty;

            foreach (string detail in strings)
            {
                if (!String.IsNullOrEmpty(value))
                {
                    value += Environment.NewLine;
                }

                value += detail;
            }

            return value;
        }

        public override void CleanUp()
        {
            // Each child's CleanUp runs before its list is cleared.
            foreach (SidebarWidgetRow row in this.Rows)
            {
                row.CleanUp();
            }

            this.Rows.Clear();

            foreach (SidebarWidgetMessageBoardPost row in this.Posts)
            {
                row.CleanUp();
            }

            this.Posts.Clear();

            foreach (SidebarWidgetCell cell in this._ColumnHeaderCells)
            {
                cell.CleanUp();
            }

            this._ColumnHeaderCells.Clear();
        }
    }

    /// <summary>
    /// One display row. Its Cells order matches the header cells by index, which threshold lookup
    /// depends on.
    /// </summary>
    public class SidebarWidgetRow : ViewModelBase
    {
        /// <summary>
        /// The cells in the row.
        /// </summary>
        private List<SidebarWidgetCell> _Cells;

        /// <summary>
        /// The metric type of the row.
        /// </summary>
        private string _MetricType;

        /// <summary>
        /// The unique identifier for the row.
        /// </summary>
        private string _RowKey;

        /// <summary>
        /// The display name of the row.
        /// </summary>
        private string _RowDescription;

        /// <summary>
        /// The font weight of the row's text.
        /// </summary>
        private System.Windows.FontWeight _FontWeight;

        /// <summary>
        /// The title of the row.
        /// </summary>
        private string _Title;

        /// <summary>
        /// Gets or sets a value indicating whether or not to show the title of the row.
        /// </summary>
        private bool _ShowTitle = true;

        /// <summary>
        /// The width of the row.
        /// </summary>
        private double _TotalWidth;

        /// <summary>
        /// Row Type
        /// </summary>
        private RowTypeEnum _RowType;

        /// <summary>
        /// Row Visibility
        /// </summary>
        private Visibility _RowVisibility;

        /// <summary>
        /// Row raw value from reporting
        /// </summary>
        private string _RawValue;

        /// <summary>
        /// Gets the cells in the row.
        /// </summary>
        public List<SidebarWidgetCell> Cells
        {
            get
            {
                return _Cells;
            }

            set
            {
                _Cells = value;
                Notify("Cells");
            }
        }

        /// <summary>
        /// Gets the metric type of the row.
        /// </summary>
        public string MetricType
        {
            get
            {
                return _MetricType;
            }

            set
            {
                _MetricType = value;
                Notify("MetricType");
            }
        }

        /// <summary>
        /// Gets the unique identifier for this row.
        /// </summary>
        public string RowKey
        {
            get
            {
                return _RowKey;
            }

            set
            {
                _RowKey = value;
                Notify("RowKey");
            }
        }

        /// <summary>
        /// Gets the display name for this row.
        /// </summary>
        public string RowDescription
        {
            get
            {
                return _RowDescription;
            }

            set
            {
                _RowDescription = value;
                Notify("RowDescription");
            }
        }

        /// <summary>
        /// Gets the font weight of this row's text.
        /// </summary>
        public FontWeight FontWeight
        {
            get { return _FontWeight; }
            set
            {
                _FontWeight = value;
                Notify("FontWeight");
            }
        }

        /// <summary>
        /// Gets the title of the row.
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; Notify("Title"); }
        }

        /// <summary>
        /// Gets a value indicating whether or not to show the title of the row.
        /// </summary>
        public bool ShowTitle
        {
            get
            {
                return _ShowTitle;
            }

            set
            {
                _ShowTitle = value;
                Notify("ShowTitle");
            }
        }

        /// <summary>
        /// Gets or sets the width of the row.
        /// </summary>
        public double TotalWidth
        {
            get
            {
                return _TotalWidth;
            }

            set
            {
                _TotalWidth = value;
                Notify("TotalWidth");
            }
        }

        /// <summary>
        /// Gets or sets the row type.
        /// </summary>
        public RowTypeEnum RowType
        {
            get
            {
                return _RowType;
            }

            set
            {
                _RowType = value;
                Notify("RowType");
            }
        }

        /// <summary>
        /// Gets or sets the row visibility.
        /// </summary>
        public Visibility RowVisibility
        {
            get { return _RowVisibility; }
            set { _RowVisibility = value; Notify("RowVisibility"); }
        }

        /// <summary>
        /// Gets or sets the row cell value without decimal rounding.
        /// </summary>
        public string RawValue
        {
            get
            {
                return _RawValue;
            }

            set
            {
                _RawValue = value;
                Notify("RawValue");
            }
        }

        /// <summary>
        /// Initializes a new instance of the SidebarWidgetRow class.
        /// </summary>
        /// <param name="description">The description of the row.</param>
        /// <param name="columnKey">The unique identifier of the row.</param>
        /// <param name="type">The row type.</param>
        /// <param name="metricType">The metric type of the row.</param>
        public SidebarWidgetRow(string description, string columnKey, RowTypeEnum type, string metricType)
        {
            Cells = new List<SidebarWidgetCell>();
            RowDescription = description;
            RowKey = columnKey;
            RowType = type;
            MetricType = metricType;
            RowVisibility = Visibility.Visible;
        }

        public override void CleanUp()
        {
            foreach (var cell in Cells)
            {
                cell.CleanUp();
            }

            Cells.Clear();
        }

        /// <summary>
        /// Sidebar Widget row type.
        /// </summary>
        public enum RowTypeEnum
        {
            /// <summary>
            /// A title row.
            /// </summary>
            Title,

            /// <summary>
            /// A data row.
            /// </summary>
            Data
        }
    }

    /// <summary>
    /// A data structure containing the components for a row/column slot in an Interbase widget.
    /// </summary>
    public class SidebarWidgetCell : ViewModelBase
    {
        /// <summary>
        /// The cell width.
        /// </summary>
        private double _Width;

        /// <summary>
        /// The cell type.
        /// </summary>
        private SidebarWidgetCellType _CellType;

        /// <summary>
        /// Gets or sets a value indicating whether or not this cell should span multiple columns.
        /// </summary>
        private bool _ColumnSpan;

        /// <summary>
        /// The cell information.
        /// </summary>
        private string _Text;

        /// <summary>
        /// The style of the cell.
        /// </summary>
        private CellStyleType _CellStyle;

        /// <summary>
        /// The raw cell value before any decimal formatting occurs.
        /// </summary>
        private string _RawValue;

        /// <summary>
        /// The cell display value.
        /// </summary>
        private string _DisplayValue;

        /// <summary>
        /// The unique identifier for this cell's column.
        /// </summary>
        private string _ColumnKey;

        /// <summary>
        /// The number of decimal places for the cell.
        /// </summary>
        private int _DecimalPlaces;

        /// <summary>
        /// The horizontal alignment of the cell.
        /// </summary>
        private HorizontalAlignment _Alignment;

        /// <summary>
        /// The horizontal alignment of the title cell.
        /// </summary>
        private TextAlignment _TitleAlignment;

        /// <summary>
        /// The rounding method for the cell.
        /// </summary>
        private RadarCellRoundingMethodEnum _RoundingMethod;

        /// <summary>
        /// Gets or sets the width of the column.
        /// </summary>
        public double Width
        {
            get
            {
                return _Width;
            }

            set
            {
                _Width = value;
                Notify("Width");
            }
        }

        /// <summary>
        /// Gets or sets the type of the cell.
        /// </summary>
        public SidebarWidgetCellType CellType
        {
            get
            {
                return _CellType;
            }

            set
            {
                _CellType = value;
                Notify("CellType");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not this cell should span multiple columns.
        /// </summary>
        public bool ColumnSpan
        {
            get
            {
                return _ColumnSpan;
            }

            set
            {
                _ColumnSpan = value;
                Notify("ColumnSpan");
            }
        }

        /// <summary>
        /// Gets or sets the data in the column.
        /// </summary>
        public string Text
        {
            get
            {
                return _Text;
            }

            set
            {
                _Text = value; Notify("Text");
            }
        }

        /// <summary>
        /// Gets or sets the style of the cell.
        /// </summary>
        public CellStyleType CellStyle
        {
            get
            {
                return _CellStyle;
            }

            set
            {
                _CellStyle = value;
                Notify("CellStyle");
            }
        }

        /// <summary>
        /// Gets or sets the cell raw value before decimal formatting.
        /// </summary>
        public string RawValue
        {
            get
            {
                return _RawValue;
            }

            set
            {
                _RawValue = value;
                Notify("RawValue");
            }
        }

        /// <summary>
        /// Gets or sets the cell display value.
        /// </summary>
        public string DisplayValue
        {
            get
            {
                return _DisplayValue;
            }

            set
            {
                _DisplayValue = value;
                Notify("DisplayValue");
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier for this cell's column.
        /// </summary>
        public string ColumnKey
        {
            get
            {
                return _ColumnKey;
            }

            set
            {
                _ColumnKey = value;
                Notify("ColumnKey");
            }
        }

        /// <summary>
        /// Gets or sets the number of decimal places for this cell.
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                return _DecimalPlaces;
            }

            set
            {
                _DecimalPlaces = value;
                Notify("DecimalPlaces");
            }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the cell.
        /// </summary>
        public HorizontalAlignment Alignment
        {
            get
            {
                return _Alignment;
            }

            set
            {
                _Alignment = value;
                Notify("Alignment");
            }
        }

        public TextAlignment TitleAlignment
        {
            get
            {
                return _TitleAlignment;
            }

            set
            {
                _TitleAlignment = value;
                Notify("TitleAlignment");
            }
        }

        /// <summary>
        /// Gets or sets the rounding method for this cell.
        /// </summary>
        public RadarCellRoundingMethodEnum RoundingMethod
        {
            get
            {
                return _RoundingMethod;
            }

            set
            {
                _RoundingMethod = value;
                Notify("RoundingMethod");
            }
        }

        /// <summary>
        /// Initializes a new instance of the SidebarWidgetCell class.
        /// </summary>
        public SidebarWidgetCell(string rawValue, SidebarWidgetCellType type, string displayValue, int decimalPlaces, RadarCellRoundingMethodEnum roundingMethod, HorizontalAlignment alignment, TextAlignment titleAlignment)
        {
            ColumnSpan = false;
            RawValue = rawValue;
            // Text starts as the raw value, so a cell shows something and thresholds can parse it
            // before any formatting pass.
            Text = RawValue;
            CellType = type;
            DisplayValue = displayValue;
            DecimalPlaces = decimalPlaces;
            RoundingMethod = roundingMethod;
            Alignment = alignment;
            TitleAlignment = titleAlignment;
        }

        /// <summary>
        /// Same as the main constructor, then sets ColumnSpan to the given value.
        /// </summary>
        public SidebarWidgetCell(string rawValue, SidebarWidgetCellType type, string displayValue, int decimalPlaces, bool colSpan, RadarCellRoundingMethodEnum roundingMethod, HorizontalAlignment alignment, TextAlignment titleAlignment)
             : this(rawValue, type, displayValue, decimalPlaces, roundingMethod, alignment, titleAlignment)
        {
            this.ColumnSpan = colSpan;
        }

        public override void CleanUp()
        {
        }

        /// <summary>
        /// Cell types.
        /// </summary>
        public enum SidebarWidgetCellType
        {
            /// <summary>
            /// A title cell.
            /// </summary>
            Title,

            /// <summary>
            /// A data cell.
            /// </summary>
            Data,

            /// <summary>
            /// A row title.
            /// </summary>
            RowTitle
        }

        /// <summary>
        /// Cell style types.
        /// </summary>
        public enum CellStyleType
        {
            /// <summary>
            /// No style. Background is transparent.
            /// </summary>
            None,

            /// <summary>
            /// Green style. Background is a dark green color.
            /// </summary>
            Green,

            /// <summary>
            /// Yellow style. Background is a yellow color.
            /// </summary>
            Yellow,

            /// <summary>
            /// Red style. Background is a red color.
            /// </summary>
            Red
        }
    }

    /// <summary>
    /// Data structure used to contain messageboard posts to be displayed in eWorkflow interbase widgets.
    /// </summary>
    public class SidebarWidgetMessageBoardPost : ViewModelBase
    {
        /// <summary>
        /// Copies a RadarComponentMessageBoardPost field by field for binding.
        /// </summary>
        public SidebarWidgetMessageBoardPost(string messageTitle, string messageTitleRichText, string messageText, string messageRichText, string author, string lastEditor, string creationTime, string lastEditTime, string postID)
        {
            this.MessageTitle = messageTitle;
            this.MessageTitleRichText = messageTitleRichText;
            this.MessageText = messageText;
            this.MessageRichText = messageRichText;
            this.Author = author;
            this.LastEditor = lastEditor;
            this.CreationTime = creationTime;
            this.LastEditTime = lastEditTime;
            this.PostID = postID;
        }

        /// <summary>
        /// Gets or sets the title of the message board post.
        /// </summary>
        public string MessageTitle { get; set; }

        /// <summary>
        /// Gets or sets richtext formatting for the title of the message board post.
        /// </summary>
        public string MessageTitleRichText { get; set; }

        /// <summary>
        /// Gets or sets the body of the message board post.
        /// </summary>
        public string MessageText { get; set; }

        /// <summary>
        /// Gets or sets the richtext formatting of the message board post.
        /// </summary>
        public string MessageRichText { get; set; }

        /// <summary>
        /// Gets or sets the author of the message board post.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the person who last edited the post.
        /// </summary>
        public string LastEditor { get; set; }

        /// <summary>
        /// Gets or sets the creation date of the post.
        /// </summary>
        public string CreationTime { get; set; }

        /// <summary>
        /// Gets or sets the last edit date of the post.
        /// </summary>
        public string LastEditTime { get; set; }

        /// <summary>
        /// Gets or sets the unique identifer for the post.
        /// </summary>
        public string PostID { get; set; }

        public override void CleanUp()
        {

        }
    }

}
