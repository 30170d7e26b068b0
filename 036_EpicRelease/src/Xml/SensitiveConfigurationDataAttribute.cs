using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Serialization;
using Epic.Release.Data;

namespace Epic.Release.Xml
{
  /// <summary>
  /// This attribute is designed for use with test harness settings or other xml related configuration
  /// settings.  By adding this attribute to your data object you can block xml serialization of that
  /// object and replace referencing properties with null and block xml serialization of those.  In
  /// this manner we can control sensitive data from being accessed by unauthorized users via the
  /// toolkit.  Here is a simple example:
  /// 
  /// [SensitiveConfigurationData]
  /// public class TestHarnessPasswordBag
  /// {
  ///   public string UserName { get; set; }
  ///   public string Password { get; set; } //SensitiveConfigurationDataAttribute not necessary
  ///   public string SSN { get; set; } //even these properties will be blocked
  /// }
  /// 
  /// Another way you can decorate types to be sensitive is to decorate an interface and the
  /// respective property of that interface.  For Example:
  /// 
  /// public interface ISerializablePasswordClass
  /// {
  ///   [SensitiveConfigurationData]
  ///   string Data { get; set; }
  /// }
  /// 
  /// public class TestPasswordClass : ISerializablePasswordClass
  /// {
  ///   public string Data { get; set; }
  /// }
  /// 
  /// 
  /// This class has been adapted to be used with System.Xml.Serialization.XmlSerializer.
  /// 
  /// Please note: [SensitiveConfigurationData] does not negate properties decorated with
  /// [XmlIgnore].  So properties already decorated with [XmlIgnore] will remain hidden from the
  /// Toolkit without [SensitiveConfigurationData] attribute in most cases.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
  public class SensitiveConfigurationDataAttribute : Attribute
  {
    #region Static Methods
    /// <summary>
    /// Gets the XmlSerializer using xml attribute overrides for sensitive configuration data.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    public static XmlSerializer GetConfigurationSensitiveXmlSerializer(Type type)
    {
      HashSet<Type> typesChecked = null;
      // The visited set starts as null and is created inside the first call, then shared by
      // reference through every recursive call so each type is walked only once.
      XmlAttributeOverrides overrides = GetXmlAttributeOverridesForType(type, overrides: null, typesChecked: ref typesChecked);
      // The framework does not cache serializers built with attribute overrides, and each one
      // generates a new assembly, so callers that serialize repeatedly should keep the returned
      // instance.
      return new XmlSerializer(type, overrides);
    }

