using System;
using System.Linq;
using System.Xml.Serialization;

using System.Xml;

namespace DorroRio.Communication.Configuration
{
  /// <summary>
  /// Represents a TimeZone value that can either be read from a configuration file or can indicate that
  /// communication should use the application's current time zone.
  /// </summary>
  public class TimeZoneConfig
  {

    private string _valueFromConfig;
    private bool _useApplicationTimeZone;
    private string _calculatedValue;

    /// <summary>
    /// Constructor for TimeZoneConfig. Used to support [XmlSerializer].
    /// </summary>
    public TimeZoneConfig() { }

    /// <summary>
    /// Gets or sets the TimeZone as read from the configuration file.
    /// </summary>
    /// <remarks>
    /// This value is only used when [UseApplicationTimeZone] is set to false.
    /// </remarks>
    [XmlText()]
    public string ValueFromConfig
    {
      get { return _valueFromConfig; }
      set
      {
        _valueFromConfig = value;
        // Every setter recomputes Value at once. Value therefore never goes stale, and
        // XmlSerializer may set the attribute and the text in either order.
        UpdateCalculatedValue();
      }
    }

    /// <summary>
    /// Gets or sets a flag indicating whether the TimeZone must be calculated based on the
    /// application's current TimeZone.
    /// </summary>
    [XmlIgnore()]
    public bool UseApplicationTimeZone
    {
      get { return _useApplicationTimeZone; }
      set
      {
        _useApplicationTimeZone = value;
        UpdateCalculatedValue();
      }
    }

    /// <summary>
    /// Gets or sets a Boolean value, serialized as a string, to indicate whether the TimeZone
    /// must be calculated based on the application's current TimeZone.
    /// </summary>
    [XmlAttribute("UseApplicationTimeZone")]
    public string UseApplicationTimeZoneAsString
    {
      get { return UseApplicationTimeZone.ToString(); }
      set
      {
        // XmlConvert.ToBoolean accepts only lowercase "true"/"false" or "1"/"0". Lowering lets the
        // getter's bool.ToString output "True" round-trip. Any other text throws FormatException.
        UseApplicationTimeZone = System.Xml.XmlConvert.ToBoolean(value.ToLower());
      }
    }

    /// <summary>
    /// Gets the calculated value for the TimeZone. If [UseApplicationTimeZone] is true,
    /// this is the application's CurrentTimeZone.StandardName value. Otherwise, it is the
    /// value of [ValueFromConfig]. In either case, environment variables are expanded where
    /// they are found within the TimeZone name.
    /// </summary>
    [XmlIgnore()]
    public string Value { get { return _calculatedValue; } }

    /// <summary>
    /// Updates the value for [Value] based on the current settings.
    /// </summary>
    private void UpdateCalculatedValue()
    {
      _calculatedValue = UseApplicationTimeZone ?
        System.TimeZone.CurrentTimeZone.StandardName : ValueFromConfig;

      // A null value or one without '%' is kept as is. Otherwise "%TZ%" becomes that variable's
      // value, and unknown variables stay unexpanded.
      if (_calculatedValue != null && _calculatedValue.Contains("%"))
      {
        _calculatedValue = Environment.ExpandEnvironmentVariables(_calculatedValue);
      }
    }


    /// <summary>
    /// Automatically casts a [TimeZoneConfig] object to the string value, or to an empty string
    /// if the object is null. This ensures proper behavior when sending the value down
    /// to the server.
    /// </summary>
    public static implicit operator string(TimeZoneConfig timeZoneConfig)
    {
      // A null object yields an empty string, but a non-null object whose Value is null still
      // yields null.
      if (timeZoneConfig == null)
      {
        return string.Empty;
      }

      return timeZoneConfig.Value;
    }
  } // class TimeZoneConfig


} // namespace DorroRio.Communication.Configuration
