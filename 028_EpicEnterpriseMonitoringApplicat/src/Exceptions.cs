using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Epic.EnterpriseMonitoring.ApplicationData;

namespace Epic.EnterpriseMonitoring.ApplicationLogic
{
    /// <summary>
    /// Exception for an undefined time slot
    /// </summary>
    public class UndefinedTimeSlotException : ApplicationException
    {
        private const string ExceptionMessage = "Undefined time slot";

        /// <summary>
        /// Default constructor
        /// </summary>
        public UndefinedTimeSlotException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with time slot
        /// </summary>
        public UndefinedTimeSlotException(string timeslot)
            : this(timeslot, null)
        {
        }

        /// <summary>
        /// Constructor with time slot and inner exception
        /// </summary>
        public UndefinedTimeSlotException(string timeslot, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // The time slot is recorded only as key data, and Message stays the fixed text
            // whatever is passed. A null time slot is stored as a null value.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["Time slot"] = timeslot;
            this.SetKeyData(data);
        }
    }

    /// <summary>
    /// Exception for an undefined alert recipient group
    /// </summary>
    public class UndefinedAlertRecipientGroupException : ApplicationException
    {
        private const string ExceptionMessage = "Undefined alert recipient group";

        /// <summary>
        /// Default constructor
        /// </summary>
        public UndefinedAlertRecipientGroupException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with recipient group
        /// </summary>
        public UndefinedAlertRecipientGroupException(string recipientGroup)
            : this(recipientGroup, null)
        {
        }

        /// <summary>
        /// Constructor with recipient group and inner exception
        /// </summary>
        public UndefinedAlertRecipientGroupException(string recipientGroup, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // The recipient group goes only into key data, and Message keeps the fixed text. Null
            // is stored as a null value.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["Recipient group"] = recipientGroup;
            this.SetKeyData(data);
        }
    }

    /// <summary>
    /// Exception for missing user membership info
    /// </summary>
    public class MissingUserMembershipInfoException : ApplicationException
    {
        /// <summary>
        /// A bare null argument matches both the string and the Exception one-argument constructors
        /// and does not compile, so cast it to choose one. The same applies to every type here with
        /// both overloads.
        /// </summary>
        private const string ExceptionMessage = "User membership information unavailable";

        /// <summary>
        /// Default constructor
        /// </summary>
        public MissingUserMembershipInfoException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with inner exception
        /// </summary>
        public MissingUserMembershipInfoException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with user
        /// </summary>
        public MissingUserMembershipInfoException(string user)
            : this(user, null)
        {

        }

        /// <summary>
        /// Constructor with user and inner exception
        /// </summary>
        public MissingUserMembershipInfoException(string user, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // The user is recorded only as key data, and Message stays the fixed text. A null user
            // is stored as a null value rather than rejected.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["User"] = user;
            this.SetKeyData(data);
        }
    }

    /// <summary>
    /// Exception for missing user profile
    /// </summary>
    public class MissingUserProfileException : ApplicationException
    {
        private const string ExceptionMessage = "User profile unavailable";

        /// <summary>
        /// Default constructor
        /// </summary>
        public MissingUserProfileException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with inner exception
        /// </summary>
        public MissingUserProfileException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with user
        /// </summary>
        public MissingUserProfileException(string user)
            : this(user, null)
        {

        }

        /// <summary>
        /// Constructor with user and inner exception
        /// </summary>
        public MissingUserProfileException(string user, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // The user goes only into key data, and Message keeps the fixed text. Null is stored
            // as a null value.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["User"] = user;
            this.SetKeyData(data);
        }
    }

    /// <summary>
    /// Exception for web server not accessible
    /// </summary>
    public class WebServerAccessException : WebException
    {
        /// <summary>
        /// Deriving from WebException means handlers that catch WebException also catch this type.
        /// Every constructor keeps this text as Message, so the URL appears only in Data.
        /// </summary>
        private const string ExceptionMessage = "Unable to connect to the web server";

        /// <summary>
        /// Default constructor
        /// </summary>
        public WebServerAccessException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with inner exception
        /// </summary>
        public WebServerAccessException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with URL
        /// </summary>
        public WebServerAccessException(string Url)
            : this(Url, null)
        {

        }

        /// <summary>
        /// Constructor with URL and inner exception
        /// </summary>
        public WebServerAccessException(string Url, Exception innerException)
            : base(ExceptionMessage, innerException)
        {
            // Unlike the other types, which hand a dictionary to SetKeyData, this writes straight
            // into the inherited Exception.Data. A second write to the same key replaces the
            // value.
            Data["URL"] = Url;
        }
    }

    /// <summary>
    /// Exception for unsupported HICheck types
    /// </summary>
    public class InvalidHICheckException : ApplicationException
    {
        /// <summary>
        /// Here a lone string replaces this text entirely instead of being recorded as data. The
        /// same holds for the vSphere, service health, DB server and schema mismatch types.
        /// </summary>
        private const string ExceptionMessage = "HICheck is not supported";