    /*
     * This method overrides data marked with the ConfigurationSensitiveDataAttribute and recursively acts on type's attributes and
     * typeName's attributes of type arguments to generate a list of types and XmlAttributes to exclude sensitive configuration settings
     * such that they are not emmitted by the standard XML serializer.
     */
    private static XmlAttributeOverrides GetXmlAttributeOverridesForType(Type type, XmlAttributeOverrides overrides, ref HashSet<Type> typesChecked)
    {
      if (overrides == null)
      {
        overrides = new XmlAttributeOverrides();

        // NOTE:  VisibleTypeObjectBase is in AdjustmentProcessor.dll.  It uses an XmlInclude statement in VisibleTypeObjectCollection.
        // That Xml Inclue has "DynamicDataPropertyCollection" as its first arg.  The actual type is "DynamicDataPropertyCollection<VisibleTypeObjectBase>"
        // The problem is the global xml serializer always uses a string "DynamicDataPropertyCollection<Foo>, AdjustmentProcessor" while
        // the toolkit (AbstractSuiteScriptObjectQUICK) overloads XmlSerializer.Deserialize(Type) and sets the default namespace to "".
        // That is proper for tool-kit calls but not for implicit calls via the global serializer such as
        // AdjustmentProfile.SerializeToXML
        //
        // Thus it has to explicity overload the type AssemblyQualifiedName when serializing types that inherit VisibleTypeObjectBase when they exist
        // in a DLL that is referenced at all.
        overrides.Add(typeof(VisibleTypeObjectBase), nameof(VisibleTypeObjectBase.AssemblyQualifiedName), new XmlAttributes(typeof(VisibleTypeObjectBase).GetProperty(nameof(VisibleTypeObjectBase.AssemblyQualifiedName)))
        { XmlAttribute = new XmlAttributeAttribute(nameof(VisibleTypeObjectBase.AssemblyQualifiedName)), XmlIgnore = false });
      }

      if (typesChecked == null)
      {
        typesChecked = new HashSet<Type>();
      }

      // we've already been through this type
      if (typesChecked.Contains(type))
      {
        return overrides;
      }
      // The type is recorded before its members are walked, so a type that refers to itself,
      // directly or through a cycle, stops at the check above instead of recursing forever.
      typesChecked.Add(type);

      // interfaces and things marked with XmlIgnore attribute are also out
      if (type.IsInterface || type.IsDefined(typeof(XmlIgnoreAttribute)) || type.GetInterface("IXmlSerializable") != null)
      {
        // Interfaces, XmlIgnore-marked types and IXmlSerializable types are not walked, so nothing
        // inside them gets an override.
        return overrides;
      }

      // if the XmlSerializer is acting on an Array, we need to make sure it doesn't rely on an indexer to get the type from the Array.
      IEnumerable<Type> interfaces;
      if (type.IsArray)
      {
        // For Foo[], generic interfaces such as IList<Foo> are dropped and only non-generic ones
        // like IList and ICollection are searched.
        interfaces = type.GetInterfaces().Where(i => !i.IsGenericType);
      }
      else
      {
        interfaces = type.GetInterfaces();
      }

      /*
       * Each interface of type may be marked with [ConfigurationSensitiveData] as a whole, or have one or more properties marked
       * with it.  Every property of type that implements such a marked interface property (or any property of a marked interface)
       * must be excluded from xml serialization.
       */
      foreach (var i in interfaces)
      {
        // look at all the interfaces this type inherits and try and get a definitive list of properties that could be marked

        IEnumerable<PropertyInfo> markedProperties = (i.IsDefined(typeof(SensitiveConfigurationDataAttribute))) ? i.GetProperties() : i.GetProperties().Where(p => p.IsDefined(typeof(SensitiveConfigurationDataAttribute)));

        // When the whole interface is marked, every one of its properties counts as marked.
        foreach (PropertyInfo prop in markedProperties)
        {
          // find the property in type implementing the marked interface property, preferring an
          // explicit implementation and otherwise matching by name.
          PropertyInfo toRemove = (type.GetProperties(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == prop.DeclaringType.FullName + "." + prop.Name)) ??
            (type.GetProperties().FirstOrDefault(p => p.Name == prop.Name));

          // exclude the implementing ones that are not overridden yet
          if (toRemove != null && overrides[type, toRemove.Name] == null)
          {
            // An explicit implementation has the name "Namespace.IFoo.Data", which is why it is
            // searched among non-public properties before the plain name "Data".
            overrides.Add(type, toRemove.Name, new XmlAttributes(toRemove)
            {
              XmlIgnore = true
            });
          }
        }
      }

      // recursively act on fields
      foreach (FieldInfo field in type.GetFields())
      {
        // XmlAttributeOverrides.Add throws when the same type and member are added twice, so
        // members already overridden, such as those excluded by the interface pass, are skipped
        // here.
        if (!field.IsDefined(typeof(XmlIgnoreAttribute)) && overrides[type, field.Name] == null)
        {
          if (field.IsDefined(typeof(SensitiveConfigurationDataAttribute)))
          {
            overrides.Add(type, field.Name, new XmlAttributes(field)
            {
              XmlIgnore = true
            });
          }
          else if (!field.FieldType.IsPrimitive && field.FieldType != typeof(string))
          {
            // Only non-primitive, non-string fields reach this point. A field whose type, or whose
            // element type, carries the attribute (including through a base class) is excluded as
            // a whole.
            if (field.FieldType.IsDefined(typeof(SensitiveConfigurationDataAttribute), inherit: true) ||
              EnumeratesTypeWithAttribute(field.FieldType, typeof(SensitiveConfigurationDataAttribute), inherit: true))
            {
              overrides.Add(type, field.Name, new XmlAttributes(field)
              {
                XmlIgnore = true
              });
            }
            else
            {
              // For a collection, the element type is walked instead of the collection type. For
              // example, List<Foo> walks Foo. A type that implements IEnumerable<T> for more than
              // one T makes this lookup throw an ambiguous-match exception.
              Type baseType = field.FieldType.GetInterface("IEnumerable`1");
              if (baseType != null)
              {
                overrides = GetXmlAttributeOverridesForType(baseType.GetGenericArguments()[0], overrides, ref typesChecked);
              }
              else
              {
                overrides = GetXmlAttributeOverridesForType(field.FieldType, overrides, ref typesChecked);
              }
            }
          }
        }
      }

      // recursively act on properties
      foreach (PropertyInfo prop in type.GetProperties())
      {
        if (!prop.IsDefined(typeof(XmlIgnoreAttribute)) && overrides[prop.DeclaringType, prop.Name] == null)
        {
          if (prop.IsDefined(typeof(SensitiveConfigurationDataAttribute)))
          {
            // Properties are keyed by their declaring type, whereas fields and interface
            // implementations above are keyed by the walked type.
            overrides.Add(prop.DeclaringType, prop.Name, new XmlAttributes(prop)
            {
              XmlIgnore = true
            });
          }
          else if (!prop.PropertyType.IsPrimitive && prop.PropertyType != typeof(string))
          {
            if (prop.PropertyType.IsDefined(typeof(SensitiveConfigurationDataAttribute), inherit: true) ||
              EnumeratesTypeWithAttribute(prop.PropertyType, typeof(SensitiveConfigurationDataAttribute), inherit: true))
            {
              overrides.Add(prop.DeclaringType, prop.Name, new XmlAttributes(prop)
              {
                XmlIgnore = true
              });
            }
            else
            {
              Type baseType = prop.PropertyType.GetInterface("IEnumerable`1");
              if (baseType != null)
              {
                overrides = GetXmlAttributeOverridesForType(baseType.GetGenericArguments()[0], overrides, ref typesChecked);
              }
              else
              {
                overrides = GetXmlAttributeOverridesForType(prop.PropertyType, overrides, ref typesChecked);
              }
            }
          }
        }
      }

      return overrides;
    }

