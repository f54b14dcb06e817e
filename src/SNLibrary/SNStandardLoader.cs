using System;
using System.IO;
using System.Xml;

namespace SNLibrary
{
    /// <summary>
    /// The serial-number standard, read from SNStandard.xml in the program's folder on first use.
    /// </summary>
    public class SNStandardLoader
    {
        private static SNStandardLoader instance;

        public static SNStandardLoader Instance
        {
            get { return instance ?? (instance = new SNStandardLoader()); }
        }

        public string Version { get; private set; }

        /// <summary>
        /// The 8 characters with which every serial of this standard begins.
        /// </summary>
        public string Prefix { get; private set; }

        private SNStandardLoader()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SNStandard.xml"));
            Version = doc.SelectSingleNode("/SNStandard/Version").InnerText;
            Prefix = doc.SelectSingleNode("/SNStandard/Prefix").InnerText;
        }
    }
}
