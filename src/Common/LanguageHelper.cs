/*
 * Loads each language's XML file once, keeps it cached by language name, and answers XPath lookups
 * of /Language/<page>/<key> against it; GetTips reads the Tips page in FMain.CurrLanguage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Sunny.UI.Demo;

namespace Common
{
    /// <summary>
    /// Text from Language/&lt;language&gt;.xml beside the program.
    /// </summary>
    public static class LanguageHelper
    {
        private static readonly Dictionary<string, XmlDocument> docs = new Dictionary<string, XmlDocument>();

        private static XmlDocument GetDoc(string language)
        {
            // Dictionary is not safe for concurrent writes, so the lookup, the load and the insert
            // run under one lock.
            lock (docs)
            {
                if (!docs.TryGetValue(language, out XmlDocument doc))
                {
                    doc = new XmlDocument();
                    // If loading throws, nothing is stored, so a later call tries the file again.
                    doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", language + ".xml"));
                    docs[language] = doc;
                }
                return doc;
            }
        }

        public static string GetPageTxt(string language, string page, string key)
        {
            // If no element matches, SelectSingleNode returns null and reading InnerText throws.
            return GetDoc(language).SelectSingleNode("/Language/" + page + "/" + key).InnerText;
        }

        public static string GetTips(string key)
        {
            return GetPageTxt(FMain.CurrLanguage, "Tips", key);
        }

        /// <summary>
        /// The child elements of /Language/&lt;formName&gt;.
        /// </summary>
        public static XmlNodeList GetNodeList(string language, string formName)
        {
            return GetDoc(language).SelectNodes("/Language/" + formName + "/*");
        }
    }
}