    // Given an IEnumerable of T such as List<Foo> or Foo[], check the underlying value of the IEnumerable.  If the underlying value has the attributeType
    // as an inherited attribute return true.
    private static bool EnumeratesTypeWithAttribute(Type enumeratingType, Type attribute, bool inherit)
    {
      // A null type never counts as enumerating a marked type.
      if (enumeratingType == null)
        return false;

      Type enumerable = enumeratingType.GetInterface("IEnumerable`1");
      if (enumerable != null)
      {
        // Only the first generic argument of IEnumerable<T> is checked. For example,
        // Dictionary<K,V> checks KeyValuePair<K,V>, not K or V.
        return (enumerable.GetGenericArguments()[0].IsDefined(attribute, inherit));
      }

      // Reached only by types with no IEnumerable<T>. It is true when the type is generic, has any
      // marked type argument and is non-generic enumerable.
      return enumeratingType.IsGenericType && enumeratingType.GetGenericArguments().FirstOrDefault((t) => t.IsDefined(attribute, inherit)) != null
        && enumeratingType.GetInterface("IEnumerable") != null;
    }
    #endregion

    #region Object Sanitizers
    /// <summary>
    /// Sanitizes the object's sensitive properties if those are sensitively declared.  Sets
    /// the null or marked 'Security.Sanitize("12345");' value, attaching an object with a default value for the variable type.
    /// </summary>
    /// <param name="dirtyObject">The object.</param>
    public static void Sanitize(ref object dirtyObject)
    {
      if (dirtyObject == null)
      {
        return;
      }
      Type type = dirtyObject.GetType();
      if (HasSensitiveAttribute(type) || HasSensitiveInterfaceAttribute(type))
      {
        // A marked object is replaced whole through ref: a non-empty string becomes the
        // placeholder, and anything else becomes its default. Reference types become null.
        dirtyObject = GetCleanValue(dirtyObject, type);
        return;
      }

      Sanitize(dirtyObject);
    }