        /// <summary>
        /// Default constructor
        /// </summary>
        public InvalidHICheckException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with a custom message
        /// </summary>
        public InvalidHICheckException(string customMessage)
            : base(customMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public InvalidHICheckException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public InvalidHICheckException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for general vSphere exceptions
    /// </summary>
    public class VSphereException : ApplicationException
    {
        private const string ExceptionMessage = "Error in vSphere data collection";

        /// <summary>
        /// Default constructor
        /// </summary>
        public VSphereException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with a custom message
        /// </summary>
        public VSphereException(string customMessage)
            : base(customMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public VSphereException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public VSphereException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for general Service Health exceptions
    /// </summary>
    public class ServiceHealthException : ApplicationException
    {
        private const string ExceptionMessage = "Error in service health determination";

        /// <summary>
        /// Default constructor
        /// </summary>
        public ServiceHealthException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with a custom message
        /// </summary>
        public ServiceHealthException(string customMessage)
            : base(customMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public ServiceHealthException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public ServiceHealthException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for general DB server exceptions
    /// </summary>
    public class DBServerException : ApplicationException
    {
        private const string ExceptionMessage = "Error in SQL Database data collection";

        /// <summary>
        /// Default constructor
        /// </summary>
        public DBServerException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with a custom message
        /// </summary>
        public DBServerException(string customMessage)
            : base(customMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public DBServerException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public DBServerException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for database schema mismatch exceptions
    /// </summary>
    public class SchemaMismatchException : ApplicationException
    {
        /// <summary>
        /// Used by the default and inner-exception constructors. The string constructors replace it
        /// with the caller's text.
        /// </summary>
        private const string ExceptionMessage = "SQL schema upgrade needed";

        /// <summary>
        /// Default constructor
        /// </summary>
        public SchemaMismatchException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with a custom message
        /// </summary>
        public SchemaMismatchException(string customMessage)
            : base(customMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public SchemaMismatchException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public SchemaMismatchException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for unmonitored local resources that monitor SP web
    /// </summary>
    public class UnmonitoredLocalResourceException : ApplicationException
    {
        private const string ExceptionMessage = "Unmonitored System Pulse web server resource";
        /// <summary>
        /// The host name goes only into the inner exception's message. Message stays the fixed
        /// text, and this type records no key data. A null host name formats as an empty string.
        /// </summary>
        private const string InnerMessage = "The Windows host resource for {0} is not monitored. Always enable monitoring on resources that are System Pulse web servers.";

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnmonitoredLocalResourceException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with host name
        /// </summary>
        public UnmonitoredLocalResourceException(string hostName)
            : this(new ApplicationException(string.Format(InnerMessage, hostName)))
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public UnmonitoredLocalResourceException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public UnmonitoredLocalResourceException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for duplicate data from hosts
    /// </summary>
    public class DuplicateDataException : ApplicationException
    {
        private const string ExceptionMessage = "Duplicate data from hosts";
        /// <summary>
        /// Only this text is a format string, and {0} receives the hosts text as passed. A literal
        /// brace added here must be doubled, or string.Format throws a FormatException when the
        /// hosts constructor runs.
        /// </summary>
        private const string InnerMessage = "Duplicate data has been received from hosts: {0}. Check for duplicate destinations in the data provider (RedAlert).";

        /// <summary>
        /// Default constructor
        /// </summary>
        public DuplicateDataException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with hosts
        /// </summary>
        public DuplicateDataException(string hosts)
            : this(new ApplicationException(string.Format(InnerMessage, hosts)))
        {
            // The chained constructor runs first, so Message is already the fixed text and the
            // formatted host list lives only in InnerException. This body also records the raw
            // hosts string as key data.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["Hosts"] = hosts;
            this.SetKeyData(data);
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public DuplicateDataException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public DuplicateDataException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for when a lock cannot be obtained to perform a DB upgrade
    /// </summary>
    public class UpgradeLockException : ApplicationException
    {
        /// <summary>
        /// No constructor takes a message alone, so custom text must come with an inner exception
        /// argument. This text is used by the default and inner-exception constructors.
        /// </summary>
        private const string ExceptionMessage = "SQL schema upgrade already running. Unable to obtain lock.";

        /// <summary>
        /// Default constructor
        /// </summary>
        public UpgradeLockException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public UpgradeLockException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public UpgradeLockException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for duplicate hosts found
    /// </summary>
    public class DuplicateResourceException : ApplicationException
    {
        private const string ExceptionMessage = "Duplicate host resources";
        /// <summary>
        /// The three placeholders take resId1, resId2 and name in that order. For example, "7", "9"
        /// and "web01" give "First ID: 7, Second ID: 9, Name: web01". A literal brace added here
        /// must be doubled, or string.Format throws.
        /// </summary>
        private const string InnerMessage = "Duplicate host resources found. First ID: {0}, Second ID: {1}, Name: {2}";

        /// <summary>
        /// Default constructor
        /// </summary>
        public DuplicateResourceException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with ID and name
        /// </summary>
        public DuplicateResourceException(string resId1, string resId2, string name)
            : this(new ApplicationException(string.Format(InnerMessage, resId1, resId2, name)))
        {
            // Runs after the chained constructor has built the inner exception. The IDs and name
            // are stored here as passed, separately from the formatted inner message. Null values
            // are stored as null.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["First ID"] = resId1;
            data["Second ID"] = resId2;
            data["Name"] = name;
            this.SetKeyData(data);
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public DuplicateResourceException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public DuplicateResourceException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }

    /// <summary>
    /// Exception for archive failures
    /// </summary>
    public class ArchiveAlertException : ApplicationException
    {
        /// <summary>
        /// As with the upgrade lock type, custom text is only accepted together with an inner
        /// exception argument.
        /// </summary>
        private const string ExceptionMessage = "Failed to archive alert data";

        /// <summary>
        /// Default constructor
        /// </summary>
        public ArchiveAlertException()
            : base(ExceptionMessage)
        {
        }

        /// <summary>
        /// Constructor with an inner exception
        /// </summary>
        public ArchiveAlertException(Exception innerException)
            : base(ExceptionMessage, innerException)
        {
        }

        /// <summary>
        /// Constructor with custom message and an inner exception
        /// </summary>
        public ArchiveAlertException(string customMessage, Exception innerException)
            : base(customMessage, innerException)
        {
        }
    }
}
