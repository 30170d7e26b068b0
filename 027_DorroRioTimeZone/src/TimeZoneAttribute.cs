using System;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Names the time zone a converter class converts for: its id (the number ConverterCache
  /// builds the class name from) and its IANA name.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  internal sealed class TimeZoneAttribute : Attribute
  {
    public TimeZoneAttribute(string id, string name) {
      Id = id;
      Name = name;
    }

    public string Id { get; private set; }

    public string Name { get; private set; }
  }
}