    /// <summary>
    /// Sanitizes the object's sensitive properties if those are sensitively declared. Sets
    /// the null or marked 'Security.Sanitize("12345");' value
    /// </summary>
    /// <param name="dirtyObject">The object.</param>
    public static void Sanitize(object dirtyObject)
    {
      // dirtyObject must not be null, because GetType on null throws.
      Type type = dirtyObject.GetType();
      if (type != null)
      {
        // Iterate through both properties and fields and "type test" and "act on" all return objects
        foreach (PropertyInfo pInfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
          if (pInfo.PropertyType != null)
          {
            var m = new PropertyInfoWrapper(pInfo);
            Sanitize(dirtyObject, m);
          }
        }

        // Only public instance properties and fields are visited.
        foreach (FieldInfo fInfo in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
          if (fInfo.FieldType != null)
          {
            var m = new FieldInfoWrapper(fInfo);
            Sanitize(dirtyObject, m);
          }
        }
      }
    }
    #endregion

    #region Helper Methods
    private static void Sanitize(object baseObject, MemberInfoWrapper memberInfo)
    {
      // short circuit conditions
      if (baseObject == null)
        return;

      // DateTime is skipped because its Date property is itself a DateTime, so walking it would
      // recurse without end.
      if (memberInfo.MemberType == typeof(DateTime))
        return;

      Type type = baseObject.GetType();

      // a member with a type or property marked sensitive should always be sanitized
      if (HasSensitiveAttribute(memberInfo.Member) || HasSensitiveAttribute(memberInfo.MemberType) || HasSensitiveInterfaceAttribute(type, memberInfo))
      {
        object cleanValue = GetCleanValue(memberInfo.GetValue(baseObject), memberInfo.MemberType);
        // A marked property must have a public setter, or SetValue throws.
        memberInfo.SetValue(baseObject, cleanValue);
        return;
      }

      // If the member wasn't marked sensitive but has the non-serialized attribute set, leave it alone
      if (HasNonSerializedAttribute(memberInfo.Member))
        return;

      // a member that is an array needs to be iterated through
      if (memberInfo.MemberType.IsArray)
      {
        Array coll = (Array)memberInfo.GetValue(baseObject);
        if (coll == null)
          return;

        for (int i = 0; i < coll.Length; i++)
        {
          var underlyingObject = coll.GetValue(i);
          Sanitize(ref underlyingObject);
          // Each element is written back, so a marked element is replaced inside the same array
          // while the array reference stays the same.
          coll.SetValue(underlyingObject, i);
        }
      }
      // A member that is an enumerable is reset to its default if it holds sensitive items,
      // otherwise its items are sanitized one by one.
      else if (IsEnumerable(memberInfo.MemberType) && !(memberInfo.MemberType == typeof(string)))
      {
        SanitizeEnumerable(baseObject, memberInfo);
      }
      // lastly a member that wasn't marked at all should be checked recursively
      else if (memberInfo.MemberType != null && memberInfo.MemberType != typeof(object))
      {
        // Indexers are skipped because reading them without index arguments throws a
        // parameter-count exception.
        if (memberInfo.GetIndexParameters().Length != 0)
          return;
        var value = memberInfo.GetValue(baseObject);
        Sanitize(ref value);
        if (!Equals(value, memberInfo.GetValue(baseObject)) && (memberInfo.Member as PropertyInfo)?.CanWrite != false)
          memberInfo.SetValue(baseObject, value);
      }
    }

