/*
 * Exposes file paths and XML field names as static values, most read once from the settings file
 * through a shared Config when the class is first used. Static initializers run in declaration
 * order, so myConfig exists before the lookups that use it. A missing settings file or a malformed
 * value surfaces as a TypeInitializationException on first use of MySettings.
 */
using System;

namespace UrlMgr
{
    public static class MySettings
    {
        private static Config myConfig = new Config();

        public readonly static string XmlDataFpath = AppDomain.CurrentDomain.BaseDirectory + @"XmlData\";
        /// <summary>
        /// Paths are joined by concatenation: with base directory C:\App\ this gives
        /// C:\App\XmlData\Catalog.xml.
        /// </summary>
        public readonly static string CatalogXmlFpath = XmlDataFpath + "Catalog.xml";
        static readonly string CatalogInfoPath = "//Config/XmlDocInfo/CatalogInfo/Node";
        /// <summary>
        /// Each Catalog_* value is the text of the CatalogInfo node whose ID attribute is that
        /// name; an absent node gives an empty string.
        /// </summary>
        public readonly static string Catalog_ID = myConfig["Catalog_ID", CatalogInfoPath];
        public readonly static string Catalog_Title = myConfig["Catalog_Title", CatalogInfoPath];
        public readonly static string Catalog_Desc = myConfig["Catalog_Desc", CatalogInfoPath];
        public readonly static string Catalog_Creator = myConfig["Catalog_Creator", CatalogInfoPath];
        public readonly static string Catalog_CreateTime = myConfig["Catalog_CreateTime", CatalogInfoPath];
        public readonly static string Catalog_Editor = myConfig["Catalog_Editor", CatalogInfoPath];
        public readonly static string Catalog_EditTime = myConfig["Catalog_EditTime", CatalogInfoPath];

        public readonly static string UrlNodeXmlFpath = XmlDataFpath + "UrlNode.xml";
        static readonly string UrlNodeInfoPath = "//Config/XmlDocInfo/UrlNodeInfo/Node";
        public readonly static string UrlNode_ID = myConfig["UrlNode_ID", UrlNodeInfoPath];
        public readonly static string UrlNode_CatalogID = myConfig["UrlNode_CatalogID", UrlNodeInfoPath];
        public readonly static string UrlNode_ParentID = myConfig["UrlNode_ParentID", UrlNodeInfoPath];
        public readonly static string UrlNode_SortCode = myConfig["UrlNode_SortCode", UrlNodeInfoPath];
        public readonly static string UrlNode_Title = myConfig["UrlNode_Title", UrlNodeInfoPath];
        public readonly static string UrlNode_Desc = myConfig["UrlNode_Desc", UrlNodeInfoPath];
        public readonly static string UrlNode_Url = myConfig["UrlNode_Url", UrlNodeInfoPath];
        public readonly static string UrlNode_Creator = myConfig["UrlNode_Creator", UrlNodeInfoPath];
        public readonly static string UrlNode_CreateTime = myConfig["UrlNode_CreateTime", UrlNodeInfoPath];
        public readonly static string UrlNode_Editor = myConfig["UrlNode_Editor", UrlNodeInfoPath];
        public readonly static string UrlNode_EditTime = myConfig["UrlNode_EditTime", UrlNodeInfoPath];
        public readonly static string UrlNode_Demo = myConfig["UrlNode_Demo", UrlNodeInfoPath];

        public readonly static string ConfigFpath = AppDomain.CurrentDomain.BaseDirectory + @"Config\";
        public readonly static string MySetXmlFpath = ConfigFpath + "MySet.xml";
        static readonly string MySetInfoPath = "//Config/BasicSetInfo/Node";
        /// <summary>
        /// The setter writes the file, and the getter then returns the value set.
        /// </summary>
        public static string MySet_DefaultCatalogID
        {
            // Read through the cache on each access, so a value written by the setter comes back
            // here; the readonly fields are snapshots taken at type initialization and do not
            // change.
            get { return myConfig["DefaultCatalogID", MySetInfoPath]; }
            set { myConfig["DefaultCatalogID", MySetInfoPath] = value; }
        }

        public readonly static string TimeLong24HHFormat = myConfig["TimeLong24HHFormat", MySetInfoPath];
        /// <summary>
        /// int.Parse throws on an empty or non-numeric value, which includes a missing node.
        /// </summary>
        public readonly static int QueryHistoryDay = int.Parse(myConfig["QueryHistoryDay", MySetInfoPath]);
    }
}
