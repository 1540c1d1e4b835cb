/*
 * Plain data holder for one catalog record; CatalogMgr also uses it as a query filter with only
 * Title and Desc set, and as a delete key with only ID set.
 */
using System;

namespace UrlMgr
{
    public class Catalog : BaseClass
    {
        public string ID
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

        public string Creator
        {
            get;
            set;
        }

        /// <summary>
        /// Being non-nullable, an unset date here holds DateTime.MinValue.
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
    }
}
