/*
 * Keeps a table of string rows in an XML file laid out as an XmlDoc element holding a ColNames
 * list of column names and then a DataInfo list of Row elements, each Row with one child element
 * per column. Insert, delete, update and query each load the file, check that layout and check the
 * named columns against ColNames; the first three then change the rows and save, while the query
 * reads them into a DataTable. Names and values pass through XmlConvert.EncodeName before they are
 * stored or matched, so stored text is encoded and the query decodes it on the way out. Rows are
 * picked by XPath built from the given names and values, and ordered comparisons on non-string
 * columns are finished in code by CompareOrder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.Data.SqlClient;

namespace UrlMgr
{
    public class XmlHelper : BaseClass
    {
        #region  Exsist判断文件是否存在
        /// <summary>
        /// Exsist判断文件是否存在
        /// </summary>
        /// <param name="fpath">文件路径</param>
        public bool Exsist(string fpath)
        {
            // File.Exists returns false rather than throwing for a directory, a null or malformed
            // path, or a path the caller lacks permission to read; both branches pass that result
            // on unchanged.
            if (System.IO.File.Exists(fpath))
            { return true; }
            else
            { return false; }
        }
        #endregion
        #region
        /// <param name="fpath">文件路径</param>
        /// <param name="keys">主键</param>
        public bool CreatXmlDoc(string fpath, string[] keys)
        {
            // An existing file is refused with an exception, so this method never truncates a
            // table.
            if (Exsist(fpath))
            {
                throw new Exception(string.Format("{0} is exsist!", fpath));
            }
            // The result is a zero-byte file with no root element. Load throws on it, so
            // DeleteXmlRow, UpdateXmlRow and GetXmlRow fail on it until NewXmlRow with isCreateNew
            // writes the ColNames and DataInfo skeleton. Dispose closes the handle that
            // File.Create returns, so later loads and saves can open the file.
            System.IO.File.Create(fpath).Dispose();
            return true;
        }
        #endregion
        #region

        /// <summary>
        /// 创建Xml节点信息,如果列名不在对应表定义中，则创建失败
        /// </summary>
        /// <param name="fpath">文件路径(.xml)</param>
        /// <param name="fields">列名</param>
        /// <param name="values">对应列值</param>
        /// <param name="isCreateNew">文件不存在或格式错误时是否新建</param>
        public int NewXmlRow(string fpath, string[] fields, List<Dictionary<string, string>> values, bool isCreateNew)
        {
            int result = 0;
            XmlDocument xmlDoc = null;
            XmlNode ColNames = null;
            XmlNode datainfo = null;
            XmlNode node = null;
            XmlNode nodeChild = null;
            List<string> hclfields = null;
            string[] v = null;
            string creatDoc = "";
            string colDoc = "";
            // Both argument checks run before the file is touched, so a rejected call leaves the
            // file as it was.
            if (fields == null || fields.Length == 0)
            {
                throw new Exception("fields is null or empty");
            }
            if (values == null || values.Count == 0)
            {
                throw new Exception("values is null or empty");
            }

            try
            {
                // Encoding works in place. After this call the caller's fields array and the
                // values in the caller's dictionaries hold encoded text, and ColNames are written
                // and compared in that form.
                EncodeXmlFields(ref fields);
                EncodeXmlFields(ref values);

                xmlDoc = new XmlDocument();
                // With a null resolver, Load does not fetch external DTDs or entities that the
                // file refers to.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.Load(fpath);

                }
                catch (Exception ex)
                {
                    // If the file is missing or is not readable as XML, isCreateNew creates it or
                    // empties it. File.Create truncates an existing file to zero bytes, so a
                    // damaged table loses its contents at this point.
                    if (isCreateNew)
                    {
                        System.IO.File.Create(fpath).Dispose();
                    }
                    else
                    {
                        throw new Exception("XmlDocument is not exsist!");
                    }
                }
                // All four operations share this layout rule: the document's first child node must
                // have exactly two children, ColNames and then DataInfo. A document that starts
                // with any other node, such as a declaration or a comment, fails the check.
                if (xmlDoc == null || xmlDoc.ChildNodes == null || xmlDoc.ChildNodes.Count == 0 || xmlDoc.ChildNodes[0].ChildNodes == null
                    || xmlDoc.ChildNodes[0].ChildNodes.Count != 2 || xmlDoc.ChildNodes[0].ChildNodes[0].Name != "ColNames" || xmlDoc.ChildNodes[0].ChildNodes[1].Name != "DataInfo")
                {
                    if (isCreateNew)
                    {
                        // For fields Id and Name, the skeleton becomes
                        // <XmlDoc><ColNames><Row><![CDATA[Id]]></Row><Row><![CDATA[Name]]></Row></ColNames><DataInfo></DataInfo></XmlDoc>.
                        // With isCreateNew, a loaded file with a wrong layout is overwritten by
                        // this skeleton and its old content is lost.
                        foreach (var hdl in fields)
                        {
                            colDoc += string.Format("<Row><![CDATA[{0}]]></Row>", hdl);
                        }
                        creatDoc += string.Format("<ColNames>{0}</ColNames>", colDoc);
                        colDoc = "<DataInfo></DataInfo>";
                        creatDoc += colDoc;
                        creatDoc = string.Format("<XmlDoc>{0}</XmlDoc>", creatDoc);
                        xmlDoc.InnerXml = creatDoc;
                        xmlDoc.Save(fpath);
                    }
                    else
                    {
                        throw new Exception("XmlDocument is error format!");
                    }

                }
                // The file is reloaded from disk, so the rows go into either the skeleton just
                // saved or the file as it was first read.
                xmlDoc.Load(fpath);

                ColNames = xmlDoc.ChildNodes[0].ChildNodes[0];
                hclfields = new List<string>();
                foreach (XmlNode node2 in ColNames.ChildNodes)
                {
                    hclfields.Add(node2.InnerText);

                }
                // Counting first means a fields array with more names than ColNames, including one
                // with repeated names, fails here before any name is looked up.
                if (fields.Length > hclfields.Count)
                {
                    throw new Exception("Parameter fields lent is bigger than XmlDocument ColNames define!");
                }
                // Each field must match a ColNames entry exactly: in encoded form and
                // case-sensitively, since List.Contains uses default string equality.
                foreach (var hfd in fields)
                {
                    if (!hclfields.Contains(hfd))
                    {
                        throw new Exception(string.Format("XmlDocument ColNames don't contains colname = '{0}'!", hfd));

                    }
                }
                datainfo = xmlDoc.ChildNodes[0].ChildNodes[1];
                foreach (var dlist in values)
                {
                    // Each dictionary becomes one Row. Its keys, encoded as the fields are, become
                    // the child element names and are not checked against ColNames here; only the
                    // fields array is checked.
                    v = dlist.Keys.ToArray<string>();
                    if (dlist != null && dlist.Count > 0)
                    {
                        node = xmlDoc.CreateElement("Row");
                        foreach (var hcv in v)
                        {
                            nodeChild = xmlDoc.CreateElement(XmlConvert.EncodeName(hcv));
                            // Each value is stored already name-encoded and wrapped in CDATA.
                            // GetXmlRow decodes it when it reads the row back.
                            nodeChild.InnerXml = string.Format("<![CDATA[{0}]]>", dlist[hcv]);
                            node.AppendChild(nodeChild);
                        }
                        if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                        {
                            datainfo.AppendChild(node);
                        }
                    }
                }
                xmlDoc.Save(fpath);
                // The count is of the dictionaries passed, including empty ones that added no Row.
                // For example, three dictionaries of which one is empty write two rows and return
                // 3.
                result = values.Count;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlDoc = null;
                ColNames = null;
                datainfo = null;
                node = null;
                nodeChild = null;
                hclfields = null;
                v = null;
                creatDoc = null;
                colDoc = null;
            }
            return result;

        }
        #endregion
        #region
        /// <summary>
        ///  删除行数据
        /// </summary>
        /// <param name="fpath">文件路径(.xml结尾)</param>
        /// <param name="primaryKeys">主键</param>
        /// <param name="primaryValues">主键值</param>
        public int DeleteXmlRow(string fpath, string[] primaryKeys, string[] primaryValues)
        {
            int result = 0;
            XmlDocument xmlDoc = null;
            XmlNode ColNames = null;
            XmlNode datainfo = null;
            List<string> hclfields = null;
            // primaryValues is read by position for each key, so it needs at least as many entries
            // as primaryKeys.
            if (primaryKeys == null || primaryKeys.Length == 0)
            {
                throw new Exception("fields is null or empty");
            }
            if (primaryValues == null || primaryValues.Length == 0)
            {
                throw new Exception("values is null or empty");
            }
            try
            {

                // Keys and values are encoded the way NewXmlRow stores them, so the XPath compares
                // encoded text with encoded text.
                EncodeXmlFields(ref primaryKeys);
                EncodeXmlFields(ref primaryValues);


                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // Unlike NewXmlRow, this method throws when the file is missing or malformed and
                // creates nothing.
                xmlDoc.Load(fpath);

                if (xmlDoc == null || xmlDoc.ChildNodes == null || xmlDoc.ChildNodes.Count == 0 || xmlDoc.ChildNodes[0].ChildNodes == null
                    || xmlDoc.ChildNodes[0].ChildNodes.Count != 2 || xmlDoc.ChildNodes[0].ChildNodes[0].Name != "ColNames" || xmlDoc.ChildNodes[0].ChildNodes[1].Name != "DataInfo")
                {
                    throw new Exception("XmlDocument is error format");
                }
                ColNames = xmlDoc.ChildNodes[0].ChildNodes[0];
                hclfields = new List<string>();
                foreach (XmlNode node2 in ColNames.ChildNodes)
                {
                    hclfields.Add(node2.InnerText);

                }
                if (primaryKeys.Length > hclfields.Count)
                {
                    throw new Exception("Parameter primaryKeys lent is bigger than XmlDocument ColNames define!");
                }
                foreach (var hfd in primaryKeys)
                {
                    if (!hclfields.Contains(hfd))
                    {
                        throw new Exception(string.Format("XmlDocument ColNames don't contains colname = '{0}'!", hfd));

                    }
                }
                datainfo = xmlDoc.ChildNodes[0].ChildNodes[1];
                string conditionXpath = "";
                // For keys Id and Name with values 1 and a, the loop builds "Id = '1'and Name =
                // 'a'and ". Cutting the last four characters, "and ", leaves Id = '1'and Name =
                // 'a'.
                for (int i = 0; i < primaryKeys.Length; i++)
                {
                    conditionXpath += string.Format("{0} {1} '{2}'and ", primaryKeys[i], "=", primaryValues[i]);
                }
                if (conditionXpath != "" && conditionXpath.Length > 4)
                {
                    conditionXpath = conditionXpath.Substring(0, conditionXpath.Length - 4);
                }
                // A Row matches when, for every key, some child element of that name has string
                // content equal to the key's value.
                string allValudXPath = string.Format("descendant::{0}[{1}]", "Row", conditionXpath);
                XmlNodeList nodeList = datainfo.SelectNodes(allValudXPath);
                // Only a single exact match is removed and saved. No match, or several matches,
                // leaves the file untouched and returns 0, so keys that are not unique delete
                // nothing.
                if (nodeList != null && nodeList.Count == 1)
                {
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        datainfo.RemoveChild(nodeList[i]);
                    }
                    xmlDoc.Save(fpath);
                    result = 1;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlDoc = null;
                ColNames = null;
                datainfo = null;
                hclfields = null;
            }
            return result;
        }

        #endregion
        #region
        /// <summary>
        ///  修改行数据
        /// </summary>
        /// <param name="fpath">文件路径(.xml)</param>
        /// <param name="primaryKeys">行主键</param>
        /// <param name="primaryValues">行主键值</param>
        /// <param name="fields">列名</param>
        /// <param name="values">值</param>
        public int UpdateXmlRow(string fpath, string[] primaryKeys, string[] primaryValues, string[] fields, string[] values)
        {
            int result = 0;
            XmlDocument xmlDoc = null;
            XmlNode ColNames = null;
            XmlNode datainfo = null;
            XmlNodeList nodeList = null;
            List<string> hclfields = null;
            // fields and values are paired by position, so values needs an entry for each field.
            if (fields == null || fields.Length == 0)
            {
                throw new Exception("fields is null or empty");
            }
            if (values == null || values.Length == 0)
            {
                throw new Exception("values is null or empty");
            }
            try
            {
                EncodeXmlFields(ref primaryKeys);
                EncodeXmlFields(ref primaryValues);
                EncodeXmlFields(ref fields);
                EncodeXmlFields(ref values);
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fpath);

                if (xmlDoc == null || xmlDoc.ChildNodes == null || xmlDoc.ChildNodes.Count == 0 || xmlDoc.ChildNodes[0].ChildNodes == null
                    || xmlDoc.ChildNodes[0].ChildNodes.Count != 2 || xmlDoc.ChildNodes[0].ChildNodes[0].Name != "ColNames" || xmlDoc.ChildNodes[0].ChildNodes[1].Name != "DataInfo")
                {
                    throw new Exception("XmlDocument is error format!");
                }
                ColNames = xmlDoc.ChildNodes[0].ChildNodes[0];
                hclfields = new List<string>();
                foreach (XmlNode node2 in ColNames.ChildNodes)
                {
                    hclfields.Add(node2.InnerText);
                }


                if (fields.Length > hclfields.Count)
                {
                    throw new Exception("Parameter fields lent is bigger than XmlDocument ColNames define!");
                }
                foreach (var hfd in fields)
                {
                    if (!hclfields.Contains(hfd))
                    {
                        throw new Exception(string.Format("XmlDocument ColNames don't contains colname = '{0}'!", hfd));

                    }
                }
                // The row is located with the same key XPath that DeleteXmlRow builds. Only
                // fields, not the key columns, are checked against ColNames.
                datainfo = xmlDoc.ChildNodes[0].ChildNodes[1];
                string conditionXpath = "";
                for (int i = 0; i < primaryKeys.Length; i++)
                {
                    conditionXpath += string.Format("{0} {1} '{2}'and ", primaryKeys[i], "=", primaryValues[i]);
                }
                if (conditionXpath != "" && conditionXpath.Length > 4)
                {
                    conditionXpath = conditionXpath.Substring(0, conditionXpath.Length - 4);
                }
                string allValudXPath = string.Format("descendant::{0}[{1}]", "Row", conditionXpath);
                nodeList = datainfo.SelectNodes(allValudXPath);


                // As in DeleteXmlRow, a row is updated only when exactly one matches. Otherwise
                // nothing is saved and the method returns 0.
                if (nodeList != null && nodeList.Count == 1)
                {

                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        for (int j = 0; j < fields.Length; j++)
                        {
                            // A column the row lacks, which NewXmlRow allows when a dictionary
                            // leaves it out, is appended as a new CDATA child. descendant:: finds
                            // the first element of that name at any depth below the Row.
                            if (nodeList[0].SelectSingleNode(string.Format("descendant::{0}", fields[j])) == null)
                            {
                                XmlElement x = xmlDoc.CreateElement(fields[j]);
                                x.InnerXml = string.Format("<![CDATA[{0}]]>", values[j]);
                                nodeList[0].AppendChild(x);
                            }
                            else
                            {
                                // An existing cell gets the value as markup rather than as CDATA.
                                // Name encoding has already replaced characters such as < and &
                                // with _xHHHH_ escapes, so the value parses as plain text.
                                nodeList[0].SelectSingleNode(string.Format("descendant::{0}", fields[j])).InnerXml = values[j];
                            }
                           
                        } 
                    }
                    xmlDoc.Save(fpath);
                    result = 1;
                }
                else
                {
                    result = 0;

                }




            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlDoc = null;
                ColNames = null;
                datainfo = null;
                nodeList = null;
                hclfields = null;
            }
            return result;
        }
        #endregion
        #region
        /// <summary>
        /// 按条件查询行数据
        /// </summary>
        /// <param name="fpath">文件路径(.xml)</param>
        /// <param name="relation">关系运算符</param>
        /// <param name="fields">列名</param>
        /// <param name="values">值</param>
        /// <param name="types">类型</param>
        public DataTable GetXmlRow(string fpath, string[] relation, string[] fields, string[] values, string[] types)
        {
            DataTable result = null;
            XmlDocument xmlDoc = null;
            XmlNode ColNames = null;
            XmlNode datainfo = null;
            XmlNodeList nodeList = null;
            List<string> hclfields = null;
            List<int> orderConditions = null;
            List<XmlNode> rows = null;
            // relation and types are read by index for every field whose value is not null, so
            // each needs as many entries as fields.
            if (fields == null || fields.Length == 0)
            {
                throw new Exception("fields is null or empty");
            }
            if (values == null || values.Length == 0)
            {
                throw new Exception("values is null or empty");
            }
            try
            {
                EncodeXmlFields(ref fields);
                EncodeXmlFields(ref values);
                // The existence check comes before Load, so a missing file raises
                // FileNotFoundException with the path in its message.
                if (!System.IO.File.Exists(fpath))
                {
                    throw new System.IO.FileNotFoundException(string.Format("{0} is not exsist!", fpath));

                }
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fpath);
                if (xmlDoc == null || xmlDoc.ChildNodes == null || xmlDoc.ChildNodes.Count == 0 || xmlDoc.ChildNodes[0].ChildNodes == null
                    || xmlDoc.ChildNodes[0].ChildNodes.Count != 2 || xmlDoc.ChildNodes[0].ChildNodes[0].Name != "ColNames" || xmlDoc.ChildNodes[0].ChildNodes[1].Name != "DataInfo")
                {
                    throw new Exception("XmlDocument is error format!");
                }
                ColNames = xmlDoc.ChildNodes[0].ChildNodes[0];
                hclfields = new List<string>();
                foreach (XmlNode node2 in ColNames.ChildNodes)
                {
                    hclfields.Add(node2.InnerText);
                }
                // Unlike the other operations, there is no count check here, so field names may
                // repeat.
                foreach (var hfd in fields)
                {
                    if (!hclfields.Contains(hfd))
                    {
                        throw new Exception(string.Format("XmlDocument ColNames don't contains colname = '{0}'!", hfd));

                    }
                }
                datainfo = xmlDoc.ChildNodes[0].ChildNodes[1];
                string conditionXpath = "";
                orderConditions = new List<int>();
                for (int i = 0; i < fields.Length; i++)
                {
                    // A null value adds no condition for its field.
                    if (values[i] == null)
                    {
                        continue;
                    }
                    // typeof(DateTime).ToString().ToLower() is system.datetime, and typeof(string)
                    // gives system.string in the same way. A system.datetime condition whose value
                    // is the encoded text of 0001-01-01 00:00:00 is dropped as well.
                    if (values[i] == XmlConvert.EncodeName("0001-01-01 00:00:00") && types[i] == (typeof(DateTime)).ToString().ToLower())
                    {
                        continue;
                    }
                    // XPath compares <, <=, > and >= as numbers, which a stored time or an encoded
                    // number is not. Such a condition on any column but a string one compares the
                    // decoded values once the XPath has picked the rows.
                    if (types[i] != (typeof(string)).ToString().ToLower() && new string[] { "<", "lt", "ilt", "<=", "le", "ile", ">", "gt", "igt", ">=", "ge", "ige" }.Contains(relation[i].ToLower()))
                    {
                        orderConditions.Add(i);
                        continue;
                    }
                    // Any other relation goes into the XPath as the operator that it names. A
                    // relation that matches no case adds no condition.
                    switch (relation[i].ToLower())
                    {
                        case "=":
                        case "eq":
                        case "ieq":
                            // Every condition ends in " and ", five characters including the
                            // trailing space, which the trim below relies on. For example, field
                            // Name with relation eq and value Bob adds "Name = 'Bob' and ".
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], "=", values[i]);
                            break;
                        case "!=":
                        case "ne":
                        case "ine":
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], "!=", values[i]);
                            break;
                        // Only system.string columns reach these ordered cases, because ordered
                        // relations on other types were set aside above. XPath still converts both
                        // sides of these operators to numbers.
                        case "<":
                        case "lt":
                        case "ilt":
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], "<", values[i]);
                            break;
                        case "<=":
                        case "le":
                        case "ile":
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], "<=", values[i]);
                            break;
                        case ">":
                        case "gt":
                        case "igt":
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], ">", values[i]);
                            break;
                        case ">=":
                        case "ge":
                        case "ige":
                            conditionXpath += string.Format("{0} {1} '{2}' and ", fields[i], ">=", values[i]);
                            break;
                        // This is a substring test on the cell's text. Because relation is
                        // lowercased first, Contains or CONTAINS also lands here.
                        case "contains":
                            conditionXpath += string.Format("contains({0} ,'{1}') and ", fields[i], values[i]);
                            break;


                    }
                }
                if (conditionXpath != "" && conditionXpath.Length > 4)
                {
                    // "Name = 'Bob' and " has 17 characters. Trim drops the trailing space, and
                    // Substring keeps 17 - 4 = 13 characters, "Name = 'Bob' ", which removes the
                    // final "and".
                    conditionXpath = conditionXpath.Trim().Substring(0, conditionXpath.Length - 4);
                }
                if (conditionXpath.Length == 0)
                {
                    // With no XPath condition left, contains(first field, '') is true for every
                    // Row, so all rows go on to the ordered checks.
                    conditionXpath = string.Format("contains({0} ,'{1}')", fields[0], "");
                }
                // The path starts at the document root with //, so it selects the same rows
                // whichever node it runs on.
                string allValudXPath = string.Format("//XmlDoc/DataInfo/Row[{0}]", conditionXpath);
                nodeList = datainfo.SelectNodes(allValudXPath);
                // All() on an empty index list is true, so with no ordered conditions every
                // selected row is kept. Otherwise a row stays only if each ordered condition
                // holds.
                rows = nodeList.Cast<XmlNode>().Where(row => orderConditions.All(i => CompareOrder(row, fields[i], relation[i], values[i], types[i]))).ToList();
                // When no row matches, the method returns null rather than an empty table.
                if (rows.Count > 0)
                {
                    result = new DataTable();
                    // The columns take the ColNames text, still encoded, and all of them are typed
                    // string.
                    foreach (XmlNode hnode in ColNames.ChildNodes)
                    {
                        result.Columns.Add(hnode.InnerText, typeof(string));
                    }

                    foreach (XmlNode hnode in rows)
                    {
                        DataRow dr = result.NewRow();
                        if (hnode.ChildNodes != null && hnode.ChildNodes.Count > 0)
                        {
                            foreach (XmlNode hchild in hnode.ChildNodes)
                            {
                                // Each cell is stored under its element name, so every child of a
                                // Row must be named like a ColNames column or the DataRow indexer
                                // throws. The text is decoded before it is stored. A Row with no
                                // children still adds a row of DBNull values.
                                dr[hchild.Name] = XmlConvert.DecodeName(hchild.InnerText);
                            }
                        }
                        result.Rows.Add(dr);

                    }


                }



            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlDoc = null;
                ColNames = null;
                datainfo = null;
                nodeList = null;
                hclfields = null;
                orderConditions = null;
                rows = null;
            }
            return result;
        }

        /// <summary>
        /// Compares the row's value in field with value (both as stored, encoded) by relation:
        /// &lt;, &lt;=, &gt; or &gt;= or their word forms, as times for a DateTime type and as
        /// numbers otherwise. A row without that field, or with it empty, does not match.
        /// </summary>
        private static bool CompareOrder(XmlNode row, string field, string relation, string value, string type)
        {
            // A bare field name as the XPath finds a direct child element of the Row.
            XmlNode cell = row.SelectSingleNode(field);
            if (cell == null || cell.InnerText == "")
            {
                return false;
            }
            // Both sides are decoded and parsed on every call, dates with the current culture's
            // formats, so a cell or value that does not parse throws FormatException out of the
            // query. For example, cells 5 and 12 compared with value 10 under gt give order -1 and
            // 1, so only 12 passes.
            int order = type == (typeof(DateTime)).ToString().ToLower()
                ? DateTime.Parse(XmlConvert.DecodeName(cell.InnerText)).CompareTo(DateTime.Parse(XmlConvert.DecodeName(value)))
                : double.Parse(XmlConvert.DecodeName(cell.InnerText)).CompareTo(double.Parse(XmlConvert.DecodeName(value)));
            switch (relation.ToLower())
            {
                case "<":
                case "lt":
                case "ilt":
                    return order < 0;
                case "<=":
                case "le":
                case "ile":
                    return order <= 0;
                case ">":
                case "gt":
                case "igt":
                    return order > 0;
                // The default covers >=, ge and ige. Only the twelve ordered relations reach this
                // method, and the other nine are handled above.
                default:
                    return order >= 0;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Replaces each element of the caller's array with its XmlConvert.EncodeName form, so the
        /// caller sees encoded strings afterwards. A null or empty array is left alone.
        /// </summary>
        public static void EncodeXmlFields(ref string[] arr)
        {
            if (arr != null && arr.Length > 0)
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    arr[i] = XmlConvert.EncodeName(arr[i]);
                }
            }
        }

        /// <summary>
        /// Encodes each dictionary's values in place but not its keys; NewXmlRow encodes the keys
        /// later, when it names the cell elements. A null or empty list is left alone.
        /// </summary>
        public static void EncodeXmlFields(ref List<Dictionary<string, string>> list)
        {
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // The keys are copied to an array first, so the loop does not enumerate the
                    // dictionary while writing to it.
                    var v = list[i].Keys.ToArray<string>();
                    foreach (var item in v)
                    {
                        list[i][item] = XmlConvert.EncodeName(list[i][item]);
                    }
                }
            }
        }



        #endregion


    }
}
