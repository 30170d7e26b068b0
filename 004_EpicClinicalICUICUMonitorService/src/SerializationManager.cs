/*
 * Converts annotation shapes between WPF values and SVG XML in both directions. Outward, the Svg
 * shape classes are filled from points, sizes, a color string and a Guid, and Serialize runs
 * XmlSerializer over each one and grafts its single shape element under a fresh SvgRoot document.
 * Inward, ProcessDocument walks the child elements of an svg element, and CreateEventArgs turns
 * each recognised element name into a matching event-args object that is raised through
 * SvgObjectCollected. Both directions write and read numbers with the en-US format and carry each
 * shape's Guid in a child metadata element, which the reader requires.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using System.Xml.Serialization;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
    /// <summary>
    /// Each shape serializes as its own svg root in the SVG namespace; Serialize keeps only the
    /// shape element inside that root and drops the wrapper.
    /// </summary>
    [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
    public class SvgRectangle : SvgObject
    {
        /// <summary>
        /// Written as a metadata child holding the shape's Guid; ProcessDocument reads the guid
        /// from the first metadata element under each shape, so every shape has to carry one.
        /// </summary>
        public class MetadataAttributes{
            [XmlAttribute(AttributeName = "guid")]
            public string Guid;
        }

        public class RectAttributes
        {
            [XmlAttribute(AttributeName = "x")]
            public double X;

            [XmlAttribute(AttributeName = "y")]
            public double Y;

            [XmlAttribute(AttributeName = "width")]
            public double Width;

            [XmlAttribute(AttributeName = "height")]
            public double Height;

            [XmlAttribute(AttributeName = "stroke")]
            public string Stroke;

            [XmlAttribute(AttributeName = "stroke-width")]
            public double StrokeWidth;

            [XmlElement("metadata")]
            public MetadataAttributes Metadata = new MetadataAttributes();
        }

        /// <summary>
        /// The content of the SVG rect element.
        /// </summary>
        [XmlElement("rect")]
        public RectAttributes Rect = new RectAttributes();

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; the field initializers still
        /// create the nested objects.
        /// </summary>
        public SvgRectangle()
        {
        }

        /// <summary>
        /// Copies the arguments into the rect fields; the Guid is stored in its string form so
        /// CreateEventArgs can parse it back with Guid.Parse.
        /// </summary>
        public SvgRectangle(Point coordinate, double rectWidth, double rectHeight, double strokeWidth, string color,
            Guid guid)
        {
            Rect.Metadata.Guid = guid.ToString();
            Rect.X = coordinate.X;
            Rect.Y = coordinate.Y;
            Rect.Width = rectWidth;
            Rect.Height = rectHeight;
            // Drops the first three characters of the color, so '#FF112233' is stored as
            // '#112233'; CreateEventArgs later puts '#FF' back in front of the six stored
            // characters.
            Rect.Stroke = "#" + color.Substring(3);
            Rect.StrokeWidth = strokeWidth;
        }
    }

    [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
    public class SvgArrow : SvgObject
    {
        /// <summary>
        /// Holds the two strokes of an arrow under one g element; CreateEventArgs reads them back
        /// by position, first path then second.
        /// </summary>
        public class GroupElements
        {
            /// <summary>
            /// The content of the SVG path elements.
            /// </summary>
            [XmlElement("path")]
            public PathAttributes[] Path =
            {
                new PathAttributes(),
                new PathAttributes()
            };

            [XmlElement("metadata")]
            public MetadataAttributes Metadata = new MetadataAttributes();
        }

        public class PathAttributes
        {
            [XmlAttribute(AttributeName = "d")]
            public string Data;

            [XmlAttribute(AttributeName = "stroke")]
            public string Stroke;

            [XmlAttribute(AttributeName = "stroke-width")]
            public double StrokeWidth;

            /// <summary>
            /// Never assigned by the constructor; XmlSerializer leaves out a null string attribute,
            /// so no fill attribute is written.
            /// </summary>
            [XmlAttribute(AttributeName = "fill")]
            public string Fill;
        }

        public class MetadataAttributes
        {
            [XmlAttribute(AttributeName = "guid")]
            public string Guid;
        }

        /// <summary>
        /// The content of the SVG group element.
        /// </summary>
        [XmlElement("g")]
        public GroupElements G = new GroupElements();

        /// <summary>
        /// Parameterless constructor kept for XmlSerializer, as for SvgRectangle.
        /// </summary>
        public SvgArrow()
        {
        }

        public SvgArrow(PointCollection data1, PointCollection data2, double pathWidth, string color, Guid guid)
        {
            // en-US formatting always writes '.' as the decimal separator, so the path text parses
            // the same on machines set to other cultures; CreateEventArgs reads it with the same
            // culture.
            var provider = new CultureInfo("en-US");
            G.Metadata.Guid = guid.ToString();
            G.Path[0].Stroke = "#" + color.Substring(3);
            G.Path[0].StrokeWidth = pathWidth;
            // Path data is 'M ' followed by one 'x,y ' pair per point, so points (1.5,2) and (3,4)
            // give 'M 1.5,2 3,4 '; the trailing space is trimmed again when reading.
            G.Path[0].Data = "M ";
            foreach (var pts in data1)
            {
                G.Path[0].Data += pts.X.ToString(provider.NumberFormat) + "," + pts.Y.ToString(provider.NumberFormat) +
                                 " ";
            }

            // The second path gets the same stroke color and width as the first; CreateEventArgs
            // takes both values only from the first path.
            G.Path[1].Stroke = "#" + color.Substring(3);
            G.Path[1].StrokeWidth = pathWidth;
            G.Path[1].Data = "M ";
            foreach (var pts in data2)
            {
                G.Path[1].Data += pts.X.ToString(provider.NumberFormat) + "," + pts.Y.ToString(provider.NumberFormat) +
                                 " ";
            }
        }
    }

    [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
    public class SvgEllipse : SvgObject
    {
        public class MetadataAttributes
        {
            [XmlAttribute(AttributeName = "guid")]
            public string Guid;
        }

        public class EllipseAttributes
        {
            [XmlAttribute(AttributeName = "cx")]
            public double CX;

            [XmlAttribute(AttributeName = "cy")]
            public double CY;

            [XmlAttribute(AttributeName = "rx")]
            public double RX;

            [XmlAttribute(AttributeName = "ry")]
            public double RY;

            [XmlAttribute(AttributeName = "stroke")]
            public string Stroke;

            [XmlAttribute(AttributeName = "stroke-width")]
            public double StrokeWidth;

            [XmlElement("metadata")]
            public MetadataAttributes Metadata = new MetadataAttributes();
        }

        [XmlElement("ellipse")]
        public EllipseAttributes Ellipse = new EllipseAttributes();

        public SvgEllipse()
        {
        }

        /// <summary>
        /// radii.X becomes rx and radii.Y becomes ry, so one Point carries both radii.
        /// </summary>
        public SvgEllipse(Point center, Point radii, string color, double strokeWidth, Guid guid)
        {
            Ellipse.Metadata.Guid = guid.ToString();
            Ellipse.CX = center.X;
            Ellipse.CY = center.Y;
            Ellipse.RX = radii.X;
            Ellipse.RY = radii.Y;
            Ellipse.StrokeWidth = strokeWidth;
            // Same color trimming as SvgRectangle: the first three characters are removed before
            // '#' is prepended.
            Ellipse.Stroke = "#" + color.Substring(3);
        }
    }

    /// <summary>
    /// Event args for a newly collected svg object (event route start side)
    /// </summary>
    public class SvgObjectCollectedEventArgs
    {
        /// <summary>
        /// Element name the shape was read from ('path', 'g', 'rect', 'ellipse' or 'text'), set by
        /// CreateEventArgs.
        /// </summary>
        public string Type;
        public Guid Guid;
        /// <summary>
        /// Passed through unchanged from ProcessDocument's allowRemoval argument, which defaults to
        /// true.
        /// </summary>
        public bool AllowRemoval;

        public SvgObjectCollectedEventArgs(string type, Guid guid, bool allowRemoval)
        {
            Type = type;
            Guid = guid;
            AllowRemoval = allowRemoval;
        }
    }

    /// <summary>
    /// Event args for a path object (event route start side)
    /// </summary>
    public class SvgPathCollectedEventArgs : SvgObjectCollectedEventArgs
    {
        public PointCollection Points;
        /// <summary>
        /// Color in '#FF' plus six characters form, rebuilt from the stroke attribute.
        /// </summary>
        public string Color;
        public double PathWidth;

        public SvgPathCollectedEventArgs(PointCollection pts, string color, double width, string type, Guid guid,
            bool allowRemoval)
            : base(type, guid, allowRemoval)
        {
            Points = pts;
            Color = color;
            PathWidth = width;
        }
    }

    /// <summary>
    /// Event args for arrower object (event route start side)
    /// </summary>
    public class SvgArrowCollectedEventArgs : SvgObjectCollectedEventArgs
    {
        /// <summary>
        /// First and second point lists match the first and second path of the g element, in that
        /// order.
        /// </summary>
        public PointCollection Points1;
        public PointCollection Points2;
        public double ArrowWidth;
        public string Color;

        public SvgArrowCollectedEventArgs(PointCollection pts1, PointCollection pts2, double width, string color,
            string type, Guid guid, bool allowRemoval)
            : base(type, guid, allowRemoval)
        {
            Points1 = pts1;
            Points2 = pts2;
            ArrowWidth = width;
            Color = color;
        }
    }

    /// <summary>
    /// Event args for Rectangle object (event route start side)
    /// </summary>
    public class SvgRectangleCollectedEventArgs : SvgObjectCollectedEventArgs
    {
        public double StrokeWidth;
        public double RectWidth;
        public double RectHeight;
        public Point StartPoint;
        public string Color;

        public SvgRectangleCollectedEventArgs(Point pt, double rectWidth, double rectHeight, double strokeWidth,
            string color, string type, Guid guid, bool allowRemoval)
            : base(type, guid, allowRemoval)
        {
            Color = color;
            StrokeWidth = strokeWidth;
            RectWidth = rectWidth;
            RectHeight = rectHeight;
            StartPoint = pt;
        }
    }

    /// <summary>
    /// Event args for Text object (event route start side)
    /// </summary>
    public class SvgTextCollectedEventArgs : SvgObjectCollectedEventArgs
    {
        public string Color;
        public Point StartPoint;
        public string TextContent;
        public string Font;
        public double FontSize;
        public double TextWidth;
        public double TextHeight;

        public SvgTextCollectedEventArgs(Point pt, string content, string font, double fontSize, string color,
            string type, double textWidth, double textHeight, Guid guid, bool allowRemoval)
            : base(type, guid, allowRemoval)
        {
            FontSize = fontSize;
            Font = font;
            TextContent = content;
            Color = color;
            StartPoint = pt;
            TextHeight = textHeight;
            TextWidth = textWidth;
        }
    }

    /// <summary>
    /// Event args for Ellipse object (event route start side)
    /// </summary>
    public class SvgEllipseCollectedEventArgs : SvgObjectCollectedEventArgs
    {
        public double XRadius;
        public double YRadius;
        public Point Center;
        public double StrokeWidth;
        public string Color;

        public SvgEllipseCollectedEventArgs(Point center, double xRadius, double yRadius, double width,
            string color, string type, Guid guid, bool allowRemoval)
            : base(type, guid, allowRemoval)
        {
            XRadius = xRadius;
            YRadius = yRadius;
            Center = center;
            StrokeWidth = width;
            Color = color;
        }
    }

    /// <summary>
    /// Reads annotation SVG into collected-object events and writes SvgObject collections back to
    /// one svg node; the two directions share no state.
    /// </summary>
    public class SvgSerializationManager
    {
        private System.Collections.Generic.List<MonitorEvent> _waitingAnnotation =
            new System.Collections.Generic.List<MonitorEvent>();

        /// <summary>
        /// The event to raise when a new annotation object has been completed
        /// </summary>
        public event RaiseSvgObjectCollectedEventHandler SvgObjectCollected;

        /// <summary>
        /// Parse annotoation svg xml doc and raise it's objects
        /// </summary>
        /// <param name="element"></param>
        /// <param name="allowRemoval"></param>
        public void ProcessDocument(XmlElement element, bool allowRemoval = true)
        {
            // A null element raises nothing.
            if (element == null)
            {
                return;
            }

            foreach (XmlNode line in element.ChildNodes)
            {
                // Skips document-level metadata children so only shape elements become events.
                if (line.Name == "metadata")
                {
                    continue;
                }

                // Non-element children such as whitespace, text or comments are skipped as well.
                if (!(line is XmlElement svgElement))
                {
                    continue;
                }

                // Takes the guid from the first metadata element anywhere beneath the shape; if
                // there is none, the list indexer yields null and the Attributes access throws, so
                // the remaining siblings are not processed.
                var guid = svgElement.GetElementsByTagName("metadata")[0].Attributes["guid"].Value;
                var args = CreateEventArgs(svgElement, guid, allowRemoval);

                // Unrecognised element names come back null and are dropped; events are raised
                // synchronously, one per shape, in document order.
                if (args != null && SvgObjectCollected != null)
                {
                    SvgObjectCollected(this, args);
                }
            }
        }

        /// <summary>
        /// Create the appropriate event args for the collected element       
        /// </summary>
        /// <param name="element"></param>
        /// <param name="guid"></param>
        /// <param name="allowRemoval"></param>
        /// <returns></returns>
        public SvgObjectCollectedEventArgs CreateEventArgs(XmlElement element, string guid ,bool allowRemoval)
        {

            var name = element.Name;
            var pt = new Point();

            // Parsing with en-US matches the '.' decimal separator the shape classes write,
            // independent of the machine culture.
            var provider = new CultureInfo("en-US");

            switch (name)
            {
                case "path":
                    // Substring(2) strips the leading 'M ', Trim drops the trailing space, and
                    // each space-separated 'x,y' pair becomes a Point, so 'M 1.5,2 3,4 ' yields
                    // (1.5,2) and (3,4). Data with no points leaves an empty string whose parse
                    // throws FormatException.
                    var pathPts = element.Attributes["d"].Value.Substring(2).Trim().Split(' ');
                    var pts = new PointCollection();
                    foreach (var item in pathPts)
                    {
                        var pt1 = item.Split(',');
                        pts.Add(new Point(double.Parse(pt1[0], provider.NumberFormat),
                            double.Parse(pt1[1], provider.NumberFormat)));
                    }

                    // Rebuilds the color by putting '#FF' before the stroke value minus its '#',
                    // so '#112233' becomes '#FF112233'.
                    var color = "#FF" + element.Attributes["stroke"].Value.Substring(1);
                    var width = double.Parse(element.Attributes["stroke-width"].Value, provider.NumberFormat);
                    return new SvgPathCollectedEventArgs(pts, color, width, name, Guid.Parse(guid),allowRemoval);

                // The g element is read as an arrow: its first two path descendants give the two
                // point lists, in the same order SvgArrow wrote them.
                case "g":
                    var arrowPts1 = element.GetElementsByTagName("path")[0].Attributes["d"].Value.Substring(2).Trim()
                        .Split(' ');
                    var pts1 = new PointCollection();
                    foreach (var item in arrowPts1)
                    {
                        var pt1 = item.Split(',');
                        pts1.Add(new Point(double.Parse(pt1[0], provider.NumberFormat),
                            double.Parse(pt1[1], provider.NumberFormat)));
                    }

                    var arrowPts2 = element.GetElementsByTagName("path")[1].Attributes["d"].Value.Substring(2).Trim()
                        .Split(' ');
                    var pts2 = new PointCollection();
                    foreach (var item in arrowPts2)
                    {
                        var pt1 = item.Split(',');
                        pts2.Add(new Point(double.Parse(pt1[0], provider.NumberFormat),
                            double.Parse(pt1[1], provider.NumberFormat)));
                    }

                    // Color and width come only from the first path; the second path's stroke
                    // values are not read.
                    color = "#FF" + element.GetElementsByTagName("path")[0].Attributes["stroke"].Value.Substring(1);
                    width = double.Parse(element.GetElementsByTagName("path")[0].Attributes["stroke-width"].Value,
                        provider.NumberFormat);
                    return new SvgArrowCollectedEventArgs(pts1, pts2, width, color, name, Guid.Parse(guid),allowRemoval);


                // Rect, ellipse and text read the guid again from their own first metadata element
                // instead of the guid argument; when called through ProcessDocument this is the
                // same element, so both values agree.
                case "rect":
                    pt.X = double.Parse(element.Attributes["x"].Value, provider.NumberFormat);
                    pt.Y = double.Parse(element.Attributes["y"].Value, provider.NumberFormat);
                    var rectWidth = double.Parse(element.Attributes["width"].Value, provider.NumberFormat);
                    var rectHeight = double.Parse(element.Attributes["height"].Value, provider.NumberFormat);
                    width = double.Parse(element.Attributes["stroke-width"].Value, provider.NumberFormat);
                    color = "#FF" + element.Attributes["stroke"].Value.Substring(1);
                    return new SvgRectangleCollectedEventArgs(pt, rectWidth, rectHeight, width, color, name, Guid.Parse(element.GetElementsByTagName("metadata")[0].Attributes["guid"].Value),allowRemoval);

                case "ellipse":
                    var ct = new Point(double.Parse(element.Attributes["cx"].Value, provider.NumberFormat),
                        double.Parse(element.Attributes["cy"].Value, provider.NumberFormat));
                    var xRadius = double.Parse(element.Attributes["rx"].Value, provider.NumberFormat);
                    var yRadius = double.Parse(element.Attributes["ry"].Value, provider.NumberFormat);
                    width = double.Parse(element.Attributes["stroke-width"].Value, provider.NumberFormat);
                    color = "#FF" + element.Attributes["stroke"].Value.Substring(1);
                    return new SvgEllipseCollectedEventArgs(ct, xRadius, yRadius, width, color, name, Guid.Parse(element.GetElementsByTagName("metadata")[0].Attributes["guid"].Value),allowRemoval);

                // Text position, font and fill color come from attributes on the element, and the
                // content from its inner text.
                case "text":
                    pt.X = double.Parse(element.Attributes["x"].Value, provider.NumberFormat);
                    pt.Y = double.Parse(element.Attributes["y"].Value, provider.NumberFormat);
                    var content = element.InnerText;
                    var font = element.Attributes["font-family"].Value;
                    var fontSize = double.Parse(element.Attributes["font-size"].Value, provider.NumberFormat);
                    color = "#FF" + element.Attributes["fill"].Value.Substring(1);
                    // textWidth and textHeight are attributes of the metadata element, beside the
                    // guid; if either is missing the Value access throws.
                    var textWidth = double.Parse(element.GetElementsByTagName("metadata")[0].Attributes["textWidth"].Value, provider.NumberFormat);
                    var textHeight = double.Parse(element.GetElementsByTagName("metadata")[0].Attributes["textHeight"].Value, provider.NumberFormat);
                    return new SvgTextCollectedEventArgs(pt, content, font, fontSize, color, name, textWidth, textHeight, Guid.Parse(element.GetElementsByTagName("metadata")[0].Attributes["guid"].Value), allowRemoval);

                // Any other element name yields null, which ProcessDocument ignores.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Serialize the new annotations object
        /// </summary>
        /// <param name="newObjects"></param>
        /// <returns></returns>
        public XmlNode Serialize(Collection<SvgObject> newObjects)
        {
            // Each object first becomes its own XML document so that its shape element can be
            // lifted out below.
            var children = new Collection<XmlDocument>();

            foreach (var item in newObjects)
            {
                // Uses the runtime type so the subclass's XmlRoot and fields are written rather
                // than those of the SvgObject base.
                var xs = new XmlSerializer(item.GetType());

                var mem = new MemoryStream();

                using (var xw = XmlWriter.Create(mem, new XmlWriterSettings {Indent = false}))
                {
                    xs.Serialize(xw, item);
                    // Rewinds the stream so Load reads the document that was just written from its
                    // start.
                    mem.Seek(0, SeekOrigin.Begin);

                    var doc1 = new XmlDocument();
                    doc1.Load(mem);
                    children.Add(doc1);
                }
            }

            var xmlSerializer = new XmlSerializer(typeof(SvgRoot));
            var ms = new MemoryStream();

            using (var xmlWriter = XmlWriter.Create(ms, new XmlWriterSettings {Indent = false}))
            {
                // SvgRoot is created with a new Guid on every call, so each serialized result
                // carries its own id.
                xmlSerializer.Serialize(xmlWriter, new SvgRoot(Guid.NewGuid()));
                ms.Seek(0, SeekOrigin.Begin);

                var document = new XmlDocument();
                document.Load(ms);

                foreach (var newNode in children)
                {
                    // LastChild is the svg root of the object's own document, passing over an XML
                    // declaration if one was written, and its FirstChild is the shape element
                    // (rect, g or ellipse); ImportNode deep-copies it into the new document before
                    // it is appended.
                    var nd = document.ImportNode(newNode.LastChild.FirstChild, true);
                    document.DocumentElement?.AppendChild(nd);
                }

                // Returns a deep copy of the root, owned by the same document but not attached to
                // it, holding every appended shape.
                return document.ImportNode(document.DocumentElement, true);
            }
        }
    }
}
