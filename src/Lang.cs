/*
 * Loads numbered phrases from one of two embedded XML resources into a DataSet shaped by an
 * embedded schema, and returns a phrase by its number. The language comes from the thread
 * culture's two-letter code or from a combo box label, and any other value than Russian picks the
 * English resource. loadXmlToDataSet must run before getPhrase, because the table that getPhrase
 * searches only exists after a load.
 */
using System;
using System.Data;
using System.Xml;


namespace setup 
{
    public class Lang
    {
        public System.Data.DataSet _dsLang = new DataSet();

        public Lang()
        {
        }
        public Lang(bool isSystemLang)
        {
            if (isSystemLang)
            {
                string lang = getSystemLang();
                string fileLang = getLangXmlStringFromResources(lang);
                loadXmlToDataSet(fileLang);
            }
        }
        public Lang(string xmlString)
        {
            loadXmlToDataSet(xmlString);
        }

        public string getLangXmlStringFromResources(string lang)
        {
            if (lang.ToLower() == "ru")
                return Properties.Resources.lang_russian_xml;
            else
                return Properties.Resources.lang_english_xml;
        }

        public string getLangXmlStringFromResourcesByComboboxValue(string lang) 
        {
            if (lang.ToLower() == "русский")
                return Properties.Resources.lang_russian_xml;
            else
                return Properties.Resources.lang_english_xml;
        }

        public static string getSystemLang()
        {
            System.Globalization.CultureInfo cul = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Takes the two-letter code, so "ru-RU" gives "ru" and the invariant culture "iv".
            string lang = cul.TwoLetterISOLanguageName;
            return lang.ToLower();
        }
 
        public string getPhrase(int CodePhrase)
        {
            // Rows.Find needs the primary key that the schema defines; a code with no row makes
            // Find return null, so the indexer below throws.
            System.Data.DataRow row = _dsLang.Tables["TableLang"].Rows.Find(CodePhrase);
            return row["Phrase"].ToString();
        }

        public void loadXmlToDataSet(string xmlString) 
        {            
            // Clearing drops the rows of an earlier load, so a language switch replaces the
            // phrases instead of adding to them.
            _dsLang.Clear();
            XmlDocument doc = new XmlDocument();

            doc.LoadXml(Properties.Resources.lang_xsd);
            _dsLang.ReadXmlSchema(new XmlNodeReader(doc));

            doc.LoadXml(xmlString);
            _dsLang.ReadXml(new XmlNodeReader(doc));
        }

    }
}
