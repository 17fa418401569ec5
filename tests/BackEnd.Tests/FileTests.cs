/*
 * Tests the file service: record round trips, extension normalisation and validation on save,
 * saving a whole list, and the foreign-key filters. Those filters find files through an
 * editor-criteria link, through a statement's reference-file link, or through the MD5 value.
 */
using System;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    public class FileTests : DbTest
    {
        [Fact]
        public void RecordsOfFilesSaveLoadSearchAndDelete()
        {
            Crud.Check(new CSFile(), s => new CEFile { Name = s });
        }

        [Fact]
        public void SaveNormalisesTheExtensionAndValidates()
        {
            CSFile svc = new CSFile();
            // The extension is taken from the name without its dot ("report.pdf" gives "pdf"). An
            // explicit ".png" overrides the name's ".gif" and loses its dot, and a name without a
            // dot gives "".
            Assert.Equal("pdf", svc.GetByPrimaryKey(0, svc.Save(0, null, new CEFile { Name = "report.pdf" }, "").FileID).Extension);
            Assert.Equal("png", svc.Save(0, null, new CEFile { Name = "x.gif", Extension = ".png" }, "").Extension);
            Assert.Equal("", svc.Save(0, null, new CEFile { Name = "readme" }, "").Extension);
            string tag = Unique("bad");
            // A file with no Name fails with InvalidOperationException, and the next line shows
            // that no row with that MD5 tag was stored.
            Assert.Throws<InvalidOperationException>(() => svc.Save(0, null, new CEFile { ExternalMD5 = tag }, ""));
            Assert.Empty(svc.GetByForeignKey(0, -1, 0, 0, tag, -1));
        }

        [Fact]
        public void SaveAllSavesEveryFileOfTheList()
        {
            string tag = Unique("all");
            CEFiles list = new CEFiles { new CEFile { Name = tag + ".a" }, new CEFile { Name = tag + ".b" } };
            // SaveAll returns the same list instance it was given and fills in each file's FileID.
            Assert.Same(list, new CSFile().SaveAll(0, null, list, "", null));
            Assert.All(list, f => Assert.NotEqual(0, f.FileID));
            Assert.Equal(2, new CSFile().GetSearch(0, tag, 0, 0).Count);
        }

        [Fact]
        public void FileFiltersSelectTheFilesOfOneOwner()
        {
            CSFile svc = new CSFile();
            string md5 = Unique("md5");
            CEFile a = svc.Save(0, null, new CEFile { Name = "a.txt", ExternalMD5 = md5, IsExternal = true }, "");
            CEFile b = svc.Save(0, null, new CEFile { Name = "b.txt" }, "");
            int criteria = new CSEditorCriteria().Save(0, null, new CEEditorCriteria { Name = "files" }, "").EditorCriteriaID;
            int link = new CSEditorCriteriaFile().Save(0, null, new CEEditorCriteriaFile { EditorCriteriaID = criteria, FileID = a.FileID }, "").EditorCriteriaFileID;
            int statement = new CSStatement().Save(0, null, new CEStatement { Name = "files" }, "").StatementID;
            new CSReferenceFile().Save(0, null, new CEReferenceFile { StatementID = statement, FileID = b.FileID }, "");

            // The third and fourth arguments select the owner: 1 means an editor criteria id and 2
            // means a statement id. The criteria result also carries the criteria id and the link
            // id.
            CEFile ofCriteria = svc.GetByForeignKey(0, -1, criteria, 1, null, -1).Single();
            Assert.Equal(a.FileID, ofCriteria.FileID);
            Assert.Equal(new[] { criteria, link }, new[] { ofCriteria.EditorCriteriaID, ofCriteria.EditorCriteriaFileID });
            Assert.Equal(b.FileID, svc.GetByForeignKey(0, -1, statement, 2, null, -1).Single().FileID);
            // a is the only row carrying this md5 and it is external. The call with 1 and 1 finds
            // it, while the call with 0 and -1 returns nothing.
            Assert.Equal(a.FileID, svc.GetByForeignKey(0, 1, 0, 0, md5, 1).Single().FileID);
            Assert.Empty(svc.GetByForeignKey(0, 0, 0, 0, md5, -1));
            // The paged search variant searches by the name prefix "b." under statement ownership
            // and sorts by Name.
            Assert.Equal(b.FileID, svc.GetSearchByForeignKey(0, 0, statement, 2, null, 0, "b.", 0, 0, enColFile.Name, true).Single().FileID);
        }
    }
}
