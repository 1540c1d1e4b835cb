/*
 * Plain data holder for one URL record: its own ID, the ID of its catalog, a parent ID, a sort
 * code, title, description, address, a Demo field and creation and edit audit fields. Unlike the
 * other fields, BeginTime and EndTime have no matching UrlNode_* field name in MySettings.
 */
using System;

namespace UrlMgr
{
    public class UrlNode : BaseClass
    {
        public string ID
        {
            get;
            set;
        }

        public string CatalogID
        {
            get;
            set;
        }

        public string ParentID 
        {
            get;
            set;
        }

        public string SortCode 
        {
            get;
            set;
        }

        public string Title 
        {
            get;
            set;
        }

        public string Desc 
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        public string Creator 
        {
            get;
            set;
        }

        /// <summary>
        /// CreateTime and EditTime are non-nullable, so an unset one holds DateTime.MinValue.
        /// </summary>
        public DateTime CreateTime
        {
            get;
            set;
        }

        public string Editor
        {
            get;
            set;
        }

        public DateTime EditTime 
        {
            get;
            set;
        }

        public string Demo
        {
            get;
            set;
        }


        public DateTime BeginTime
        {
            get;
            set;
        }

        public DateTime EndTime
        {
            get;
            set;
        }
    }
}
