using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Epic.Release.Xml
{
    /// <summary>
    /// An XML configuration file edited through XPath element expressions (prefixes registered with AddNamespace).
    /// The file is read when first used; Save writes it, Commit writes it only when something changed.
    /// </summary>
    public class XmlConfigurationDocument : IXmlConfigurationDocument
    {
        private readonly XmlNamespaceManager _namespaces = new XmlNamespaceManager(new NameTable());
        private readonly Lazy<XDocument> _document;
        private bool _changed;

        public XmlConfigurationDocument(string fileName)
        {
            if (fileName == null)
                throw new ArgumentNullException(nameof(fileName));
            if (fileName.Length == 0)
                throw new ArgumentException("The file name is empty.", nameof(fileName));
            FileName = fileName;
            _document = new Lazy<XDocument>(() => Track(XDocument.Load(FileName, LoadOptions.PreserveWhitespace)));
        }

        /// <summary>A document read at once from a reader (it has no file to save to).</summary>
        public XmlConfigurationDocument(TextReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));
            XDocument document = XDocument.Load(reader, LoadOptions.PreserveWhitespace);
            _document = new Lazy<XDocument>(() => Track(document));
        }

        /// <summary>Elements taken from the document (GetElement) and edited directly count as changes too.</summary>
        private XDocument Track(XDocument document)
        {
            document.Changed += (sender, e) => _changed = true;
            return document;
        }

        public string FileName { get; }

        protected XDocument Document => _document.Value;

        public void AddNamespace(string prefix, string uri) => _namespaces.AddNamespace(prefix, uri);

        public IEnumerable<XElement> GetElements(string elementExpression) => Document.XPathSelectElements(elementExpression, _namespaces).ToList();

        public XElement GetElement(string elementExpression) => Document.XPathSelectElement(elementExpression, _namespaces);

        public string GetElementAttribute(string elementExpression, string attributeName) => (string)GetElement(elementExpression)?.Attribute(attributeName);

        public IEnumerable<string> GetElementsAttribute(string elementExpression, string attributeName) =>
            GetElements(elementExpression).Select(e => (string)e.Attribute(attributeName)).ToList();

        public IEnumerable<string> GetElementsValue(string elementExpression) => GetElements(elementExpression).Select(e => e.Value).ToList();

        public string GetElementValue(string elementExpression) => GetElement(elementExpression)?.Value;

        /// <summary>Creates each missing element along a plain path ("a/b/c") from the root.</summary>
        public void EnsureConfigSection(string configSectionExpression)
        {
            string[] names = configSectionExpression.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            XContainer parent = Document;
            foreach (string name in names)
            {
                XElement child = parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
                if (child == null)
                {
                    child = new XElement(name);
                    parent.Add(child);
                    _changed = true;
                }
                parent = child;
            }
        }

        private IReadOnlyCollection<XElement> Edit(string elementExpression, Func<XElement, XElement> edit)
        {
            return GetElements(elementExpression).Select(edit).Where(e => e != null).ToList();
        }

        private XElement EditOne(string elementExpression, Func<XElement, XElement> edit)
        {
            XElement element = GetElement(elementExpression);
            return element == null ? null : edit(element);
        }

        private XElement NewElement(XElement near, string elementName, string elementValue)
        {
            _changed = true;
            XNamespace ns = near.Name.Namespace;
            return new XElement(ns + elementName, elementValue);
        }

        private XElement Append(XElement e, string name, string value) { XElement n = NewElement(e, name, value); e.Add(n); return n; }
        private XElement Prepend(XElement e, string name, string value) { XElement n = NewElement(e, name, value); e.AddFirst(n); return n; }
        private XElement After(XElement e, string name, string value) { XElement n = NewElement(e, name, value); e.AddAfterSelf(n); return n; }
        private XElement Before(XElement e, string name, string value) { XElement n = NewElement(e, name, value); e.AddBeforeSelf(n); return n; }

        public XElement AppendChildElement(string elementExpression, string elementName, string elementValue) => EditOne(elementExpression, e => Append(e, elementName, elementValue));
        public IReadOnlyCollection<XElement> AppendChildElements(string elementExpression, string elementName, string elementValue) => Edit(elementExpression, e => Append(e, elementName, elementValue));
        public XElement PrependChildElement(string elementExpression, string elementName, string elementValue) => EditOne(elementExpression, e => Prepend(e, elementName, elementValue));
        public IReadOnlyCollection<XElement> PrependChildElements(string elementExpression, string elementName, string elementValue) => Edit(elementExpression, e => Prepend(e, elementName, elementValue));
        public XElement InsertAfterElement(string elementExpression, string elementName, string elementValue) => EditOne(elementExpression, e => After(e, elementName, elementValue));
        public IReadOnlyCollection<XElement> InsertAfterElements(string elementExpression, string elementName, string elementValue) => Edit(elementExpression, e => After(e, elementName, elementValue));
        public XElement InsertBeforeElement(string elementExpression, string elementName, string elementValue) => EditOne(elementExpression, e => Before(e, elementName, elementValue));
        public IReadOnlyCollection<XElement> InsertBeforeElements(string elementExpression, string elementName, string elementValue) => Edit(elementExpression, e => Before(e, elementName, elementValue));

        private XElement Remove(XElement e) { e.Remove(); _changed = true; return e; }

        private XElement RemoveAttribute(XElement e, string attributeName)
        {
            XAttribute attribute = e.Attribute(attributeName);
            if (attribute != null)
            {
                attribute.Remove();
                _changed = true;
            }
            return e;
        }

        public XElement RemoveElement(string elementExpression) => EditOne(elementExpression, Remove);
        public IReadOnlyCollection<XElement> RemoveElements(string elementExpression) => Edit(elementExpression, Remove);
        public XElement RemoveElementAttribute(string elementExpression, string attributeName) => EditOne(elementExpression, e => RemoveAttribute(e, attributeName));
        public IEnumerable<XElement> RemoveElementsAttribute(string elementExpression, string attributeName) => Edit(elementExpression, e => RemoveAttribute(e, attributeName));

        private XElement SetAttribute(XElement e, string attributeName, string attributeValue)
        {
            if ((string)e.Attribute(attributeName) != attributeValue)
            {
                e.SetAttributeValue(attributeName, attributeValue);
                _changed = true;
            }
            return e;
        }

        private XElement SetValue(XElement e, string value)
        {
            if (e.Value != value)
            {
                e.Value = value ?? "";
                _changed = true;
            }
            return e;
        }

        public XElement SetElementAttribute(string elementExpression, string attributeName, string attributeValue) => EditOne(elementExpression, e => SetAttribute(e, attributeName, attributeValue));
        public IEnumerable<XElement> SetElementsAttribute(string elementExpression, string attributeName, string attributeValue) => Edit(elementExpression, e => SetAttribute(e, attributeName, attributeValue));
        public IEnumerable<XElement> SetElementsValue(string elementExpression, string elementValue) => Edit(elementExpression, e => SetValue(e, elementValue));
        public XElement SetElementValue(string elementExpression, string elementValue) => EditOne(elementExpression, e => SetValue(e, elementValue));

        public void Save()
        {
            if (FileName == null)
                throw new InvalidOperationException("The document was read from a reader and has no file.");
            Document.Save(FileName, SaveOptions.DisableFormatting);
            _changed = false;
        }

        public bool Commit()
        {
            if (!_changed)
                return false;
            Save();
            return true;
        }
    }
}
