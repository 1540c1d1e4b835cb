/*
 * Maps Catalog and UrlNode objects to and from rows of two XML files whose paths come from
 * MySettings. Each public method builds index-aligned arrays of field names and values, plus
 * relation operators and type names for queries, and passes them to one of the four wrappers at
 * the bottom. Each wrapper creates a new XmlHelper, forwards the call and disposes it. Action
 * declares no fields, so no state is kept between calls. Query results come back as a DataTable
 * whose rows are trimmed, parsed into objects and sorted; updates and deletes match on the ID
 * column alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace UrlMgr
{
    /// <summary>
    /// Data-access layer over the catalog and URL-node XML stores. Every method throws whatever
    /// XmlHelper or DateTime.Parse throws; none of them swallows an error.
    /// </summary>
    public class Action : BaseClass
    {
        #region 目录

        /// <summary>
        /// 获取目录信息
        /// </summary>
        /// <returns></returns>
        public List<Catalog> GetAllCatalog()
        {
            // Both locals start as null, so a null table from GetXmlRow makes the method return
            // null instead of an empty list.
            DataTable tempDt = null;
            List<Catalog> list = null;

            // The try has only a finally block, so exceptions from the query or from parsing reach
            // the caller unchanged.
            try
            {
                // A single "contains" condition on ID with a null value is, per the GetXmlRow
                // contract, a query with no filter, so every catalog row is returned.
                string[] relation = new string[] { "contains" };

                string[] fields = new string[] { MySettings.Catalog_ID };
                // The null value is what turns the condition off; an empty string would be passed
                // on as a real search term.
                string[] values = new string[] { null };

                // This type name keeps the ToString casing ("System.String"), while the other
                // queries in this class lower-case theirs.
                string[] types = new string[] { typeof(System.String).ToString() };

                // relation, fields, values and types are matched by index, so all four arrays must
                // have the same length.
                tempDt = GetXmlRow(MySettings.CatalogXmlFpath, relation, fields, values, types);

                // A table with zero rows still yields an empty, non-null list; only a null table
                // yields null.
                if (tempDt != null)
                {
                    list = new List<Catalog>();

                    foreach (DataRow rowTemp in tempDt.Rows)
                    {
                        // Every column is converted with ToString().Trim(), so stray whitespace in
                        // the XML never reaches the object. CreateTime goes through DateTime.Parse
                        // with the current culture, so an empty or malformed value throws
                        // FormatException and ends the whole read.
                        Catalog catalog = new Catalog()
                        {
                            ID = rowTemp[MySettings.Catalog_ID].ToString().Trim(),
                            Title = rowTemp[MySettings.Catalog_Title].ToString().Trim(),
                            Desc = rowTemp[MySettings.Catalog_Desc].ToString().Trim(),
                            Creator = rowTemp[MySettings.Catalog_Creator].ToString().Trim(),
                            CreateTime = DateTime.Parse(rowTemp[MySettings.Catalog_CreateTime].ToString().Trim()),
                            Editor = rowTemp[MySettings.Catalog_Editor].ToString().Trim()
                        };

                        // EditTime may be blank because new catalogs are saved without it; the
                        // check skips parsing and leaves EditTime at its default
                        // (DateTime.MinValue).
                        if (rowTemp[MySettings.Catalog_EditTime].ToString().Trim() != "")
                        {
                            catalog.EditTime = DateTime.Parse(rowTemp[MySettings.Catalog_EditTime].ToString().Trim());
                        }

                        list.Add(catalog);
                    }

                    // Sorts by Title with the default culture-aware string comparer. List.Sort is
                    // not stable, so catalogs with equal titles may come back in any order.
                    list.Sort(delegate(Catalog x,Catalog y)
                    {
                        return Comparer<string>.Default.Compare(x.Title,y.Title);
                    });
                }

                // The list reference is evaluated here before the finally runs, so clearing the
                // local afterwards does not affect what the caller receives.
                return list;
            }
            finally
            {
                // Clearing these locals changes no result; the returned list and the DataTable
                // stay reachable through the caller if it holds them.
                tempDt = null;
                list = null;
            }
        }
        
        /// <summary>
        /// 获取Catalog
        /// </summary>
        /// <param name="Catalog"></param>
        /// <returns></returns>
        public List<Catalog> GetCatalog(Catalog obj)
        {
            // A null filter becomes an empty Catalog whose string properties and dates are all at
            // their defaults. Those defaults flow into the value array below as null or MinValue,
            // which is then mapped to null.
            if (obj == null)
            {
                obj = new Catalog();
            }

            DataTable tempDt = null;
            List<Catalog> list = null;

            try
            {
                // Seven conditions aligned with the seven fields: exact match on ID, substring
                // match on Title, Desc, Creator and Editor, and a range check with CreateTime >=
                // and EditTime <=.
                string[] relation = new string[] { "=", "contains", "contains", "contains", ">=", "contains", "<=" };

                string[] fields = new string[] { MySettings.Catalog_ID, MySettings.Catalog_Title, MySettings.Catalog_Desc, MySettings.Catalog_Creator, MySettings.Catalog_CreateTime, MySettings.Catalog_Editor, MySettings.Catalog_EditTime };
                // Unset dates (MinValue) become null so that bound is dropped. Example: a filter
                // with only Title = "Dev" yields {null, "Dev", null, null, null, null, null}, and
                // the single active condition is Title contains "Dev".
                string[] values = new string[] { obj.ID, obj.Title,  obj.Desc,  obj.Creator, 
                                                 obj.CreateTime == DateTime.MinValue ? null : obj.CreateTime.ToString(MySettings.TimeLong24HHFormat), 
                                                 obj.Editor, 
                                                 obj.EditTime == DateTime.MinValue ? null : obj.EditTime.ToString(MySettings.TimeLong24HHFormat) 
                                               };

                // Lower-cased CLR names ("system.string", "system.datetime") tell GetXmlRow how to
                // compare each value; the two DateTime entries line up with CreateTime and
                // EditTime.
                string[] types = new string[] { typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.DateTime).ToString().ToLower(),
                                                typeof(System.String).ToString().ToLower(),
                                                typeof(System.DateTime).ToString().ToLower()
                                              };

                // The table's rows are turned into Catalog objects the same way GetAllCatalog does
                // it, so the two methods must change together if a column is added.
                tempDt = GetXmlRow(MySettings.CatalogXmlFpath, relation, fields, values, types);

                if (tempDt != null)
                {
                    list = new List<Catalog>();

                    foreach (DataRow rowTemp in tempDt.Rows)
                    {
                        Catalog catalog = new Catalog()
                        {
                            ID = rowTemp[MySettings.Catalog_ID].ToString().Trim(),
                            Title = rowTemp[MySettings.Catalog_Title].ToString().Trim(),
                            Desc = rowTemp[MySettings.Catalog_Desc].ToString().Trim(),
                            Creator = rowTemp[MySettings.Catalog_Creator].ToString().Trim(),
                            CreateTime = DateTime.Parse(rowTemp[MySettings.Catalog_CreateTime].ToString().Trim()),
                            Editor = rowTemp[MySettings.Catalog_Editor].ToString().Trim()
                        };

                        if (rowTemp[MySettings.Catalog_EditTime].ToString().Trim() != "")
                        {
                            catalog.EditTime = DateTime.Parse(rowTemp[MySettings.Catalog_EditTime].ToString().Trim());
                        }

                        list.Add(catalog);
                    }

                    // Sorted by Title like GetAllCatalog, so a filtered result keeps the same
                    // order as the full list.
                    list.Sort(delegate(Catalog x, Catalog y)
                    {
                        return Comparer<string>.Default.Compare(x.Title, y.Title);
                    }); 
                }

                return list;
            }
            finally
            {
                tempDt = null;
                list = null;
            }
        }

        /// <summary>
        /// 新增Catalog
        /// </summary>
        /// <param name="Catalog"></param>
        /// <returns></returns>
        public int AddCatalog(Catalog obj)
        {
            // count holds the number XmlHelper reports for the insert; it stays 0 only if the call
            // returns 0, since an exception skips the return.
            int count = 0;

            string[] fields = null;
            List<Dictionary<string, string>> newValues = null;

            try
            {
                //新增
                fields = new string[] { MySettings.Catalog_ID, MySettings.Catalog_Title, MySettings.Catalog_Desc, MySettings.Catalog_Creator, MySettings.Catalog_CreateTime, MySettings.Catalog_Editor, MySettings.Catalog_EditTime };

                // One dictionary in the list means one new row; the helper's signature allows
                // several rows per call.
                newValues = new List<Dictionary<string, string>>();
                newValues.Add(new Dictionary<string, string>());
                newValues[0].Add(MySettings.Catalog_ID, obj.ID);
                newValues[0].Add(MySettings.Catalog_Title, obj.Title);
                newValues[0].Add(MySettings.Catalog_Desc, obj.Desc);
                newValues[0].Add(MySettings.Catalog_Creator, obj.Creator);
                // Only five keys are filled although fields names seven; Editor and EditTime get
                // no entry at creation. Dictionary.Add throws ArgumentException if two MySettings
                // column names are equal.
                newValues[0].Add(MySettings.Catalog_CreateTime, obj.CreateTime.ToString(MySettings.TimeLong24HHFormat));

                // The path passed is the same one GetAllCatalog and GetCatalog read, so a catalog
                // added here is visible to the next query.
                count = NewXmlRow(MySettings.CatalogXmlFpath, fields, newValues, true);
            }
            catch (Exception ex)
            {
                // Rethrows after the finally has run; the caller sees the helper's exception type.
                throw ex;
            }
            finally
            {
                fields = null;
                newValues = null;
            }

            return count;
        }
        /// <summary>
        /// 修改Catalog
        /// </summary>
        /// <param name="Catalog"></param>
        /// <returns></returns>
        public int SetCatalog(Catalog obj)
        {
            int count = 0;

            string[] primaryKeys = null;
            string[] primaryValues = null;

            string[] fields = null;
            string[] values = null;

            try
            {
                //修改
                primaryKeys = new string[] { MySettings.Catalog_ID };
                // Rows are matched on ID only, so obj.ID must already be set. A null or unknown ID
                // is passed through as given, and the resulting count depends on XmlHelper.
                primaryValues = new string[] { obj.ID };

                fields = new string[] { MySettings.Catalog_Title, MySettings.Catalog_Desc, MySettings.Catalog_Editor, MySettings.Catalog_EditTime };
                // ID, Creator and CreateTime are not in this list, so an update never changes
                // them. EditTime is always formatted; if the caller never set it,
                // DateTime.MinValue is written and later parsed back as that value.
                values = new string[] { obj.Title,  obj.Desc, obj.Editor, obj.EditTime.ToString(MySettings.TimeLong24HHFormat) };

                // Returns XmlHelper's count of changed rows; callers can compare it with 0 to tell
                // whether the ID existed.
                count = UpdateXmlRow(MySettings.CatalogXmlFpath, primaryKeys, primaryValues, fields, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                primaryKeys = null;
                primaryValues = null;

                fields = null;
                values = null;
            }

            return count;
        }
        /// <summary>
        /// 删除Catalog
        /// </summary>
        /// <param name="Catalog"></param>
        /// <returns></returns>
        public int DelCatalog(Catalog obj)
        {
            int count = 0;

            string[] primaryKeys = null;
            string[] primaryValues = null;

            try
            {
                //删除
                primaryKeys = new string[] { MySettings.Catalog_ID };
                // Delete uses only obj.ID; every other property of obj is ignored.
                primaryValues = new string[] { obj.ID };

                // Removes only the catalog row. UrlNode rows carrying this CatalogID are not
                // touched by this method.
                count = DeleteXmlRow(MySettings.CatalogXmlFpath, primaryKeys, primaryValues);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                primaryKeys = null;
                primaryValues = null;
            }

            return count;
        }

        #endregion
     
        #region Url节点

        /// <summary>
        /// 获取Url节点信息
        /// </summary>
        /// <returns></returns>
        public List<UrlNode> GetAllUrlNode()
        {
            DataTable tempDt = null;
            List<UrlNode> list = null;

            try
            {
                // Same unfiltered query as GetAllCatalog: one null "contains" condition on ID
                // returns every URL-node row.
                string[] relation = new string[] { "contains" };

                string[] fields = new string[] { MySettings.UrlNode_ID };
                string[] values = new string[] { null };

                string[] types = new string[] { typeof(System.String).ToString().ToLower() };

                // A null table makes the method return null; zero rows give an empty list.
                tempDt = GetXmlRow(MySettings.UrlNodeXmlFpath, relation, fields, values, types);

                if (tempDt != null)
                {
                    list = new List<UrlNode>();

                    // Each row becomes a UrlNode whose fields are trimmed strings. ParentID and
                    // SortCode stay strings here, and CreateTime must parse or the whole read
                    // fails with FormatException.
                    foreach (DataRow rowTemp in tempDt.Rows)
                    {
                        UrlNode urlNode = new UrlNode()
                        {
                            ID = rowTemp[MySettings.UrlNode_ID].ToString().Trim(),
                            CatalogID = rowTemp[MySettings.UrlNode_CatalogID].ToString().Trim(),

                            ParentID = rowTemp[MySettings.UrlNode_ParentID].ToString().Trim(),
                            SortCode = rowTemp[MySettings.UrlNode_SortCode].ToString().Trim(),
                            Title = rowTemp[MySettings.UrlNode_Title].ToString().Trim(),
                            Desc = rowTemp[MySettings.UrlNode_Desc].ToString().Trim(),
                            Url = rowTemp[MySettings.UrlNode_Url].ToString().Trim(),

                            Creator = rowTemp[MySettings.UrlNode_Creator].ToString().Trim(),
                            CreateTime = DateTime.Parse(rowTemp[MySettings.UrlNode_CreateTime].ToString().Trim()),
                            Editor = rowTemp[MySettings.UrlNode_Editor].ToString().Trim(),
                            Demo = rowTemp[MySettings.UrlNode_Demo].ToString().Trim()
                        };

                        // EditTime is optional because AddUrlNode does not supply it, so a blank
                        // value leaves the property at DateTime.MinValue.
                        if (rowTemp[MySettings.UrlNode_EditTime].ToString().Trim() != "")
                        {
                            urlNode.EditTime = DateTime.Parse(rowTemp[MySettings.UrlNode_EditTime].ToString().Trim());
                        }

                        list.Add(urlNode);
                    }

                    // Ordered by Title, while the filtered GetUrlNode orders by ParentID.
                    list.Sort(delegate(UrlNode x, UrlNode y)
                    {
                        return Comparer<string>.Default.Compare(x.Title, y.Title);
                    });
                }

                return list;
            }
            finally
            {
                tempDt = null;
                list = null;
            }
        }

        /// <summary>
        /// 获取UrlNode信息
        /// </summary>
        /// <param name="UrlNode"></param>
        /// <returns></returns>
        public List<UrlNode> GetUrlNode(UrlNode obj)
        {
            // obj is read directly with no null substitution, so callers must pass a filter
            // object; use an empty UrlNode to leave every condition off.
            DataTable tempDt = null;
            List<UrlNode> list = null;

            try
            {
                // Nine conditions: exact match on ID and ParentID, substring match on CatalogID,
                // SortCode, Title, Desc and Url, then a lower and an upper time bound.
                string[] relation = new string[] { "=", "contains", "=", "contains", "contains", "contains", "contains", ">=", "<=" };

                // The two time conditions name MySettings.Catalog_CreateTime, not a UrlNode column
                // constant, and both share that one field.
                string[] fields = new string[] { MySettings.UrlNode_ID, MySettings.UrlNode_CatalogID, MySettings.UrlNode_ParentID, MySettings.UrlNode_SortCode, MySettings.UrlNode_Title, MySettings.UrlNode_Desc, MySettings.UrlNode_Url, MySettings.Catalog_CreateTime, MySettings.Catalog_CreateTime };
                // As in GetCatalog, a BeginTime or EndTime that was never set (MinValue) is sent as
                // null, which leaves that bound out of the search.
                string[] values = new string[] { obj.ID, obj.CatalogID, obj.ParentID, obj.SortCode, obj.Title, obj.Desc, obj.Url, 
                                                 obj.BeginTime == DateTime.MinValue ? null : obj.BeginTime.ToString(MySettings.TimeLong24HHFormat), 
                                                 obj.EndTime == DateTime.MinValue ? null : obj.EndTime.ToString(MySettings.TimeLong24HHFormat) };

                // Seven string comparisons followed by two DateTime comparisons, matching the
                // relation and field order above.
                string[] types = new string[] { typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.String).ToString().ToLower(), 
                                                typeof(System.DateTime).ToString().ToLower(),
                                                typeof(System.DateTime).ToString().ToLower()
                                              };

                // Row-to-object conversion below matches GetAllUrlNode field for field.
                tempDt = GetXmlRow(MySettings.UrlNodeXmlFpath, relation, fields, values, types);

                if (tempDt != null)
                {
                    list = new List<UrlNode>();

                    foreach (DataRow rowTemp in tempDt.Rows)
                    {
                        UrlNode urlNode = new UrlNode()
                        {
                            ID = rowTemp[MySettings.UrlNode_ID].ToString().Trim(),
                            CatalogID = rowTemp[MySettings.UrlNode_CatalogID].ToString().Trim(),

                            ParentID = rowTemp[MySettings.UrlNode_ParentID].ToString().Trim(),
                            SortCode = rowTemp[MySettings.UrlNode_SortCode].ToString().Trim(),
                            Title = rowTemp[MySettings.UrlNode_Title].ToString().Trim(),
                            Desc = rowTemp[MySettings.UrlNode_Desc].ToString().Trim(),
                            Url = rowTemp[MySettings.UrlNode_Url].ToString().Trim(),

                            Creator = rowTemp[MySettings.UrlNode_Creator].ToString().Trim(),
                            CreateTime = DateTime.Parse(rowTemp[MySettings.UrlNode_CreateTime].ToString().Trim()),
                            Editor = rowTemp[MySettings.UrlNode_Editor].ToString().Trim(),
                            Demo = rowTemp[MySettings.UrlNode_Demo].ToString().Trim()
                        };

                        if (rowTemp[MySettings.UrlNode_EditTime].ToString().Trim() != "")
                        {
                            urlNode.EditTime = DateTime.Parse(rowTemp[MySettings.UrlNode_EditTime].ToString().Trim());
                        }

                        list.Add(urlNode);
                    }

                    // Sorted by ParentID with string comparison, so children of the same parent
                    // end up next to each other, but "10" sorts before "9". Order within a parent
                    // is not defined, because SortCode is not used and List.Sort is unstable.
                    list.Sort(delegate(UrlNode x, UrlNode y)
                    {
                        return Comparer<string>.Default.Compare(x.ParentID, y.ParentID);
                    });
                }

                return list;
            }
            finally
            {
                tempDt = null;
                list = null;
            }
        }

        /// <summary>
        /// 新增UrlNode
        /// </summary>
        /// <param name="UrlNode"></param>
        /// <returns></returns>
        public int AddUrlNode(UrlNode obj)
        {
            // Holds the count XmlHelper reports for the insert.
            int count = 0;

            string[] fields = null;
            List<Dictionary<string, string>> newValues = null;

            try
            {
                //新增
                fields = new string[] { MySettings.UrlNode_ID, MySettings.UrlNode_CatalogID, MySettings.UrlNode_ParentID, MySettings.UrlNode_SortCode, MySettings.UrlNode_Title, MySettings.UrlNode_Desc, MySettings.UrlNode_Url, MySettings.UrlNode_Creator, MySettings.UrlNode_CreateTime, MySettings.UrlNode_Editor, MySettings.UrlNode_EditTime, MySettings.UrlNode_Demo };

                // A single dictionary, so exactly one row is requested.
                newValues = new List<Dictionary<string, string>>();
                newValues.Add(new Dictionary<string, string>());
                newValues[0].Add(MySettings.UrlNode_ID, obj.ID);
                newValues[0].Add(MySettings.UrlNode_CatalogID, obj.CatalogID);

                newValues[0].Add(MySettings.UrlNode_ParentID, obj.ParentID);
                newValues[0].Add(MySettings.UrlNode_SortCode, obj.SortCode);
                newValues[0].Add(MySettings.UrlNode_Title, obj.Title);
                newValues[0].Add(MySettings.UrlNode_Desc, obj.Desc);
                newValues[0].Add(MySettings.UrlNode_Url, obj.Url);

                newValues[0].Add(MySettings.UrlNode_Creator, obj.Creator);
                newValues[0].Add(MySettings.UrlNode_CreateTime, obj.CreateTime.ToString(MySettings.TimeLong24HHFormat));
                // Ten of the twelve named fields get values; Editor and EditTime are left out,
                // which is why readers treat a blank EditTime as unset.
                newValues[0].Add(MySettings.UrlNode_Demo, obj.Demo);

                // Writes to the same file that GetAllUrlNode and GetUrlNode read.
                count = NewXmlRow(MySettings.UrlNodeXmlFpath, fields, newValues, true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                fields = null;
                newValues = null;
            }

            return count;
        }

        /// <summary>
        /// 修改UrlNode
        /// </summary>
        /// <param name="UrlNode"></param>
        /// <returns></returns>
        public int SetUrlNode(UrlNode obj)
        {
            // Holds XmlHelper's count of changed rows.
            int count = 0;

            string[] primaryKeys = null;
            string[] primaryValues = null;

            string[] fields = null;
            string[] values = null;

            try
            {
                //修改
                primaryKeys = new string[] { MySettings.UrlNode_ID };
                // Match key is ID alone, so obj.ID must identify the node to change.
                primaryValues = new string[] { obj.ID };

                fields = new string[] { MySettings.UrlNode_ParentID, MySettings.UrlNode_SortCode, MySettings.UrlNode_Title, MySettings.UrlNode_Desc, MySettings.UrlNode_Url, MySettings.UrlNode_Editor, MySettings.UrlNode_EditTime, MySettings.UrlNode_Demo };
                // CatalogID, Creator and CreateTime are not updated, so a node cannot be moved to
                // another catalog through this method. EditTime is written even if it is still
                // MinValue.
                values = new string[] { obj.ParentID, obj.SortCode, obj.Title, obj.Desc, obj.Url,  obj.Editor, obj.EditTime.ToString(MySettings.TimeLong24HHFormat), obj.Demo };

                // The fields and values arrays must stay the same length and in the same order,
                // since they are paired by index.
                count = UpdateXmlRow(MySettings.UrlNodeXmlFpath, primaryKeys, primaryValues, fields, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                primaryKeys = null;
                primaryValues = null;

                fields = null;
                values = null;
            }

            return count;
        }

        /// <summary>
        /// 删除UrlNode
        /// </summary>
        /// <param name="UrlNode"></param>
        /// <returns></returns>
        public int DelUrlNode(UrlNode obj)
        {
            int count = 0;

            string[] primaryKeys = null;
            string[] primaryValues = null;

            try
            {
                //删除
                primaryKeys = new string[] { MySettings.UrlNode_ID };
                // Only the ID is used to find the row to delete.
                primaryValues = new string[] { obj.ID };

                // Deletes only this node's own row; rows whose ParentID equals this ID are left as
                // they are.
                count = DeleteXmlRow(MySettings.UrlNodeXmlFpath, primaryKeys, primaryValues);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                primaryKeys = null;
                primaryValues = null;
            }

            return count;
        }

        #endregion

        #region 辅助

        /// <summary>
        /// 新增XML行
        /// </summary>
        /// <param name="fpath">相对路径</param>
        /// <param name="fields">新增字段名数组</param>
        /// <param name="values">新增字段值数组</param>
        /// <param name="isCreateNew">是否创建新文件 true|false</param>
        /// <returns>操作数</returns>
        public int NewXmlRow(string fpath, string[] fields, List<Dictionary<string, string>> values, bool isCreateNew)
        {
            // A new XmlHelper is built per call, so nothing is cached between operations.
            XmlHelper xmlHelperObj = null;
            int resInt = 0;

            try
            {
                xmlHelperObj = new XmlHelper();
                // fpath, fields, values and isCreateNew are passed through unchanged; the Catalog
                // and UrlNode methods always pass true for isCreateNew.
                resInt = xmlHelperObj.NewXmlRow(fpath, fields, values, isCreateNew);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Dispose runs after both success and failure, before the rethrow in the catch
                // block reaches the caller.
                xmlHelperObj.Dispose();
            }

            return resInt;
        }

        /// <summary>
        /// 删除XML行
        /// </summary>
        /// <param name="fpath">相对路径</param>
        /// <param name="primaryKeys">设置条件的字段名数组</param>
        /// <param name="primaryValues">设置条件的字段值数组</param>
        /// <returns>操作数</returns>
        public int DeleteXmlRow(string fpath, string[] primaryKeys, string[] primaryValues)
        {
            XmlHelper xmlHelperObj = null;
            int resInt = 0;

            try
            {
                xmlHelperObj = new XmlHelper();
                // Returns the helper's affected-row count unchanged.
                resInt = xmlHelperObj.DeleteXmlRow(fpath, primaryKeys, primaryValues);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlHelperObj.Dispose();
            }

            return resInt;
        }

        /// <summary>
        /// 修改XML行
        /// </summary>
        /// <param name="fpath">相对路径</param>
        /// <param name="primaryKeys">设置条件的字段名数组</param>
        /// <param name="primaryValues">设置条件的字段值数组</param>
        /// <param name="fields">修改字段名数组</param>
        /// <param name="values">修改字段值数组</param>
        /// <returns>操作数</returns>
        public int UpdateXmlRow(string fpath, string[] primaryKeys, string[] primaryValues, string[] fields, string[] values)
        {
            XmlHelper xmlHelperObj = null;
            int resInt = 0;

            try
            {
                xmlHelperObj = new XmlHelper();
                // The five arrays go to XmlHelper as given; this wrapper does no checks of its
                // own.
                resInt = xmlHelperObj.UpdateXmlRow(fpath, primaryKeys, primaryValues, fields, values);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlHelperObj.Dispose();
            }

            return resInt;
        }

         /// <summary>
        /// 查询XML
        /// </summary>
        /// <param name="fpath">相对路径</param>
        /// <param name="fields">查询-条件字段名</param>
        /// <param name="values">查询-条件字段值是null时，相当于查询全部XML行数据</param>
        /// <param name="types">查询-条件字段值相对应的类型 => sbyte[byte] int[uint[uint32]] long[ulong[uint64]] short[ushort[uint16]] float double char bool object[clrobject] string decimal datetime</param>
        /// <returns>数据集</returns>
        public DataTable GetXmlRow(string fpath, string[] relation, string[] fields, string[] values, string[] types)
        {
            // relation is not listed in the XML doc above; it carries one operator per field ("=",
            // "contains", ">=", "<=" in this class).
            XmlHelper xmlHelperObj = null;
            DataTable tableIns = null;

            try
            {
                xmlHelperObj = new XmlHelper();
                // A null entry in values leaves that condition out, per the parameter description;
                // the queries above rely on this to build optional filters.
                tableIns = xmlHelperObj.GetXmlRow(fpath, relation, fields, values, types);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                xmlHelperObj.Dispose();
            }

            // The table may be null; the callers above then return null instead of a list.
            return tableIns;
        }

        #endregion

    }
}
