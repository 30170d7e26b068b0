using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// Base class for SVG objects. This allows for the serialization of specific
  /// SVG objects like SvgPath and SvgText into one stream which possesses a root
  /// node, thus allowing for the serialization of multiple objects in one stream.
  /// </summary>
  public class SvgObject
  { }

  #region root node
  /// <summary>
  /// Root class required by all SVG files. This class instantiates the svg tag 
  /// with the xmlns attribute set to the SVG namespace, and the metadata
  /// node with a WorkstationName attribute.
  /// Typical use cases:
  /// 
  ///   SvgRoot svg = new SvgRoot();
  ///   XmlSerializer svgWriter = new XmlSerializer(typeof(SvgRoot)); 
  ///   StreamWriter file = new StreamWriter(ServerPathToFile + SVGFolder + "input.svg.in");
  ///   svgWriter.Serialize(file, svg);
  ///   
  /// </summary>
  [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
  public class SvgRoot : SvgObject
  {
    /// <summary>
    /// Class containing common metadata for SVG objects
    /// </summary>
    public class MetadataAttributes
    {
      /// <summary>
      /// Attribute 'WorkstationName' within tag 'metadata'
      /// </summary>
      [XmlAttribute("WorkstationName")]
      public string WorkstationName;

      /// <summary>
      /// Attribute 'guid' within tag 'metadata'
      /// </summary>
      [XmlAttribute("guid")]
      public string Guid;
    }

    /// <summary>
    /// Attribute 'version' within tag 'root'
    /// </summary>
    [XmlAttribute("version")]
    public string Version;

    /// <summary>
    /// Tag 'metadata' within tag 'root'
    /// </summary>
    [XmlElement("metadata")]
    public MetadataAttributes Metadata = new MetadataAttributes();

    /// <summary>
    /// Creates an empty root object. Not to be used by the code, this constructor
    /// is required for the serialization of stream types.
    /// </summary>
    public SvgRoot()
    { }

    /// <summary>
    /// Creates an SVG root
    /// </summary>
    public SvgRoot(System.Guid guid)
    {
      // This reads the ServiceLayer singleton, so building an SvgRoot requires that instance to
      // exist already.
      Metadata.WorkstationName = ServiceLayer.Instance.WorkstationIdentifier;
      Version = "1.1";
      // The guid is written in its default hyphenated text form.
      Metadata.Guid = guid.ToString();
    }
  }
  #endregion

  #region text svg
  /// <summary>
  /// Root class for serialization of SVG text objects. Usage of these objects 
  /// is trivial:
  /// 
  ///   SvgTextbox country = new SvgTextbox(new Point(50, 50), "America!");
  ///   SvgTextbox city = new SvgTextbox(new Point(60, 110), "San Diego, CA");
  ///   
  ///   XmlSerializer svgWriter = new XmlSerializer(typeof(SvgRoot));
  ///   StreamWriter file = new StreamWriter("output.svg.in");
  ///   svgWriter.Serialize(file, country);
  ///   svgWriter.Serialize(file, city);
  ///   file.Close();
  ///  </summary>
  [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
  public class SvgTextbox : SvgObject
  {
    /// <summary>
    /// Class to contain common SVG metadata for SVG text objects
    /// </summary>
    public class MetadataAttributes
    {
      /// <summary>
      /// Attribute 'guid' within tag 'metadata'
      /// </summary>
      [XmlAttribute("guid")]
      public string Guid;

      /// <summary>
      /// TextWidth and TextHeight are stored as metadata only. Standard SVG renderers ignore them
      /// when drawing.
      /// </summary>
      [XmlAttribute("textWidth")]
      public double TextWidth;

      [XmlAttribute("textHeight")]
      public double TextHeight;
    }

    /// <summary>
    /// Class to contain common SVG text properties for all SVG text objects
    /// </summary>
    public class TextAttributes
    {
      /// <summary>
      /// Text content within tag 'text'
      /// </summary>
      [XmlText]
      public string Content;

      /// <summary>
      /// Attribute 'x' inside tag 'text'
      /// </summary>
      [XmlAttribute("x")]
      public double X;

      /// <summary>
      /// Attribute 'y' inside tag 'text'
      /// </summary>
      [XmlAttribute("y")]
      public double Y;

      /// <summary>
      /// Attribute 'fill' inside tag 'text'
      /// </summary>
      [XmlAttribute("fill")]
      public string Fill;

      /// <summary>
      /// Attribute 'font-family' inside tag 'text'
      /// </summary>
      [XmlAttribute("font-family")]
      public string Font;

      /// <summary>
      /// Attribute 'font-size' inside tag 'text'
      /// </summary>
      [XmlAttribute("font-size")]
      public double FontSize;

      /// <summary>
      /// Tag 'metadata' within tag 'text'
      /// </summary>
      [XmlElement("metadata")]
      public MetadataAttributes Metadata = new MetadataAttributes();
    }

    /// <summary>
    /// Tag 'text' within tag 'svg'
    /// </summary> 
    [XmlElement("text")]
    public TextAttributes Text = new TextAttributes();

    /// <summary>
    /// Creates an empty textbox object. Not to be used by the code, this constructor
    /// is required for the serialization of stream types.
    /// </summary> 
    public SvgTextbox()
    { }

    /// <summary>
    /// Creates an SVG textbox with the given position, content, font and color.
    /// </summary> 
    public SvgTextbox(System.Windows.Point coordinate, string content, string font, double fontSize, string color, double textWidth, double textHeight, System.Guid guid)
    {
      Text.Metadata.Guid = guid.ToString();
      // The color string is expected to be in #AARRGGBB form, as WPF's Color.ToString gives.
      // Substring(3) drops the '#' and the alpha byte, so "#FF1A2B3C" becomes "#1A2B3C". A string
      // shorter than 3 characters throws.
      Text.Fill = "#" + color.Substring(3);
      Text.X = coordinate.X;
      Text.Y = coordinate.Y;
      Text.Font = font;
      Text.FontSize = fontSize;
      Text.Content = content;
      Text.Metadata.TextHeight = textHeight;
      Text.Metadata.TextWidth = textWidth;
    }
  }
  #endregion

  #region path svg
  /// <summary>
  /// Class to contain the serialization for SVG path objects. To use this object,
  /// first instantiate a point colleciton, add all your points, then, create the
  /// path:
  /// 
  ///   PointCollection collection = new PointCollection();
  ///   collection.Add(new Point(50, 50));
  ///   collection.Add(new Point(60, 60));
  ///
  ///   SvgPath path = new SvgPath(collection);
  ///   XmlSerializer svgWriter = new XmlSerializer(typeof(SvgRoot));
  ///   StreamWriter file = new StreamWriter("output.svg.in");
  ///   svgWriter.Serialize(file, path);
  /// </summary>
  [XmlRoot("svg", Namespace = "http://www.w3.org/2000/svg")]
  public class SvgPath : SvgObject
  {
    /// <summary>
    /// Class to contain common SVG metadata for SVG path objects
    /// </summary>
    public class MetadataAttributes
    {
      /// <summary>
      /// Attribute 'guid' within tag 'metadata'
      /// </summary>
      [XmlAttribute("guid")]
      public string Guid;
    }

    /// <summary>
    /// Class to contain properties for all SVG path objects
    /// </summary>
    public class PathAttributes
    {
      /// <summary>
      /// Attribute 'd' within tag 'path', which contains the points of the path
      /// </summary>
      [XmlAttribute("d")]
      public string Data;

      /// <summary>
      /// Attribute 'stroke' within tag 'path'
      /// </summary>
      [XmlAttribute("stroke")]
      public string Stroke;

      /// <summary>
      /// Attribute 'stroke-width' within tag 'path'
      /// </summary>
      [XmlAttribute("stroke-width")]
      public double StrokeWidth;

      /// <summary>
      /// Attribute 'fill' within tag 'path'
      /// </summary>
      [XmlAttribute("fill")]
      public string Fill;

      /// <summary>
      /// Tag 'metadata' within tag 'path'
      /// </summary>
      [XmlElement("metadata")]
      public MetadataAttributes Metadata = new MetadataAttributes();
    }

    /// <summary>
    /// Tag 'path' within tag 'svg'
    /// </summary>
    [XmlElement("path")]
    public PathAttributes Path = new PathAttributes();

    /// <summary>
    /// Creates a default path object. Not to be used by the code, this constructor
    /// is required for the serialization of stream types.
    /// </summary>
    public SvgPath()
    { }

    /// <summary>
    /// Creates a simple path object.
    /// </summary>
    public SvgPath(System.Windows.Media.PointCollection data, double pathWidth, string color, System.Guid guid)
    {
      Path.Metadata.Guid = guid.ToString();
      // The same alpha stripping is applied to the stroke color, for example "#80FF0000" becomes
      // "#FF0000", so stroke transparency is lost.
      Path.Stroke = "#" + color.Substring(3);
      Path.StrokeWidth = pathWidth;
      // The path starts with a single moveto. After that, SVG treats the remaining coordinate
      // pairs as implicit lineto commands, so the points are joined in order.
      Path.Data = "M ";
      // Setting fill to "none" stops SVG's default black fill from filling in the area enclosed by
      // a freehand stroke.
      Path.Fill = "none";
      // A fixed en-US culture makes the decimal separator always '.', so a culture that uses ','
      // cannot mix up with the ',' that separates x and y.
      System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
      foreach (System.Windows.Point point in data)
      {
        // Each point becomes "x,y " with a trailing space, so two points give "M 50,50 60,60 ". An
        // empty collection leaves just "M ".
        Path.Data += point.X.ToString(culture.NumberFormat) + "," + point.Y.ToString(culture.NumberFormat) + " ";
      }
    }
  }
  #endregion
}
