using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace DorroRio.Attributes
{
    /// <summary>
    /// Specifies the base attribute used for Epic binding and auto-retrieval functionality.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public abstract class BindableAttributeBase : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindableAttributeBase"/> class.
        /// </summary>
        protected BindableAttributeBase()
        {
            // This sets the backing field to true, so an attribute without explicit settings is of
            // type Required.
            this.Required = true;
            // -1 means no particular order; the doc comment on Order says lower numbers are
            // evaluated first.
            this.Order = -1;
            this.IsPrimaryKeyPart = false;
            this.ResolveChildMismatch = false;
        }

        /// <summary>
        /// Gets/sets order in which to evaluate the parameters set values. Lower number first. Default value is -1 which indicates no particular order.
        /// </summary>
        public Int32 Order { get; set; }

        /// <summary>
        /// Gets or sets whether property should be bound/automatically retrieved. Each <see cref="InfoRequestItem"/> will be required.
        /// If this value is not specified, it defaults to TRUE.
        /// </summary>
        public Boolean Required
        {
            get
            {
                // The getter reports the resolved request type, not the stored flag. Required =
                // true together with OnlyAcquireFromParent = true reads back as false.
                return this.GetRequestType() == RequestTypes.Required;
            }
            set
            {
                this._required = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the function should only collect the object from it's parent. Each <see cref="InfoRequestItem"/> will only acquire from parent.
        /// </summary>
        public Boolean OnlyAcquireFromParent
        {
            get
            {
                // When AcquiredDynamically is also set, Dynamic wins and this getter returns
                // false.
                return this.GetRequestType() == RequestTypes.OnlyAcquireFromParent;
            }
            set
            {
                this._onlyAcquireFromParent = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the <see cref="InfoRequestItem"/> should ignore DataPoint subscriptions for the ObjectInfoKey and VBItemInfoKey created
        /// as part of querying for the object and should only return things queried from the data source.
        /// </summary>
        public Boolean ForceInfoProvider { get; set; }

        /// <summary>
        /// Gets or sets whether the ObjectInfo should be (re)provided to child ObjectInfos when there is a differentiation 
        /// betweeen the ObjectInfo and the child's expectations.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Boolean ResolveChildMismatch { get; set; }

        /// <summary>
        /// Obsolete, use <see cref="DorroRio.Utilities.DataRetriever"/> instead.
        /// Gets or sets whether the <see cref="InfoRequestItem"/> should be competed by the DataRetriever object.
        /// Each <see cref="InfoRequestItem"/> will be acquired by the DataRetriever.
        /// </summary>
        public Boolean AcquiredDynamically
        {
            get
            {
                // This flag has the highest precedence in GetRequestType.
                return this.GetRequestType() == RequestTypes.Dynamic;
            }
            set
            {
                this._acquiredDynamically = value;
            }
        }

        /// <summary>
        /// Gets/sets whether the UserInfoProvider should be skipped. Never skipped for required properties.
        /// </summary>
        /// <remarks>Serves the same purpose as <see cref="InfoRequestItem.FailRequestIfValueMissing"/></remarks>
        public Boolean SkipUserInfoProvider
        {
            get
            {
                // A stored true is ignored while the request type resolves to Required. Only
                // setting Required = false (or a higher-priority flag) lets it take effect.
                return this._skipUserInfoProvider && this.GetRequestType() != RequestTypes.Required;
            }
            set
            {
                this._skipUserInfoProvider = value;
            }
        }

        /// <summary>
        /// Gets the <see cref="RequestTypes"/> for the bindable attribute.
        /// </summary>
        /// <returns>Returns the <see cref="RequestTypes"/> for the bindable attribute.</returns>
        public RequestTypes GetRequestType()
        {
            // Precedence is fixed: Dynamic, then OnlyAcquireFromParent, then Required, then
            // Recommended. Recommended is reached only when all three flags are false.
            if (this._acquiredDynamically) { return RequestTypes.Dynamic; }
            if (this._onlyAcquireFromParent) { return RequestTypes.OnlyAcquireFromParent; }
            if (this._required) { return RequestTypes.Required; }
            return RequestTypes.Recommended;
        }

        /// <summary>
        /// The types that can be used to request a property with an attribute derived from the BindableAttribute.
        /// </summary>
        public enum RequestTypes
        {
            /// <summary>
            /// The property is required for the application to function. If during
            /// the Establish process the property is not collected, then the function
            /// will fail.
            /// </summary>
            Required = 0,

            /// <summary>
            /// The property is requested as part of the Establish process but the
            /// application can still function without it. <i>Default behavior</i>.
            /// </summary>
            Recommended = 1,

            /// <summary>
            /// The property must be supplied from another parent object in exchange function or plugged into the appropriate <see cref="InfoRequestItem">InfoRequestItems</see>.
            /// </summary>
            OnlyAcquireFromParent = 2,

            /// <summary>
            /// DEPRECATED - The Exchange function should expect a request for this property at a later time. Known as Provided dynamically.
            /// Use <see cref="DorroRio.Bindable.DataRetriever">DataRetriever</see> instead.
            /// The property will be collected at a later time with the <see cref="DorroRio.Bindable.DataRetriever">DataRetriever</see>.
            /// If not collected, an ObjectInfoErrorItem will be thrown at the time of collection.
            /// </summary>
            Dynamic = 3
        }

        /// <summary>
        /// Gets or sets a key that will correspond to the InfoName of the ObjectInfo instance containing
        /// the value to be used when auto-retrieving this property.
        /// 
        /// If not specified the property will be used to determine the object requested, but it
        /// still remains a completely separate object to Epic.  Specifying this name will cache
        /// the created or supplied base info object using the specified InfoName.  This information
        /// must be used to retrieve a given property provided it is supplied.  It will also be
        /// automatically cached into the UserInfo to assist with auto-retrieval of objects nested
        /// under it, even if they don't specify this Key.  This is useful in cases where an
        /// object is supplied to an application such as an EventRecord that contains several
        /// different base objects such as an across, phase, and sub phase, all fairly associated
        /// and any of them could be used as the base for retrieval, but failure to supply
        /// a specified InfoKey could create at minimum three versions of the base object - \
        /// again all fairly related, differing only in level, but they are still seen as different objects.
        /// </summary>
        public String ObjectInfoKey { get; set; }

        /// <summary>
        /// Gets or sets a key that will correspond to the ItemInfoName of the ObjectInfo instance containing
        /// the value to be used when auto-retrieving this property.
        /// 
        /// If not specified the property will be used to determine the item requested, but it
        /// still remains a completely separate item to Epic.  Specifying this name will cache
        /// the created or supplied base item using the specified ItemInfoName.  This information
        /// must be used to retrieve a given property provided it is supplied.  It will also be
        /// automatically cached into the UserInfo to assist with auto-retrieval of items nested
        /// under it, even if they don't specify this Key.  This is useful in cases where an
        /// object is supplied to an application such as an EventRecord that contains several
        /// different base items such as a part and lot number, all fairly associated
        /// and any of them could be used as the base for retrieval, but failure to supply
        /// a specified InfoKey could create more than one version of the base item -
        /// again all fairly related, differing only in part/lot, but they are still seen as different items.
        /// </summary>
        public String VBItemInfoKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this attribute permits an ObjectInfo with a differing <see cref="ObjectInfo.ExternalObjectType"/>.
        /// </summary>
        /// <value>
        /// <c>true</c> if this attribute should retrieve the <see cref="UserObjectInfo"/> when the mismatched type exists; otherwise, <c>false</c>.
        /// </value>
        public Boolean AllowRemoval
        {
            get
            {
                return this._allowRemoval;
            }
            set
            {
                this._allowRemoval = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this attribute permits an ObjectInfo with a differing <see cref="ObjectInfo.InfoContext"/>.
        /// </summary>
        public Boolean AllowReplacement
        {
            get
            {
                return this._allowReplacement;
            }
            set
            {
                this._allowReplacement = value;
            }
        }

        /// <summary>
        /// Gets or sets key of the <see cref="ObjectInfo"/> supplied to the bindable object.
        /// 
        /// This is useful in conjuction with the data provider when the bindable object is requesting nested objects and you want to
        /// disasociate the nested objects from other nested objects.<br />
        /// Example: You wish to nest a child object a certain property path.  All parameters should be nested at that path, but
        /// you do not want them related to other objects except the bindable object, in which case you would specify a unique key here.
        /// </summary>
        /// <value>The name of the <see cref="ObjectInfo"/>.</value>
        public String InfoName { get; set; }

        /// <summary>
        /// Gets or sets if this property is considered part of the primary key. This will only apply if the bindable object implements <see cref="ITrackableObject"/>.
        /// </summary>
        public Boolean IsPrimaryKeyPart
        {
            get
            {
                return this._isPrimaryKeyPart;
            }
            set
            {
                this._isPrimaryKeyPart = value;
            }
        }

        private Boolean _acquiredDynamically;
        private Boolean _skipUserInfoProvider;
        private Boolean _onlyAcquireFromParent;
        private Boolean _required;
        private Boolean _allowRemoval;
        private Boolean _allowReplacement;
        private Boolean _isPrimaryKeyPart;


        /// <summary>
        /// Gets the properties that should be scoured in a particular object for BindableAttributes.
        /// </summary>
        /// <returns>The properties from a particular object that have one or more of the BindableAttributes.</returns>
        public virtual PropertyInfo[] GetProperties()
        {
            // This reflects on the attribute's own runtime type, not on the class the attribute
            // decorates.
            return this.GetType().GetProperties();
        }
    }
}
