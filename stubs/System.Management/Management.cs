// Stand-in for Windows' System.Management (WMI), which Mono lacks: reads the instances of a class from <className>.txt in the current folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// A WMI class whose instances are the lines of the file &lt;className&gt;.txt in the current
    /// folder. Each line is one instance: Name, Caption and DeviceID separated by tabs.
    /// </summary>
    public class ManagementClass : IDisposable
    {
        private static readonly string[] m_PropertyNames = { "Name", "Caption", "DeviceID" };
        private string m_strClassName;

        public ManagementClass(string className)
        {
            m_strClassName = className;
        }

        /// <summary>
        /// No file means no instances. Empty lines are skipped, and an empty or missing field
        /// is an absent property.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            string strFileName = m_strClassName + ".txt";

            if (File.Exists(strFileName))
            {
                foreach (string strLine in File.ReadAllLines(strFileName))
                {
                    if (strLine.Trim().Length == 0) continue;

                    string[] fields = strLine.TrimEnd('\r').Split('\t');
                    Dictionary<string, object> props = new Dictionary<string, object>();
                    for (int i = 0; i < m_PropertyNames.Length && i < fields.Length; i++)
                    {
                        if (fields[i].Length > 0)
                        {
                            props[m_PropertyNames[i]] = fields[i];
                        }
                    }
                    list.Add(new ManagementObject(props));
                }
            }
            return new ManagementObjectCollection(list);
        }

        /// <summary>
        /// The stand-ins hold no WMI handle, so this and the other Dispose methods release nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private List<ManagementObject> m_List;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            m_List = list;
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private Dictionary<string, object> m_Properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            m_Properties = properties;
        }

        /// <summary>
        /// Returns null for a property the instance does not have.
        /// </summary>
        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (m_Properties.TryGetValue(propertyName, out value))
            {
                return value;
            }
            return null;
        }

        public void Dispose()
        {
        }
    }
}
