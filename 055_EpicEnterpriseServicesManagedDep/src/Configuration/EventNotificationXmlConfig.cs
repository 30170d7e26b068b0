/*
 * Maps the event-notification XML document onto objects for XmlSerializer. It carries a master
 * switch, event types with their receivers, custom event types, destination endpoints and settings
 * for incoming subscriptions. Every array starts empty and every nested section starts as a new
 * instance, so a document that omits them still yields non-null members. Each class defines
 * equality field by field, comparing strings with StringComparer.OrdinalIgnoreCase. Each
 * GetHashCode combines the same fields with the same comparers. Arrays are compared with
 * ConfigurationHelper.HasSameElements and hashed through a CollectionContentEqualityComparer for
 * their element type.
 */
namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using System;
    using System.Xml.Serialization;
    using Release.Data;

    [Serializable]
    [XmlRoot("epic.enterpriseservices.events", IsNullable = false)]
    public class EventNotificationXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// Notification defaults to on, so a document without this element leaves it enabled.
        /// </summary>
        [XmlElement("eventNotificationEnabled")]
        public bool EventNotificationEnabled = true;

        /// <summary>
        /// When the events element is present, XmlSerializer replaces this empty array with the
        /// parsed one. When it is absent, the empty array remains.
        /// </summary>
        [XmlArray("events")]
        [XmlArrayItem("event", typeof (EventType))]
        public EventType[] Events = new EventType[0];

        [XmlArray("customEventTypes")]
        [XmlArrayItem("customEventType", typeof(CustomEventType))]
        public CustomEventType[] CustomEvents = new CustomEventType[0];

        [XmlArray("endpoints")]
        [XmlArrayItem("endpoint", typeof (DestinationEndpoint))]
        public DestinationEndpoint[] Endpoints = new DestinationEndpoint[0];

        [XmlElement("incomingSubscription")]
        public IncomingSubscription IncomingSubscription = new IncomingSubscription();

        /// <summary>
        /// XmlIgnore keeps the file name out of the serialized document.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile
        {
            get { return "Events.config"; }
        }

        /// <summary>
        /// The five checks run in order, and the first mismatch returns false. Three arrays go
        /// through HasSameElements, and the nested subscription goes through
        /// ConfigurationHelper.IsEqual.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var config = (EventNotificationXmlConfig)other;

            if (this.EventNotificationEnabled != config.EventNotificationEnabled
                || !ConfigurationHelper.HasSameElements(this.Events, config.Events)
                || !ConfigurationHelper.HasSameElements(this.CustomEvents, config.CustomEvents)
                || !ConfigurationHelper.HasSameElements(this.Endpoints, config.Endpoints)
                || !ConfigurationHelper.IsEqual(this.IncomingSubscription, config.IncomingSubscription))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// One comparer per array element type is created on each call. Each array is hashed
        /// through its comparer, as the counterpart of the matching HasSameElements check in
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            var eventComparer = new CollectionContentEqualityComparer<EventType[], EventType>();
            var customComparer = new CollectionContentEqualityComparer<CustomEventType[], CustomEventType>();
            var destinationComparer = new CollectionContentEqualityComparer<DestinationEndpoint[], DestinationEndpoint>();

            return EqualityHelper.CompositeHashCode(
                this.EventNotificationEnabled.GetHashCode(),
                EqualityHelper.SafeGetHashCode(eventComparer, this.Events),
                EqualityHelper.SafeGetHashCode(customComparer, this.CustomEvents),
                EqualityHelper.SafeGetHashCode(destinationComparer, this.Endpoints),
                EqualityHelper.SafeGetHashCode(this.IncomingSubscription));
        }
    }

    /// <summary>
    /// One event element: a type attribute plus a list of receiver elements.
    /// </summary>
    [Serializable]
    public class EventType
    {
        [XmlAttribute("type")]
        public string Type = string.Empty;

        [XmlArray("receivers")]
        [XmlArrayItem("receiver", typeof (Receiver))]
        public Receiver[] Receivers = new Receiver[0];

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var type = (EventType)other;

            // Type names that differ only in case match. The receiver lists must also satisfy
            // HasSameElements.
            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Type, type.Type)
                || !ConfigurationHelper.HasSameElements(this.Receivers, type.Receivers))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            var comparer = new CollectionContentEqualityComparer<Receiver[], Receiver>();

            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Type),
                EqualityHelper.SafeGetHashCode(comparer, this.Receivers));
        }
    }

    /// <summary>
    /// One receiver element. Enabled defaults to true when the attribute is omitted.
    /// </summary>
    [Serializable]
    public class Receiver
    {
        [XmlAttribute("enabled")]
        public bool Enabled = true;

        [XmlAttribute("name")]
        public string Name = string.Empty;

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var receiver = (Receiver)other;

            // Enabled takes part in equality, so an enabled and a disabled receiver with the same
            // name are different receivers.
            if (this.Enabled != receiver.Enabled
                || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, receiver.Name))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                this.Enabled.GetHashCode(),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name));
        }
    }

    [Serializable]
    public class CustomEventType
    {
        /// <summary>
        /// Declaring the two-argument constructor removes the implicit parameterless one, and
        /// XmlSerializer needs a parameterless constructor to build instances.
        /// </summary>
        public CustomEventType() {}
        public CustomEventType(string identifier, string description)
        {
            this.Identifier = identifier;
            this.Description = description;
        }
        /// <summary>
        /// XmlElement with no name makes the element name the member name, Identifier or
        /// Description.
        /// </summary>
        [XmlElement]
        public string Identifier = string.Empty;

        [XmlElement]
        public string Description = string.Empty;

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var customEvent = (CustomEventType)other;

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Identifier, customEvent.Identifier)
                || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Description, customEvent.Description))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Identifier),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Description));
        }
    }

    /// <summary>
    /// One endpoint: a name attribute plus address and messageFormat child elements, all of which
    /// default to the empty string.
    /// </summary>
    [Serializable]
    public class DestinationEndpoint
    {
        [XmlAttribute("name")]
        public string Name = string.Empty;

        [XmlElement("address")]
        public string Address = string.Empty;

        [XmlElement("messageFormat")]
        public string MessageFormat = string.Empty;

        /// <summary>
        /// Formats the endpoint as "Name (Address)". For example, Name "Primary" and Address
        /// "queue1" give "Primary (queue1)". MessageFormat is left out of the text, although Equals
        /// does compare it.
        /// </summary>
        public override string ToString()
        {
            string value = this.Name + " (" + this.Address + ")";
            return value;
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var destination = (DestinationEndpoint)other;

            if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Name, destination.Name)
                || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.Address, destination.Address)
                || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, this.MessageFormat, destination.MessageFormat))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Name),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.Address),
                EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, this.MessageFormat));
        }
    }

    /// <summary>
    /// Settings for incoming subscriptions. Tracing is off by default, the worker sleep defaults to
    /// 250 milliseconds, and the thread-pool section starts as a new instance.
    /// </summary>
    [Serializable]
    public class IncomingSubscription
    {
        [XmlElement("tracingEnabled")]
        public bool TracingEnabled = false;

        [XmlElement("workerSleepDurationInMilliseconds")]
        public int WorkerSleepDurationInMilliseconds = 250;

        [XmlElement("iocpThreadPool")]
        public Iocp IocpThreadPool = new Iocp();

        /// <summary>
        /// Thread-pool settings that default to a concurrency of 0, a maximum of 300 threads and a
        /// minimum of 100 threads. Equals compares all three numbers exactly.
        /// </summary>
        [Serializable]
        public class Iocp
        {
            [XmlElement("concurrency")]
            public int Concurrency = 0;

            [XmlElement("maxThreadCount")]
            public int MaxThreadCount = 300;

            [XmlElement("minThreadCount")]
            public int MinThreadCount = 100;

            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }

                if (this.GetType() != other.GetType())
                {
                    return false;
                }

                var iocp = (Iocp)other;

                if (this.Concurrency != iocp.Concurrency
                    || this.MaxThreadCount != iocp.MaxThreadCount
                    || this.MinThreadCount != iocp.MinThreadCount)
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(
                    this.Concurrency.GetHashCode(),
                    this.MaxThreadCount.GetHashCode(),
                    this.MinThreadCount.GetHashCode());
            }
        }

        /// <summary>
        /// Tracing and sleep duration are compared directly. The nested Iocp section goes through
        /// ConfigurationHelper.IsEqual, which reaches Iocp.Equals above.
        /// </summary>
        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            var subscription = (IncomingSubscription)other;

            if (this.TracingEnabled != subscription.TracingEnabled
                || this.WorkerSleepDurationInMilliseconds != subscription.WorkerSleepDurationInMilliseconds
                || !ConfigurationHelper.IsEqual(this.IocpThreadPool, subscription.IocpThreadPool))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The three inputs mirror the three checks in Equals, so equal subscriptions hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return EqualityHelper.CompositeHashCode(
                this.TracingEnabled.GetHashCode(),
                this.WorkerSleepDurationInMilliseconds.GetHashCode(),
                EqualityHelper.SafeGetHashCode(this.IocpThreadPool));
        }
    }
}
