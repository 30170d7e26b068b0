using System;
using System.ComponentModel;
using System.Reflection;
namespace DorroRio.Attributes
{
    /// <summary>
    /// The base Attribute for ModuleObjectBindingAttribute and ChildObjectAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public abstract class BindableAttributeBase : Attribute
    {
        /// <summary>
        /// These are the raw flags. The public getters for Required, OnlyAcquireFromParent and
        /// AcquiredDynamically report the resolved request type instead.
        /// </summary>
        bool _acquiredDynamically;
        bool _skipUserInfoProvider;
        bool _onlyAcquireFromParent;
        bool _required;
        bool _allowRemoval;
        bool _allowReplacement;
        bool _isPrimaryKeyPart;


        /// <summary>
        /// Constructor
        /// </summary>
        protected BindableAttributeBase()
        {
            // Every binding is Required unless Required is turned off or a higher-precedence flag
            // is set. Order -1 is the value for properties given no explicit Order.
            Required = true;
            Order = -1;
            IsPrimaryKeyPart = false;
            ResolveChildMismatch = false;
        }

        /// <summary>
        /// User-settable property that determines the order that the properties are bound. Optional. Ordered properties are resolved first.
        /// </summary>
        public int Order { get; set; }


        /// <summary>
        /// User-settable property that determines if an object resolution is required. Default is true. The base requirement type.
        /// </summary>
        public bool Required
        {
            // This reads the resolved type, not the stored flag. With Required=true and
            // OnlyAcquireFromParent=true, Required reads false.
            get { return GetRequestType() == RequestTypes.Required; }
            set { _required = value; }
        }

        /// <summary>
        /// User settable property to indicate that the module should only query the parent to acquire this object.
        /// Takes precedence over <see cref="Required"/>.
        /// </summary>
        public bool OnlyAcquireFromParent
        {
            // This is true only when AcquiredDynamically is not also set, because Dynamic takes
            // precedence.
            get { return GetRequestType() == RequestTypes.OnlyAcquireFromParent; }
            set { _onlyAcquireFromParent = value; }
        }

        /// <summary>
        /// User-settable property that determines if an object's main constructor should use an info provider or else use ObjectInfoType constructors. Default false.
        /// </summary>
        public bool ForceInfoProvider { get; set; }

        /// <summary>
        /// User-settable property that determines if a child mismatch should be resolved. Default false.
        /// </summary>
        public bool ResolveChildMismatch { get; set; }

        /// <summary>
        /// User-settable property that determines if acquired dynamically. Default false. NOTE type is set by behavior to Dynamic.
        /// </summary>
        public bool AcquiredDynamically
        {
            // AcquiredDynamically has the highest precedence, so reading it returns the stored
            // flag.
            get { return GetRequestType() == RequestTypes.Dynamic; }
            set { _acquiredDynamically = value; }
        }

        /// <summary>
        /// User-settable property that determines if the client should skip the user information provider. Default false.
        /// </summary>
        public bool SkipUserInfoProvider
        {
            // This is honoured only when the request type is not Required. With the default
            // Required=true it reads false until Required is set to false or a higher-precedence
            // flag is set.
            get { return _skipUserInfoProvider && GetRequestType() != RequestTypes.Required; }
            set { _skipUserInfoProvider = value; }
        }

        /// <summary>
        /// GetRequestType resolves each attribute to exactly one of these values.
        /// </summary>
        public enum RequestTypes
        {
            Required,
            Recommended,
            OnlyAcquireFromParent,
            Dynamic
        };

        /// <summary>
        /// Gets the request type.
        /// </summary>
        public RequestTypes GetRequestType()
        {
            // Precedence is Dynamic, then OnlyAcquireFromParent, then Required. When none is set,
            // the type is Recommended.
            if (_acquiredDynamically)
            {
                return RequestTypes.Dynamic;
            }

            if (_onlyAcquireFromParent )
            {
                return RequestTypes.OnlyAcquireFromParent;
            }

            if (_required)
            {
                return RequestTypes.Required;
            }

            return RequestTypes.Recommended;
        }

        /// <summary>
        /// Key used in the LBinding file [ModuleBindings] and [ChildBindings] that binds this property with the LChildIOInfo in LBindings.adf
        /// </summary>
        public string ObjectInfoKey { get; set; }

        /// <summary>
        /// Key used in the LBinding file [ModuleBindings] and [ChildBindings] that binds this property with the VbItemInfo and VbItemValueChangedInfo in LBindings.adf
        /// </summary>
        public string VBItemInfoKey { get; set; }

        /// <summary>
        /// Determines if this bound item is allowed to be removed.
        /// If the value of a ModuleObjectBindingAttribute is null after the module executes, then the module object is removed.
        /// </summary>
        /// <example>
        /// <code>
        /// [ModuleObjectBinding(Required=true, AllowRemoval=true)]
        /// ExampleClass Example {get; set;}
        /// </code>
        /// Based on the above code, if <c>Example</c> is <c>null</c> after executing, then it is removed entirely.
        ///
        /// --- OR ---
        ///
        /// <code>
        /// [ModuleObjectBinding(Required=true, AllowRemoval=false)]
        /// ExampleClass Example {get; set;}
        /// </code>
        /// Changing the above code to have AllowRemoval=false, an exception would be thrown after executing.
        /// </example>
        public bool AllowRemoval
        {
            get { return _allowRemoval; }
            set { _allowRemoval = value; }
        }

        /// <summary>
        /// Determines if a new object can be returned from a module in place of this one.
        /// By default, only a child can replace an existing child and only a module can replace an existing module.
        /// </summary>
        /// <example>
        /// <code>
        /// [ModuleObjectBinding(Required=true, AllowReplacement=false)]
        /// ExampleClass Example {get; set;}
        /// </code>
        /// Based on the above code, if <c>Example</c> changes from its input value after execution, an exception is thrown when sending to the client.
        ///
        /// --- OR ---
        ///
        /// <code>
        /// [ModuleObjectBinding(Required=true, AllowReplacement=true)]
        /// ExampleClass Example {get; set;}
        /// </code>
        /// Changing the above code to have AllowReplacement=true, an new instance of <c>Example</c> can be set during execution and the new
        /// object is serialized and returned to the client.
        /// </example>
        public bool AllowReplacement
        {
            get { return _allowReplacement; }
            set { _allowReplacement = value; }
        }

        /// <summary>
        /// Used to specify the name given to the child in LBindings and .Net SharedInfo collections.
        /// By default the name is the .NET property name but this can be set to be different using this setter.
        /// </summary>
        /// <example>
        /// <code>
        /// [ModuleObjectBinding(Required=true, InfoName="PharmacyRouteDetail")]
        /// ExampleClass Example {get; set;}
        /// </code>
        /// Based on the above code, the info sent to the server will be "PharmacyRouteDetail" opposed to "Example"
        /// </example>
        public string InfoName { get; set; }


        /// <summary>
        /// Indicates if this object should be part of a generic primary key provided by the server infra. The server and the client are expected to agree on a primary key to
        /// identify a child module object.
        /// </summary>
        public bool IsPrimaryKeyPart
        {
            get { return _isPrimaryKeyPart; }
            set { _isPrimaryKeyPart = value; }
        }

        /// <summary>
        /// <para>
        /// Retrieve the <see cref="PropertyInfo"/> objects associated with this object.
        /// </para>
        /// <para>
        /// Typically this is simply reflecting itself. However the optimization here
        /// is used for "mapping" of types where the attributes can be gotten off any number of entirely different types. Because of this
        /// potential the GetProperties() method was made a virtual method.
        /// </para>
        /// </summary>
        /// <returns>The <see cref="PropertyInfo"/> objects associated with this object.</returns>
        public virtual PropertyInfo[] GetProperties()
        {
            // GetType() returns the runtime attribute type, so the public properties of derived
            // attributes are included.
            return GetType().GetProperties();
        }
    }
}