    #region Attribute Checkers
    /* checks to see if a Type t has the SensitiveConfigurationData attribute, including
     * down the inheritance chain for t. */
    private static bool HasSensitiveAttribute(Type t)
    {
      return t.GetCustomAttribute(typeof(SensitiveConfigurationDataAttribute), true) != null;
    }

    private static bool HasSensitiveAttribute(MemberInfo member)
    {
      return member.GetCustomAttribute(typeof(SensitiveConfigurationDataAttribute), true) != null;
    }

    /* when an interface specifies a member variable as SensitiveConfigurationData
     * like so:
     * public interface I
     * {
     *   [SensitiveConfigurationData]
     *   string password;
     * }
     *
     * and then an implementation does something like this:
     * public string password;
     *
     * the attribute is lost. This method bridges that gap. Unless you've had to
     * explicity implemented an interface, you shouldn't need to use this. It'll
     * mostly reduce down to whether or not the "sensitve" attribute has been marked
     * in the concrete of an interface property or the general direct case. */
    private static bool HasSensitiveInterfaceAttribute(Type t)
    {
      // True when any implemented interface, including inherited ones, carries the attribute
      // itself. Marks on interface members are checked by the overload below.
      return t.GetInterfaces().Where(
        i => i.GetCustomAttribute(typeof(SensitiveConfigurationDataAttribute)) != null)
        .Select(i => i.GetCustomAttribute(typeof(SensitiveConfigurationDataAttribute))).Count() > 0;
    }

    private static bool HasSensitiveInterfaceAttribute(Type containerType, MemberInfoWrapper memberInfo)
    {
      // Members are matched by name only, against properties for a property and public instance
      // fields for a field. Interfaces declare no instance fields, so only properties can match
      // here.
      return containerType.GetInterfaces().SelectMany(i => memberInfo.GetMemberInfos(i), (i,m) => new { Type = i, Member = m })
        .Where(a => a.Member.Name == memberInfo.Member.Name).SelectMany(a => a.Member.GetCustomAttributes(inherit: true).Cast<Attribute>(), (b, a) => new { b.Type, b.Member, Attribute = a })
        .Where(a => typeof(SensitiveConfigurationDataAttribute).IsAssignableFrom(a.Attribute.GetType()))
        .Select(a => a.Attribute).Count() > 0;
    }

    private static bool HasNonSerializedAttribute(MemberInfo member)
    {
      return member.GetCustomAttribute(typeof(NonSerializedAttribute), true) != null;
    }

    #endregion

    #region Collections

    /* checks to see if a Type t is an iterable type */
    private static bool IsEnumerable(Type type)
    {
      return (type.GetInterface("IEnumerable") != null);
    }

    /* start with an IEnumerable IEnumerable of IEnumerables of foos
     * iterate though all of the IEnumerables until it finds a foo
     * if that foo has an indirect attribute (interface) or a direct
     * attribute the first time, delete the whole collection */
    private static void SanitizeEnumerable(object baseObject, MemberInfoWrapper memberInfo)
    {
      // Null items are skipped; every other item is dereferenced to get its type.
      IEnumerable enumerable = (IEnumerable)memberInfo.GetValue(baseObject);
      if (enumerable == null)
        return;

      Type type = null;
      foreach (var i in enumerable)
      {
        if (i == null)
          continue;
        type = i.GetType();
        if (HasSensitiveAttribute(type) || HasSensitiveInterfaceAttribute(type) ||
          (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>) && type.GetGenericArguments().Any(t => HasSensitiveAttribute(t))))
        {
          // The collection member is set to default of its runtime type, which is null for class
          // collections such as List<Foo>. Items visited before the marked one have already been
          // sanitized in place.
          object cleanValue = GetDefault(enumerable.GetType());
          memberInfo.SetValue(baseObject, cleanValue);
          return;
        }
        Sanitize(i);
      }
    }
    #endregion

