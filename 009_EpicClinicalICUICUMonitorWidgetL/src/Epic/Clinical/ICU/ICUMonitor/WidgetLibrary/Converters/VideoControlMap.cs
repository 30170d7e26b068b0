/*
 * Maps integer keys to control types, building the map on the first GetClassType call. For each
 * CameraType value it looks up, in the VideoControls assembly, the class named after that value.
 * Values whose class is not found are left out. It then applies overrides from an XML file in the
 * application base directory, which can add keys or replace built-in entries.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.VDCameraTypes;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.Converters
{
    public static class VideoControlMap
    {
        /// <summary>
        /// Stays null until the first GetClassType call builds it.
        /// </summary>
        private static Dictionary<int, Type> _map;
        private const string CONFIG_PATH = @"\VideoControlConfig.xml";

        private static void CreateMap()
        {
            if (_map != null)
                return;
           _map = new Dictionary<int, Type>();
           string strassembly = "Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls";
            Assembly assembly = Assembly.Load(new AssemblyName(strassembly));
            Type t;
            // The key is the enum member's integer value, so override entries in the XML must use
            // those same numbers to replace a built-in type.
            foreach (CameraType c in Enum.GetValues(typeof(CameraType)))
            {
                string className = GetClassName(c);
                t = assembly.GetType(strassembly + "." + className);
                if (t != null)
                    _map.Add((int)c, t);
            }
            LoadExtendedConfig();
        }

        private static void LoadExtendedConfig()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // A null resolver stops the XML loader from fetching external resources such as
                // DTDs referenced by the file.
                doc.XmlResolver = null;
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + CONFIG_PATH);
                // Expected layout is a root element holding a VideoControls element, which holds
                // one element per override. A missing or unreadable file is
                // swallowed by the outer catch and leaves only the built-in map.
                foreach (XmlNode x in doc.DocumentElement.ChildNodes)
                {
                    // Skips comments, whitespace and other non-element nodes directly under the
                    // root.
                    if (x.GetType().Name != "XmlElement")
                        continue;

                    if(x.Name == "VideoControls")
                    {
                        foreach (var item in x.ChildNodes)
                        {
                            XmlElement xmlItem = item as XmlElement;
                            if (xmlItem == null)
                                continue;

                            // Attributes are read by position, not by name. The first is the key,
                            // the second is the assembly name and also the namespace prefix, and
                            // the third is the class name. For example, "5", "My.Lib", "Cam" maps
                            // key 5 to type My.Lib.Cam. A non-numeric key or fewer than three
                            // attributes throws here, outside the inner try, so the outer catch
                            // ends processing of all remaining entries.
                            int key = int.Parse(xmlItem.Attributes[0].Value);
                            string assemblyRaw = xmlItem.Attributes[1].Value;
                            string className = xmlItem.Attributes[2].Value;
                            try
                            {
                                Assembly extendedAssembly = Assembly.Load(new AssemblyName(assemblyRaw));
                                Type extType = extendedAssembly.GetType(assemblyRaw + "." + className);
                                if( extType != null)
                                {
                                    // An override replaces a built-in or earlier entry for the
                                    // same key, but only if its type was found. Otherwise the
                                    // existing entry stays.
                                    if (_map.ContainsKey(key))
                                        _map.Remove(key);
                                    _map.Add(key, extType);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed assembly load is shown to the user with the exception
                                // type, key, assembly and class, and the loop continues with the
                                // next entry.
                                System.Windows.MessageBox.Show(ex.GetType()?.ToString() + ":" + key.ToString() + ";" + assemblyRaw + ";" + className);
                            }
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        public static Type GetClassType(int Key)
        {
            if (_map == null)
                CreateMap();
            // Unknown keys return null rather than throwing.
            if (_map != null && _map.ContainsKey(Key))
                return _map[Key];
            else
                return null;
        }

        private static string GetClassName(CameraType type)
        {
            // The two listed camera types share one display class. Every other value uses its enum
            // name as the class name.
            if (type == CameraType.VidyoWebcam ||
                type == CameraType.VidyoRoom)
                return "VidyoVideoDisplay";
            else
                return type.ToString();


        }
    }
}
