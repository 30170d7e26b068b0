/*
 * Holds the instrumentation settings that XmlSerializer maps to an
 * epic.enterpriseservices.instrumentation root element. There are three lists: event categories,
 * each listing event type names; subscribers, each with a name and a type; and bindings that link
 * a category name to subscriber names. The constructor gives each list one default entry. Every
 * nested class trims its string attributes when they are assigned. Each class also overrides
 * Equals and GetHashCode so that names and types match case-insensitively, which lets two loaded
 * configurations be compared as values.
 */
using Epic.Release.Data;
using System;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    using System.Xml.Serialization;

    [Serializable, XmlRoot("epic.enterpriseservices.instrumentation", IsNullable = false)]
    public class InstrumentationXmlConfig : InterconnectXmlConfigBase
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and runs it before reading, so
        /// the defaults below are the starting state for each new instance.
        /// </summary>
        public InstrumentationXmlConfig()
        {
            // The default category is named "alert" and holds a single event whose Type is a full
            // assembly-qualified type name.
            EventCategories = new[] { new EventCategoryConfig { Name = "alert", Events = new[] { new Event { Type = "Epic.EnterpriseServices.Instrumentation.BaseEvent, Epic.EnterpriseServices, Version=1.0.1.0, Culture=neutral, PublicKeyToken=null" }, } }, };
            EventSubscribers = new[] { new EventSubscriberConfig { Name = "eventLog", Type = "Epic.EnterpriseServices.Instrumentation.EventLogSubscriber, Epic.EnterpriseServices, Version=1.0.1.0, Culture=neutral, PublicKeyToken=null" }, };
            // The binding refers to the category and subscriber by their Name strings, not by
            // object references. Renaming "alert" or "eventLog" above therefore needs the same
            // change here for the names to still line up.
            Bindings = new[] { new EventCategoryRef { Name = "alert", SubscriberRefs = new[] { new EventSubscriberRef { Name = "eventLog" }, }, }, };
        }

        /// <summary>
        /// XmlArray wraps the items in an eventCategories element, and each item is written under
        /// the eventCategory name that its class declares with XmlType.
        /// </summary>
        [XmlArray("eventCategories", IsNullable = false)]
        public EventCategoryConfig[] EventCategories;
        [XmlArray("eventSubscribers", IsNullable = false)]
        public EventSubscriberConfig[] EventSubscribers;
        [XmlArray("bindings", IsNullable = false)]
        public EventCategoryRef[] Bindings;

        [XmlType("eventCategory"), Serializable]
        public class EventCategoryConfig
        {
            /// <summary>
            /// The backing field lets the setter normalise the value before it is stored.
            /// </summary>
            private string _name;
            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                // Trimming on assignment means "  alert " is stored as "alert". Assigning null
                // throws a NullReferenceException, because Trim is called on the value.
                set { _name = value.Trim(); }
            }

            /// <summary>
            /// XmlElement without XmlArray puts the event elements directly inside eventCategory,
            /// with no wrapper element.
            /// </summary>
            [XmlElement("event")]
            public Event[] Events;
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                // Types must match exactly, so an instance of a derived class never equals an
                // instance of this class.
                if (GetType() != other.GetType())
                {
                    return false;
                }
                EventCategoryConfig otherTyped = (EventCategoryConfig)other;
                // Names are compared with OrdinalIgnoreCase and with ignoreTrailingWhitespaces
                // set, so "Alert" and "alert" count as the same category name.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherTyped.Name, ignoreTrailingWhitespaces: true)
                    || !ConfigurationHelper.HasSameElements(Events, otherTyped.Events))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // Events is hashed through a content comparer, so two categories built from
                // separate but identical arrays can share a hash code, in step with the
                // content-based Equals.
                var EventsComparer = new CollectionContentEqualityComparer<Event[], Event>();
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name), EqualityHelper.SafeGetHashCode(EventsComparer, Events));
            }
        }

        [Serializable]
        public class Event
        {
            private string _type;
            [XmlAttribute("type")]
            public string Type
            {
                get { return _type; }
                set { _type = value.Trim(); }
            }
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                if (GetType() != other.GetType())
                {
                    return false;
                }
                Event otherTyped = (Event)other;
                // Only Type decides equality, and it is compared case-insensitively.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Type, otherTyped.Type, ignoreTrailingWhitespaces: true))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // CompositeHashCode is given a single part here. It uses the same
                // OrdinalIgnoreCase comparer as Equals, so "X" and "x" hash alike.
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Type));
            }
        }

        [XmlType("eventSubscriber"), Serializable]
        public class EventSubscriberConfig
        {
            private string _name;
            /// <summary>
            /// Name and Type are both trimmed on assignment and are both part of equality.
            /// </summary>
            private string _type;
            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                set { _name = value.Trim(); }
            }

            [XmlAttribute("type")]
            public string Type
            {
                get { return _type; }
                set { _type = value.Trim(); }
            }
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                if (GetType() != other.GetType())
                {
                    return false;
                }
                EventSubscriberConfig otherTyped = (EventSubscriberConfig)other;
                // Both fields must match. A subscriber with the same name but a different type is
                // not equal.
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherTyped.Name, ignoreTrailingWhitespaces: true)
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Type, otherTyped.Type, ignoreTrailingWhitespaces: true))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                // Both parts are hashed with OrdinalIgnoreCase, matching the comparer that Equals
                // uses for them.
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Type));
            }
        }

        [XmlType("eventCategoryRef"), Serializable]
        public class EventCategoryRef
        {
            private string _name;
            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                set { _name = value.Trim(); }
            }

            /// <summary>
            /// Subscriber references sit directly inside eventCategoryRef as eventSubscriberRef
            /// elements.
            /// </summary>
            [XmlElement("eventSubscriberRef")]
            public EventSubscriberRef[] SubscriberRefs;
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                if (GetType() != other.GetType())
                {
                    return false;
                }
                EventCategoryRef otherTyped = (EventCategoryRef)other;
                // Subscriber refs are checked before the name. Since both checks must pass,
                // swapping their order does not change the result.
                if (!ConfigurationHelper.HasSameElements(SubscriberRefs, otherTyped.SubscriberRefs)
                    || !EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherTyped.Name, ignoreTrailingWhitespaces: true))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                var SubscriberRefsComparer = new CollectionContentEqualityComparer<EventSubscriberRef[], EventSubscriberRef>();
                // The hash parts follow the same order as the Equals checks: subscriber refs by
                // content, then the name ignoring case.
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(SubscriberRefsComparer, SubscriberRefs), EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name));
            }
        }

        [Serializable]
        public class EventSubscriberRef
        {
            private string _name;
            [XmlAttribute("name")]
            public string Name
            {
                get { return _name; }
                // The name is trimmed so that it lines up with the trimmed Name of an
                // EventSubscriberConfig.
                set { _name = value.Trim(); }
            }
            public override bool Equals(object other)
            {
                if (other == null)
                {
                    return false;
                }
                if (GetType() != other.GetType())
                {
                    return false;
                }
                EventSubscriberRef otherTyped = (EventSubscriberRef)other;
                if (!EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, Name, otherTyped.Name, ignoreTrailingWhitespaces: true))
                {
                    return false;
                }
                return true;
            }

            public override int GetHashCode()
            {
                return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, Name));
            }
        }
        /// <summary>
        /// XmlIgnore keeps this fixed file name out of the serialized XML. The override supplies
        /// the name for InterconnectXmlConfigBase.
        /// </summary>
        [XmlIgnore]
        public override string ConfigFile => "Instrumentation.config";

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }
            // As in the nested classes, a derived configuration type never equals this one.
            if (GetType() != other.GetType())
            {
                return false;
            }
            InstrumentationXmlConfig otherTyped = (InstrumentationXmlConfig)other;
            // The configurations are equal only if all three arrays pass
            // ConfigurationHelper.HasSameElements. Comparing stops at the first array that
            // differs.
            if (!ConfigurationHelper.HasSameElements(EventCategories, otherTyped.EventCategories)
                || !ConfigurationHelper.HasSameElements(EventSubscribers, otherTyped.EventSubscribers)
                || !ConfigurationHelper.HasSameElements(Bindings, otherTyped.Bindings))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // A separate content comparer is built for each array type, so every list is hashed by
            // its elements rather than by the array reference.
            var EventCategoriesComparer = new CollectionContentEqualityComparer<EventCategoryConfig[], EventCategoryConfig>();
            var EventSubscribersComparer = new CollectionContentEqualityComparer<EventSubscriberConfig[], EventSubscriberConfig>();
            var BindingsComparer = new CollectionContentEqualityComparer<EventCategoryRef[], EventCategoryRef>();
            // The three parts are combined in the same order in which Equals compares the arrays.
            return EqualityHelper.CompositeHashCode(EqualityHelper.SafeGetHashCode(EventCategoriesComparer, EventCategories), EqualityHelper.SafeGetHashCode(EventSubscribersComparer, EventSubscribers), EqualityHelper.SafeGetHashCode(BindingsComparer, Bindings));
        }
    }
}
