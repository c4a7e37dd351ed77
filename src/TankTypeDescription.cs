/*
 * Loads tank type codes from the settings file into a dictionary and returns descriptions by code,
 * with a fallback for unknown codes; enumeration yields the code and description pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace WOTStatistics.Core {
    public class TankTypeDescription: IEnumerable<KeyValuePair<string, string>>, IEnumerable, IDisposable
    {
        private MessageQueue _message;
        private readonly Dictionary<string, string> _tankTypes = new Dictionary<string, string>();

        public TankTypeDescription(MessageQueue message)
        {
            _message = message;
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(WOTHelper.GetSettingsFile());
            foreach (XmlNode childNode in xmlDocument.DocumentElement.SelectSingleNode("TankTypes").ChildNodes)
            {
                // Keys on each child's Code attribute; the value comes from
                // Translations.TranslationGet with the code, "DE" and the element text. A repeated
                // code makes Add throw, and a missing TankTypes node or Code attribute also
                // throws.
                _tankTypes.Add(childNode.Attributes["Code"].Value, Translations.TranslationGet(childNode.Attributes["Code"].Value, "DE", childNode.InnerText));
            }
        }

        public string Description(string tankType)
        {
            string shortDescription;
            // Codes absent from the settings, and every code after Dispose has cleared the
            // dictionary, fall back to "Unknown"; a null code makes TryGetValue throw.
            if (!_tankTypes.TryGetValue(tankType, out shortDescription))
            {
                return "Unknown";
            }
            return shortDescription;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _tankTypes.GetEnumerator();
        }
        
        public void Dispose()
        {
            _tankTypes.Clear();
        }
    }
}
