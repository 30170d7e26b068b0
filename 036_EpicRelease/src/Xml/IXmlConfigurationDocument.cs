/*
 * Edits an XML configuration file through string element expressions, each of which picks the
 * elements a call reads, inserts around, removes or changes. Most operations come in pairs, with a
 * singular form returning one XElement and a plural form returning the affected elements. Plural
 * inserts and removals return IReadOnlyCollection, while plural reads and attribute or value
 * setters return IEnumerable, so callers should not assume the latter can be counted without
 * enumerating. AddNamespace takes a prefix and a URI. EnsureConfigSection takes a section
 * expression, and Save and Commit end the edit, with Commit reporting a bool result.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Epic.Release.Xml {

    public interface IXmlConfigurationDocument {

        string FileName { get; }
        void AddNamespace(string prefix, string uri);

        /// <summary>
        /// Append, prepend and the insert-before and insert-after pairs all take the same
        /// arguments: an expression for the anchor element, plus a name and a value for the new
        /// element.
        /// </summary>
        XElement AppendChildElement(string elementExpression, string elementName, string elementValue);
        IReadOnlyCollection<XElement> AppendChildElements(string elementExpression, string elementName, string elementValue);

        void EnsureConfigSection(string configSectionExpression);

        /// <summary>
        /// Readers return XElement, strings or lazy IEnumerable sequences, not the read-only
        /// collections used by the insert methods.
        /// </summary>
        XElement GetElement(string elementExpression);
        string GetElementAttribute(string elementExpression, string attributeName);
        IEnumerable<XElement> GetElements(string elementExpression);
        IEnumerable<string> GetElementsAttribute(string elementExpression, string attributeName);
        IEnumerable<string> GetElementsValue(string elementExpression);
        string GetElementValue(string elementExpression);

        XElement InsertAfterElement(string elementExpression, string elementName, string elementValue);
        IReadOnlyCollection<XElement> InsertAfterElements(string elementExpression, string elementName, string elementValue);

        XElement InsertBeforeElement(string elementExpression, string elementName, string elementValue);
        IReadOnlyCollection<XElement> InsertBeforeElements(string elementExpression, string elementName, string elementValue);

        XElement PrependChildElement(string elementExpression, string elementName, string elementValue);
        IReadOnlyCollection<XElement> PrependChildElements(string elementExpression, string elementName, string elementValue);
        
        /// <summary>
        /// RemoveElementAttribute returns an XElement, so the caller gets the element back rather
        /// than the removed attribute.
        /// </summary>
        XElement RemoveElement(string elementExpression);
        XElement RemoveElementAttribute(string elementExpression, string attributeName);
        IReadOnlyCollection<XElement> RemoveElements(string elementExpression);
        IEnumerable<XElement> RemoveElementsAttribute(string elementExpression, string attributeName);

        /// <summary>
        /// Attribute and value setters return the elements they touched, singly or as an
        /// IEnumerable.
        /// </summary>
        XElement SetElementAttribute(string elementExpression, string attributeName, string attributeValue);
        IEnumerable<XElement> SetElementsAttribute(string elementExpression, string attributeName, string attributeValue);
        IEnumerable<XElement> SetElementsValue(string elementExpression, string elementValue);
        XElement SetElementValue(string elementExpression, string elementValue);
        
        /// <summary>
        /// Save returns nothing, while Commit returns a bool for callers that need to check the
        /// outcome.
        /// </summary>
        void Save();
        bool Commit();
    }

}
