/*
 * Looks up translated text in the Translations element of the settings file, where each
 * Translation child gives the text for one Key and Language.
 */
using System;
using System.Xml;

namespace WOTStatistics.Core
{
    public static class Translations
    {
        /// <summary>
        /// Reads the settings file on each call; a key or language it has no text for gives
        /// defaultText.
        /// </summary>
        public static String TranslationGet(String key, String language, String defaultText)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(WOTHelper.GetSettingsFile());
            foreach (XmlNode translation in xmlDocument.DocumentElement.SelectNodes("Translations/Translation"))
            {
                if (translation.Attributes["Key"].Value == key && translation.Attributes["Language"].Value == language)
                {
                    return translation.InnerText;
                }
            }
            return defaultText;
        }
    }
}
