/*
 * Runs the catalog and URL entry jobs the forms perform by calling Action directly on the shipped
 * data files. ShippedData's Dispose writes the shipped bytes back, so what one test adds, edits or
 * deletes does not reach the next, and new rows get fresh GUID ids.
 */
using System;
using System.Linq;
using System.Xml;
using Xunit;

namespace UrlMgr.Tests
{
    public class CatalogJobTests : ShippedData
    {
        /// <summary>
        /// Adds a catalog with a new GUID id and returns that id; the assert fails the test at once
        /// unless AddCatalog reports one written row.
        /// </summary>
        string Add(string title, string desc)
        {
            // As CatalogMgr's 添加 builds it.
            var catalog = new Catalog { ID = Guid.NewGuid().ToString(), Title = title, Desc = desc, Creator = Environment.UserName, CreateTime = DateTime.Now };
            Assert.Equal(1, MyAction.AddCatalog(catalog));
            return catalog.ID;
        }

        [Fact]
        public void StartAndCatalogMgrListTheDefaultCatalog()
        {
            Assert.Contains(MyAction.GetAllCatalog(), c => c.ID == MySettings.MySet_DefaultCatalogID);
            // With null, GetCatalog puts no condition on the rows, so it must list the default
            // catalog just as GetAllCatalog does.
            Assert.Contains(MyAction.GetCatalog(null), c => c.ID == MySettings.MySet_DefaultCatalogID);
        }

        [Fact]
        public void SearchFindsByTitle()
        {
            Add("Work", "daily");

            // The added Desc is daily, so this match succeeds only if an empty Desc adds no
            // condition; the exact list also needs no shipped catalog titled Work.
            var found = MyAction.GetCatalog(new Catalog { Title = "Work", Desc = "" });

            Assert.Equal(new[] { "Work" }, found.Select(c => c.Title));
        }

        [Fact]
        public void AddedCatalogIsListed()
        {
            string id = Add("Study", "books");

            Assert.Contains(MyAction.GetCatalog(null), c => c.ID == id && c.Title == "Study" && c.Desc == "books");
        }

        [Fact]
        public void EditChangesThePickedCatalog()
        {
            string id = Add("Study", "books");

            // An added catalog has no Editor column yet, so this update also has to add that
            // column to the row.
            Assert.Equal(1, MyAction.SetCatalog(new Catalog { ID = id, Title = "Reading", Desc = "novels", Editor = "tester", EditTime = DateTime.Now }));

            var edited = MyAction.GetCatalog(null).Single(c => c.ID == id);
            Assert.Equal("Reading", edited.Title);
            Assert.Equal("novels", edited.Desc);
            Assert.Equal("tester", edited.Editor);
        }

        [Fact]
        public void DeleteRemovesThePickedCatalog()
        {
            string id = Add("Study", "books");

            Assert.Equal(1, MyAction.DelCatalog(new Catalog { ID = id }));

            Assert.DoesNotContain(MyAction.GetCatalog(null), c => c.ID == id);
        }

        [Fact]
        public void SetDefaultWritesMySet()
        {
            string id = Add("Study", "books");
            // The shipped id is kept so finally can set it back through the property, matching the
            // file that Dispose restores.
            string shipped = MySettings.MySet_DefaultCatalogID;

            MySettings.MySet_DefaultCatalogID = id;
            try
            {
                var doc = new XmlDocument();
                doc.Load(MySettings.MySetXmlFpath);
                Assert.Equal(id, doc.SelectSingleNode("//Config/BasicSetInfo/Node[@ID='DefaultCatalogID']").InnerText);
                // A new Main in the same process selects it too.
                Assert.Equal(id, MySettings.MySet_DefaultCatalogID);
            }
            finally
            {
                MySettings.MySet_DefaultCatalogID = shipped;
            }
        }
    }

    public class UrlNodeJobTests : ShippedData
    {
        /// <summary>
        /// Adds an entry in the default catalog; createTime lets a test place it inside or outside
        /// the history window.
        /// </summary>
        UrlNode Save(string url, DateTime createTime)
        {
            // As Main.AddUrlNode builds it and UrlNodeMgr's 保存 saves it.
            var node = new UrlNode
            {
                ID = Guid.NewGuid().ToString(),
                CatalogID = MySettings.MySet_DefaultCatalogID,
                Title = "Example",
                Desc = "Example",
                Url = url,
                SortCode = "1",
                Creator = Environment.UserName,
                CreateTime = createTime
            };
            Assert.Equal(1, MyAction.AddUrlNode(node));
            return node;
        }

        [Fact]
        public void SavedEntryIsReadByItsCatalogAndByItsID()
        {
            var node = Save("http://example.com/", DateTime.Now);

            Assert.Contains(MyAction.GetUrlNode(new UrlNode { CatalogID = node.CatalogID }), n => n.ID == node.ID && n.Title == "Example");
            Assert.Equal("http://example.com/", MyAction.GetUrlNode(new UrlNode { ID = node.ID }).Single().Url);
            Assert.Contains(MyAction.GetAllUrlNode(), n => n.ID == node.ID && n.CatalogID == node.CatalogID);
        }

        [Fact]
        public void RecentHistoryHoldsTheEntriesOfTheLastDays()
        {
            var recent = Save("http://example.com/", DateTime.Now);
            Save("http://example.org/", DateTime.Now.AddDays(-30));

            // As Main.BindUrlHistory asks.
            var found = MyAction.GetUrlNode(new UrlNode
            {
                BeginTime = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 00:00:00")).AddDays(-MySettings.QueryHistoryDay),
                EndTime = DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd 23:59:59"))
            });

            // Formatting today with fixed times and parsing it back gives midnight and the day's
            // last second; if QueryHistoryDay were 7, the window would run from midnight seven
            // days back to the end of today, so the entry 30 days old falls outside and only the
            // recent one is found, provided no shipped entry lies in that window.
            Assert.Equal(new[] { recent.ID }, found.Select(n => n.ID));
        }
    }
}
