/*
 * Reads and writes named values in the XML settings file under the application base directory,
 * caching reads in a dictionary shared by the whole process. A value is addressed by an XPath node
 * path plus a field name matching the node's ID attribute. The indexer getter serves from the
 * cache and falls back to GetValue, which loads and queries the whole file; the setter calls
 * SetValue, which rewrites the file, and updates the cache only after a save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace UrlMgr
{
    /// <summary>
    /// Configuration file management class
    /// </summary>
    public class Config : BaseClass
    {
        #region class field and properties

        /// <summary>
        /// Cache shared by all Config instances and keyed by node path and field name. A value is
        /// read from the file once per process, and a value set through the indexer replaces it.
        /// </summary>
        private static Dictionary<string, string> dic = null;
        /// <summary>
        /// config file path
        /// </summary>
        private readonly static string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + @"Config\MySet.xml";
        /// <summary>
        /// The getter reads through the cache. The setter writes the file and, once it is saved,
        /// the cache.
        /// </summary>
        public string this[string fieldName, string nodePath]
        {
            get
            {
                string str = "";
                // The key is plain concatenation: field Catalog_ID under
                // //Config/XmlDocInfo/CatalogInfo/Node gives
                // //Config/XmlDocInfo/CatalogInfo/NodeCatalog_ID.
                string key = nodePath + fieldName;
                if (dic != null && dic.Count > 0)
                {
                    if (dic.Keys.Contains(key))
                    {
                        str = dic[key];
                    }
                    else
                    {
                        // A missing node yields an empty string, which is cached too, so a node
                        // added to the file later is not seen until the process restarts.
                        str = GetValue(fieldName, nodePath);
                        dic.Add(key, str);
                    }
                }
                else
                {
                    // Reached on the first read: the cache is created here and the value loaded.
                    if (dic == null)
                        dic = new Dictionary<string, string>();

                    str = GetValue(fieldName, nodePath);
                    dic.Add(key, str);
                }

                return str;
            }
            set
            {
                // Nothing is cached when no node matches and SetValue returns false, or when no
                // read has created the cache yet; a later read then loads from the file.
                if (SetValue(fieldName, nodePath, value) && dic != null)
                {
                    dic[nodePath + fieldName] = value;
                }
            }
        }

        #endregion

        #region private function

        /// <summary>
        /// get config field
        /// </summary>
        private string GetValue(string fieldName, string nodePath)
        {
            string str = "";
            XmlDocument doc = null;
            XmlNode node = null;

            // A missing file throws before any parsing, so an uncached read fails instead of
            // returning an empty string.
            if (!File.Exists(ConfigPath))
                throw new Exception(@"Config\MySet.config is not exsist");

            try
            {
                doc = new XmlDocument();
                doc.Load(ConfigPath);
                if (doc != null)
                {
                    // Selects the first node at nodePath whose ID attribute equals fieldName and
                    // takes its text.
                    node = doc.SelectSingleNode(string.Format("{0}[@ID = '{1}']", nodePath, fieldName));
                    if (node != null)
                    {
                        str = node.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc = null;
                node = null;
            }

            return str;
        }

        /// <summary>
        /// set config field
        /// </summary>
        private bool SetValue(string fieldName, string nodePath, string fieldValue)
        {
            bool flag = false;
            XmlDocument doc = null;
            XmlNode node = null;

            if (!File.Exists(ConfigPath))
                throw new Exception(@"Config\WebPartMaker.config is not exsist");

            try
            {
                doc = new XmlDocument();
                doc.Load(ConfigPath);
                if (doc != null)
                {
                    // Same lookup as GetValue; the file is saved only when a node matched, so
                    // unknown fields are never added to it.
                    node = doc.SelectSingleNode(string.Format("{0}[@ID='{1}']", nodePath, fieldName));
                    if (node != null)
                    {
                        node.InnerText = fieldValue;
                        // Saving rewrites the whole document at ConfigPath.
                        doc.Save(ConfigPath);
                        flag = true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                doc = null;
                node = null;
            }

            return flag;
        }

        #endregion
    }
}
