using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Epic.Clinical.ICU.TransitionLibrary
{
    /// <summary>
    /// Enable defining the map of Transition Key ot ICUTransition
    /// based on defined Xml file content.
    /// </summary>
    public class TransitionMapping
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TransitionMapping()
        {
            this._mappings = new Dictionary<int, Type>();
            try
            {
                XmlDocument document = new XmlDocument();
                // Work with debug build.
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "TransitionLibrary\\TransitionConfig.xml"))
                {
                    document.Load(AppDomain.CurrentDomain.BaseDirectory + "TransitionLibrary\\TransitionConfig.xml");
                }
                else // Work with release build.
                {
                    document.Load(AppDomain.CurrentDomain.BaseDirectory + "TransitionConfig.xml");
                }
                // The root is taken as the document's second child node. If that node is not an
                // element, the cast yields null, the outer catch ends loading, and the map stays
                // empty.
                foreach (XmlNode transitionsNode in (document.ChildNodes[1] as XmlElement).ChildNodes)
                {
                    if (typeof(XmlElement).Name == transitionsNode.GetType().Name &&
                        transitionsNode.Name == "Transitions")
                    {
                        foreach (XmlNode transitionNode in transitionsNode.ChildNodes)
                        {
                            XmlElement transitionElement = transitionNode as XmlElement;
                            if (transitionElement == null)
                            {
                                // A child of Transitions that is not an element is skipped.
                                continue;
                            }
                            // A missing or non-numeric Key throws out to the outer catch, which
                            // ends loading for every later entry.
                            int key = int.Parse(transitionElement.GetAttribute("Key"));
                            string assemblyName = transitionElement.GetAttribute("AssemblyName");
                            string typename = transitionElement.GetAttribute("ClassName");
                            // A failed assembly load, or a duplicate key rejected by Add, drops
                            // only this entry. The first mapping for a key wins.
                            try
                            {
                                AssemblyName name = new AssemblyName(assemblyName);
                                Assembly transitionAssembly = Assembly.Load(name);
                                Type transitionType = transitionAssembly.GetType(typename);
                                if (transitionType != null)
                                {
                                    this._mappings.Add(key, transitionType);
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Get the Transition Type by the transition key.
        /// </summary>
        /// <param name="Key">Transition Key</param>
        /// <returns>Type of Transition</returns>
        public Type GetTransitionType(int Key)
        {
            // An unknown key yields null, which the panel treats as unusable and skips.
            if (this._mappings.ContainsKey(Key))
            {
                return this._mappings[Key];
            }
            return null;
        }

        /// <summary>
        /// Used to save Key and Transition Type mapping
        /// </summary>
        private Dictionary<int, Type> _mappings = null;
    }
}