    #region General Value Sanitizer

    /* given a type, returns a representation of the type (like a sterilized version)
     * for use with serialization/deserialization. */
    private static object GetCleanValue(object oldValue, Type type)
    {
      if (type == typeof(string))
      {
        // Null and empty strings become null, and any other string becomes the same fixed
        // placeholder, so the original length is not kept.
        if (string.IsNullOrEmpty((string)oldValue))
        {
          return null;
        }
        return "12345";
      }
      // Value types come back as their zero value, boxed, and reference types as null.
      return GetDefault(type);
    }

    /* Gets the GetGenericDefault method for any type and calls it
     * to set default(type), even though in the scropted we don't know
     * type at compile time */
    private static object GetDefault(Type type)
    {
      // default(T) needs T at compile time, so the generic helper is found by name. Renaming it or
      // changing it from private static makes mi null and the next line throw.
      MethodInfo mi = typeof(SensitiveConfigurationDataAttribute).GetMethod("GetGenericDefault", BindingFlags.Static | BindingFlags.NonPublic);
      MethodInfo gmi = mi.MakeGenericMethod(type);
      return gmi.Invoke(null, null);
    }

    /* does the actual typed setting of default(Type) */
    private static object GetGenericDefault<T>()
    {
      return default(T);
    }

    #endregion
    #endregion

    #region Privatly defined classes
    //allows us to treat fields and properties generically

    private abstract class MemberInfoWrapper
    {
      #region Abstract members
      public abstract MemberInfo Member { get; }
      public abstract System.Type MemberType { get; }
      public abstract MemberInfo[] GetMemberInfos(Type type);
      public abstract object GetValue(object baseObject);
      public abstract void SetValue(object baseObject, object value);
      public abstract System.Reflection.ParameterInfo[] GetIndexParameters();
      #endregion
    }

    // wrapper for PropertyInfo
    private class PropertyInfoWrapper : MemberInfoWrapper
    {
      private PropertyInfo _propertyInfo;

      public PropertyInfoWrapper(PropertyInfo propertyInfo)
      {
        _propertyInfo = propertyInfo;
      }

      #region Abstract Value overrides
      public override MemberInfo Member
      {
        get { return _propertyInfo; }
      }

      public override Type MemberType
      {
        get { return _propertyInfo.PropertyType; }
      }

      public override MemberInfo[] GetMemberInfos(Type type)
      {
        var members = type.GetProperties();

        return members;
      }

      public override object GetValue(object baseObject)
      {
        return _propertyInfo.GetValue(baseObject);
      }

      public override void SetValue(object baseObject, object value)
      {
        _propertyInfo.SetValue(baseObject, value);
      }

      public override System.Reflection.ParameterInfo[] GetIndexParameters()
      {
        return _propertyInfo.GetIndexParameters();
      }

      #endregion
    }

    //wrapper around FieldInfo
    private class FieldInfoWrapper : MemberInfoWrapper
    {
      private FieldInfo _fieldInfo;

      public FieldInfoWrapper(FieldInfo fieldInfo)
      {
        _fieldInfo = fieldInfo;
      }

      #region Abstract Value overrides

      public override MemberInfo Member
      {
        get { return _fieldInfo; }
      }

      public override Type MemberType
      {
        get { return _fieldInfo.FieldType; }
      }

      public override MemberInfo[] GetMemberInfos(Type type)
      {
        var members = type.GetFields(BindingFlags.Public | BindingFlags.Instance);

        return members;
      }

      public override object GetValue(object baseObject)
      {
        return _fieldInfo.GetValue(baseObject);
      }

      public override void SetValue(object baseObject, object value)
      {
        _fieldInfo.SetValue(baseObject, value);
      }

      public override System.Reflection.ParameterInfo[] GetIndexParameters()
      {
        // Fields never take index arguments, so an empty array keeps the indexer check satisfied.
        return new ParameterInfo[] { };
     }
      #endregion
    }
    #endregion
  }
}
