/*
 * Checks XmlHelper's rules through the methods Action exposes: when a missing file is made, which
 * column names a row may carry, how conditions and value types compare, when a delete or update is
 * refused, and how a missing or malformed file and special characters are handled. Tests work on
 * the shipped files, which ShippedData restores, or on a temp file they delete themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace UrlMgr.Tests
{
    /// <summary>
    /// XmlHelper's rules, through Action as the program calls it. (UpdateXmlRow adding a column that
    /// the row lacks is gone through by CatalogJobTests.EditChangesThePickedCatalog: an added
    /// catalog has no Editor until it is edited.)
    /// </summary>
    public class XmlHelperTests : ShippedData
    {
        static UrlNode Entry()
        {
            // Each call makes a new GUID id, so one test can add several entries; the other fields
            // stay fixed.
            return new UrlNode { ID = Guid.NewGuid().ToString(), CatalogID = "c1", ParentID = "", SortCode = "1", Title = "Example", Url = "http://example.com/", Creator = "tester", CreateTime = DateTime.Now };
        }

        [Fact]
        public void NewRowMakesAMissingFileOnlyWhenAskedTo()
        {
            File.Delete(MySettings.UrlNodeXmlFpath);
            var row = new List<Dictionary<string, string>> { new Dictionary<string, string> { { MySettings.UrlNode_ID, "x" } } };

            // A last argument of false forbids creating the file, so with the file deleted the
            // call throws and leaves no file behind.
            Assert.ThrowsAny<Exception>(() => MyAction.NewXmlRow(MySettings.UrlNodeXmlFpath, new[] { MySettings.UrlNode_ID }, row, false));
            Assert.False(File.Exists(MySettings.UrlNodeXmlFpath));

            // AddUrlNode asks for it: the new file has every column, as the readers need.
            var node = Entry();
            Assert.Equal(1, MyAction.AddUrlNode(node));
            Assert.Equal("Example", MyAction.GetUrlNode(new UrlNode { ID = node.ID }).Single().Title);
        }

        [Fact]
        public void NewRowTakesAColumnNameThatIsNoXmlName()
        {
            string fpath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var row = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "my col", "x" } } };
            try
            {
                // The space makes my col an invalid XML element name, yet the row is written and
                // found again under the same name; a temp file keeps the shipped data out of this
                // test.
                Assert.Equal(1, MyAction.NewXmlRow(fpath, new[] { "my col" }, row, true));

                // GetXmlRow takes parallel arrays of relation, field, value and type, one entry
                // per condition.
                Assert.Equal(1, MyAction.GetXmlRow(fpath, new[] { "=" }, new[] { "my col" }, new[] { "x" }, new[] { "system.string" }).Rows.Count);
            }
            finally
            {
                File.Delete(fpath);
            }
        }

        [Fact]
        public void ReadTakesRelationWordsAndComparesNumbersAsNumbers()
        {
            var nine = Entry();
            nine.SortCode = "9";
            var ten = Entry();
            ten.SortCode = "10";
            MyAction.AddUrlNode(nine);
            MyAction.AddUrlNode(ten);
            Func<string, string, string, string, IEnumerable<object>> ids = (relation, field, value, type) =>
                MyAction.GetXmlRow(MySettings.UrlNodeXmlFpath, new[] { relation }, new[] { field }, new[] { value }, new[] { type }).Rows.Cast<DataRow>().Select(r => r[MySettings.UrlNode_ID]);

            Assert.Equal(new object[] { ten.ID }, ids("eq", MySettings.UrlNode_ID, ten.ID, "system.string"));
            // With system.int32 the codes compare as numbers: 9 < 10 holds, so only nine matches,
            // though as text 10 sorts before 9; eq and gt are taken like = and >.
            Assert.Equal(new object[] { nine.ID }, ids("<", MySettings.UrlNode_SortCode, "10", "system.int32"));
            Assert.Equal(new object[] { ten.ID }, ids("gt", MySettings.UrlNode_SortCode, "9", "system.int32"));
        }

        [Fact]
        public void NewRowRefusesAnUndeclaredColumn()
        {
            byte[] before = File.ReadAllBytes(MySettings.CatalogXmlFpath);
            var row = new List<Dictionary<string, string>> { new Dictionary<string, string> { { MySettings.Catalog_ID, "x" }, { "Color", "red" } } };

            // Color is not a column the catalog file declares, so the row is refused and the file
            // bytes stay as they were.
            Assert.ThrowsAny<Exception>(() => MyAction.NewXmlRow(MySettings.CatalogXmlFpath, new[] { MySettings.Catalog_ID, "Color" }, row, true));

            Assert.Equal(before, File.ReadAllBytes(MySettings.CatalogXmlFpath));
        }

        [Fact]
        public void DeleteAndUpdateLeaveTheFileWhenMoreThanOneRowMatches()
        {
            MyAction.AddCatalog(new Catalog { ID = Guid.NewGuid().ToString(), Title = "Twin", CreateTime = DateTime.Now });
            MyAction.AddCatalog(new Catalog { ID = Guid.NewGuid().ToString(), Title = "Twin", CreateTime = DateTime.Now });
            byte[] before = File.ReadAllBytes(MySettings.CatalogXmlFpath);

            // Both Twin rows match, so delete and update each report 0 rows and write nothing,
            // leaving the file byte for byte the same.
            Assert.Equal(0, MyAction.DeleteXmlRow(MySettings.CatalogXmlFpath, new[] { MySettings.Catalog_Title }, new[] { "Twin" }));
            Assert.Equal(0, MyAction.UpdateXmlRow(MySettings.CatalogXmlFpath, new[] { MySettings.Catalog_Title }, new[] { "Twin" }, new[] { MySettings.Catalog_Desc }, new[] { "changed" }));

            Assert.Equal(before, File.ReadAllBytes(MySettings.CatalogXmlFpath));
        }

        [Fact]
        public void ReadRefusesAMissingFileAndOneOfTheWrongShape()
        {
            File.Delete(MySettings.CatalogXmlFpath);
            // A missing file surfaces as FileNotFoundException, not as an empty list.
            Assert.Throws<FileNotFoundException>(() => MyAction.GetAllCatalog());

            File.WriteAllText(MySettings.CatalogXmlFpath, "<XmlDoc><DataInfo></DataInfo></XmlDoc>");
            // Well-formed XML without the expected structure gives a plain Exception with this
            // exact message.
            Assert.Equal("XmlDocument is error format!", Assert.Throws<Exception>(() => MyAction.GetAllCatalog()).Message);
        }

        [Fact]
        public void ReadGivesTextBackAsWrittenAndNullForNoMatch()
        {
            MyAction.AddCatalog(new Catalog { ID = Guid.NewGuid().ToString(), Title = "Tom & Jerry <1940>", Desc = "cat  and mouse", CreateTime = DateTime.Now });

            var found = MyAction.GetCatalog(new Catalog { Title = "Tom & Jerry <1940>" }).Single();

            // The ampersand, the angle brackets and the doubled space come back from the file
            // unchanged.
            Assert.Equal("cat  and mouse", found.Desc);
            // No match gives null, not an empty list.
            Assert.Null(MyAction.GetCatalog(new Catalog { Title = "Nobody" }));
        }
    }
}
