/*
 * Holds named groups of class and service names in a dictionary keyed by category name, while XML
 * serialization sees the same data as an array of WebServiceCategory elements. The array property
 * converts in both directions: reading builds fresh category objects from the dictionary, and
 * writing rebuilds the dictionary. Equality ignores order and treats keys, class names and service
 * names case-insensitively, and GetHashCode follows the same rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using Epic.Release.Data;

namespace Epic.EnterpriseServices.ManagedDeployment.Configuration
{
    [Serializable]
    public class KnownServicesConfig
    {
        /// <summary>
        /// Lookups use the dictionary's default, case-sensitive string comparer.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, WebServiceCategory> Categories = new Dictionary<string, WebServiceCategory>();

        public KnownServicesConfig() { }

        /// <summary>
        /// On read, returns copies of the dictionary values, each named by its key. On write, the array
        /// is stored in the backing field, and Categories is rebuilt from it by name.
        /// </summary>
        [XmlArray("Categories")]
        public WebServiceCategory[] XmlSerializableCategories
        {
            // Each returned category shares the Classes and Services lists of the dictionary
            // value, and its Name comes from the key, not from the value's own Name.
            get
            { // The deserializer needs an object field, so we convert to a serializable list then convert back.
                // The backing array is returned only when Categories has been set to null.
                return Categories == null ? _xmlSerializableCategories : Categories.Select(pair => new WebServiceCategory { Name = pair.Key, Classes = pair.Value.Classes, Services = pair.Value.Services }).ToArray();
            }
            // ToDictionary throws ArgumentException on two categories with the same Name and
            // ArgumentNullException on a null Name; a null array sets Categories to null.
            set
            {
                _xmlSerializableCategories = value;
                Categories = value?.ToDictionary(category => category.Name);
            }
        }

        private WebServiceCategory[] _xmlSerializableCategories;
        
        /// <summary>
        /// Pairs match when the keys are equal ignoring case and the values are equal by
        /// WebServiceCategory.Equals, which ignores Name.
        /// </summary>
        class WebServiceCategoriesKeyValuePairEqualityComparer : IEqualityComparer<KeyValuePair<string, WebServiceCategory>>
        {
            public bool Equals(KeyValuePair<string, WebServiceCategory> x, KeyValuePair<string, WebServiceCategory> y)
            {
                return EqualityHelper.AreStringsEqual(StringComparer.OrdinalIgnoreCase, x.Key, y.Key, false)
                    && Equals(x.Value, y.Value);
            }

            public int GetHashCode(KeyValuePair<string, WebServiceCategory> obj)
            {
                return EqualityHelper.CompositeHashCode(
                    EqualityHelper.SafeGetHashCode(StringComparer.OrdinalIgnoreCase, obj.Key),
                    EqualityHelper.SafeGetHashCode(obj.Value)
                    );
            }
        }

        /// <summary>
        /// Uses as, so an instance of any KnownServicesConfig subclass can compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            KnownServicesConfig other = obj as KnownServicesConfig;
            if (other == null)
            {
                return false;
            }

            return EqualityHelper.AreEnumerablesEqual(new WebServiceCategoriesKeyValuePairEqualityComparer(), Categories, other.Categories, shouldEnumeratorOrderOrderMatter:false);
        }

        public override int GetHashCode()
        {
            CollectionContentEqualityComparer<Dictionary<string, WebServiceCategory>, KeyValuePair<string, WebServiceCategory>> setComparer =
            new CollectionContentEqualityComparer<Dictionary<string, WebServiceCategory>, KeyValuePair<string, WebServiceCategory>>(new WebServiceCategoriesKeyValuePairEqualityComparer());

            // Hashes the dictionary as an unordered collection of pairs, using the comparer above.
            return EqualityHelper.SafeGetHashCode(setComparer, Categories);
        }
    }

    [Serializable]
    public class WebServiceCategory
    {
        /// <summary>
        /// Both lists start empty, so a category read without Classes or Services elements still
        /// has non-null lists.
        /// </summary>
        public WebServiceCategory()
        {
            Classes = new List<string>();
            Services = new List<string>();
        }

        /// <summary>
        /// The category's key in KnownServicesConfig.Categories, as the XML form carries it.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        public List<string> Classes { get; set; }
        public List<string> Services { get; set; }

        public override bool Equals(object obj)
        {
            WebServiceCategory other = obj as WebServiceCategory;
            if (other == null)
            {
                return false;
            }

            // Compares only the two lists, ignoring order and case; Name plays no part.
            return EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, Classes, other.Classes, shouldEnumeratorOrderOrderMatter: false)
                && EqualityHelper.AreEnumerablesEqual(StringComparer.OrdinalIgnoreCase, Services, other.Services, shouldEnumeratorOrderOrderMatter: false);
        }

        /// <summary>
        /// Hashes both lists as unordered, case-insensitive collections to match Equals.
        /// </summary>
        public override int GetHashCode()
        {
            CollectionContentEqualityComparer<List<string>, string> setComparer =
            new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);
            
            return EqualityHelper.CompositeHashCode(
                EqualityHelper.SafeGetHashCode(setComparer, Classes),
                EqualityHelper.SafeGetHashCode(setComparer, Services)
                );
        }
    }
}
