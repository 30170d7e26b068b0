using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using DorroRio.Diagnostics;
using DorroRio.Diagnostics.Internal;

namespace DorroRio.Serialization {
  internal class DelegateSerializer {
    /// <summary>
    /// The same flags are used to count overloads, so the count matches what the lookup sees.
    /// </summary>
    private static readonly BindingFlags MethodFlags = BindingFlags.DeclaredOnly |
                                                       BindingFlags.Instance |
                                                       BindingFlags.Static |
                                                       BindingFlags.Public |
                                                       BindingFlags.NonPublic;

    [Serializable]
    internal struct DelegateSerializationInfo {
      public DelegateSerializationInfo(Type declaringType,
                                       string methodName,
                                       object target,
                                       Type[] genericArguments,
                                       Type[] parameterTypes) {
        this.DeclaringType = declaringType;
        this.MethodName = methodName;
        this.Target = target;
        this.GenericArguments = genericArguments;
        this.ParameterTypes = parameterTypes;
      }

      public Type DeclaringType { get; private set; }
      public string MethodName { get; private set; }
      public object Target { get; private set; }
      public Type[] GenericArguments { get; private set; }
      public Type[] ParameterTypes { get; private set; } // Used to resolve methods that are overloaded. DO NOT USE this in lookup if GenericArguments is non empty.

      public Delegate CreateDelegate(Type delegateType) {
        try {
          MethodInfo method;
          // ParameterTypes is set only for overloaded non-generic methods; otherwise the name
          // alone must identify the method.
          if (ParameterTypes != null) {
            method = DeclaringType.GetMethod(MethodName, MethodFlags, null,
                                             ParameterTypes, null);
          } else {
            method = DeclaringType.GetMethod(MethodName, MethodFlags);
            // GenericArguments holds the closed arguments captured from the method, so the
            // definition is closed again with them.
            if (method.ContainsGenericParameters) {
              method = method.MakeGenericMethod(GenericArguments);
            }
          }
          // Target is null for static methods.
          return Delegate.CreateDelegate(delegateType, Target, method);
        } catch (Exception e) {
          // Any lookup or binding failure, including a missing or ambiguous method, is rethrown as
          // SerializationException with the cause attached.
          throw new SerializationException(String.Format("Failed to create a {0} delegate out of method '{1}' on type '{2}' with target type {3}.", delegateType, MethodName, DeclaringType, Target?.GetType()), e);
        }
      }
    }

    /// <summary>
    /// This only checks and logs. Serialization always proceeds through the framework serializer,
    /// and deserialization is passed through unchanged.
    /// </summary>
    internal static BinaryObjectSerializer GetDelegateSerializer(BinaryObjectSerializer frameworkDelegateSerializer) {
      return new BinaryObjectSerializer {
        Serialize = (obj, context, provider) => {
                      if (InternalTraceWriter.IsInternalEnvironment()) {
                        DelegateSerializationInfo[] delegateInfos;
                        if (!TryGetDelegateSerializationInfos(obj, out delegateInfos)) {
                          string delegates = GetDelegatesString(delegateInfos);
                          if (!delegates.Contains("BarcodeDataService") && !delegates.Contains("FolderList") && !delegates.Contains("RequestSortingCriteria")) { // Filter out old known internal bugs.
                            Exception e = new SerializationException("Attempting to serialize delegate with methods " + delegates + " will fail in .NET Core. All methods must be declared members, non-dynamic, and non-lambda.");
                            // Logged at most once per day per key; the key includes the first
                            // declaring type, so different types log separately.
                            TraceWriter.LogSilentTraceX(null, false, NotificationLevel.SilentInternalSilentExternal, "2028075", new LogSilentTraceXOptions { Error = e, IsOncePerDay = true, ErrorCodeUniqueifierData = "delegate serialization" +
                              (delegateInfos.Length > 0 ? delegateInfos[0].DeclaringType?.FullName : "")});
                          }
                        }
                      }
                      frameworkDelegateSerializer.Serialize(obj, context, provider);
                    },
        Deserialize = frameworkDelegateSerializer.Deserialize
      };
    }

    private static string GetDelegatesString(DelegateSerializationInfo[] infos) {
      return "[" + String.Join(",", infos.Select(info => String.Format("{{'Type':'{0}','Method':'{1}'}}", info.DeclaringType, info.MethodName))) + "]";
    }

    /// <summary>
    /// Returns false with an empty array for a non-delegate. For a delegate, the array holds one
    /// entry per invocation list member even when some cannot be resolved, and the result is false
    /// if any one cannot.
    /// </summary>
    internal static bool TryGetDelegateSerializationInfos(object delegateObj, out DelegateSerializationInfo[] methods) {
      Delegate delegateObject = delegateObj as Delegate;
      if (delegateObject == null) {
        methods = new DelegateSerializationInfo[0];
        return false;
      }
      bool methodCanBeResolved = true;

      Delegate[] invocationList = delegateObject.GetInvocationList();
      methods = new DelegateSerializationInfo[invocationList.Length];
      for (int i = 0; i < invocationList.Length; i++) {
        Delegate del = invocationList[i];
        MethodInfo method = del.Method;
        string methodName = method.Name;
        Type declaringType = method.DeclaringType;

        Type[] genericArgs;
        Type[] parameters = null;
        if (declaringType == null || method is System.Reflection.Emit.DynamicMethod || methodName.Contains("<")) { // CreateContainerAsync is passed to ObjectHubClient via roslyn injection. It was failing to serialize. Could not retrieve the declaring type or method name. The '<' check is a general list of other special method names used by the compiler, such as '<ExecuteHelperDialog>b__0'.
          methodCanBeResolved = false;
          genericArgs = new Type[0];
        } else {
          genericArgs = method.GetGenericArguments();
          // parameters stays null for methods that are not overloaded, so CreateDelegate looks
          // them up by name alone.
          if (IsOverloadedMethod(declaringType, methodName)) {
            if (genericArgs.Length != 0) {
              // It sucks that we throw up our hands here. However, I have a feeling this is an edge case which will rarely occur in practice, and also as a second dimension this would not
              // allow us to quickly find a single method. I think we would also at runtime need to specify which overload was involved since it is not overriding.
              methodCanBeResolved = false;
            } else {
              parameters = method.GetParameters().Select(p => p.ParameterType).ToArray();
            }
          }
        }

        methods[i] = new DelegateSerializationInfo(declaringType, methodName, del.Target, genericArgs, parameters);
      }

      return methodCanBeResolved;
    }

    private static bool IsOverloadedMethod(Type declaringType, string methodName) {
      // Counts static and instance, public and non-public methods declared on the type itself.
      int count = declaringType.GetMethods(MethodFlags).Count(m => m.Name == methodName);
      return count > 1;
    }
  }
}
