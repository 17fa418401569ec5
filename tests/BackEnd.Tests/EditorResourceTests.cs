/*
 * Tests the editor-resource services against the database. They cover plain record round trips,
 * the foreign-key filters, deep save and deep get of a resource with its uploaded files, category
 * links, platforms and roles, deletion with file cleanup, and category ordering and syncing.
 * Resource saves a resource with one category link, one platform and one role. Folder creates
 * temporary directories and records them in _folders so Dispose can remove them. Upload writes
 * files into an upload folder and returns a JSON entity whose main and thumbnail temp items name
 * those files. Ids taken from ++_next differ from each other within a test, so each filter can be
 * checked against rows the test itself created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Base.Business.Entities;
using Base.Business.Service;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test and calls Dispose after it, so every folder made
    /// through Folder is removed, even when an assertion fails.
    /// </summary>
    public class EditorResourceTests : DbTest, IDisposable
    {
        /// <summary>
        /// Holds the temporary directories created by Folder; Dispose deletes each one recursively
        /// together with its contents.
        /// </summary>
        private readonly List<string> _folders = new List<string>();

        public void Dispose()
        {
            foreach (string path in _folders) Directory.Delete(path, true);
        }

        /// <summary>
        /// Deep-saves a resource (the last argument is true) with exactly one category link, one
        /// platform and one role. displayOrder sets the link's DisplayOrder, which the category
        /// deep-get test uses to check sorting. The saved entity is returned so callers can read
        /// its ResourceID.
        /// </summary>
        private static CEEditorResource Resource(int category, int platform, int role, int displayOrder = 0)
        {
            return new CSEditorResource().Save(0, null, new CEEditorResource
            {
                Name = Unique("res"),
                ResourceCategoryFiles = new CEEditorResourceCategoryFiles { new CEEditorResourceCategoryFile { CategoryID = category, DisplayOrder = displayOrder } },
                ResourcePlatforms = new CEEditorResourcePlatforms { new CEEditorResourcePlatform { PlatformID = platform } },
                ResourceRoles = new CEEditorResourceRoles { new CEEditorResourceRole { RoleID = role } }
            }, "", null, true);
        }

        private string Folder(string name)
        {
            // The path is added to _folders before the directory is created, so Dispose removes it
            // even if creation fails partway.
            string path = Path.Combine(Path.GetTempPath(), Unique(name));
            _folders.Add(path);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Each file's content is its own name. The first name becomes TempFileItem (the main file)
        /// and the second becomes TempThumbnailFileItem. Upload(u, d, "main2.pdf") therefore gives
        /// a main item and a null thumbnail, and a call with no names leaves both items null.
        /// </summary>
        private static CEEditorResource_JSON Upload(string upload, string dest, params string[] names)
        {
            foreach (string n in names) File.WriteAllText(Path.Combine(upload, n), n);
            return new CEEditorResource_JSON
            {
                Name = Unique("up"),
                BaseUploadFolderPath = upload,
                BaseDestinationFolderPath = dest,
                CalculateMD5 = true,
                TempFileItem = names.Length > 0 ? new CEFile_JSON { Name = names[0] } : null,
                TempThumbnailFileItem = names.Length > 1 ? new CEFile_JSON { Name = names[1] } : null
            };
        }

        [Fact]
        public void RecordsOfResourceServices()
        {
            // One Crud.Check call per service. Each factory receives a string s and builds a
            // minimal entity that carries it in the service's name field.
            Crud.Check(new CSEditorResource(), s => new CEEditorResource { Name = s });
            Crud.Check(new CSEditorResourceCategory(), s => new CEEditorResourceCategory { CategoryName = s });
            // Each factory call increments _next, so link records built by successive calls carry
            // different key values.
            Crud.Check(new CSEditorResourceCategoryComponent(), s => new CEEditorResourceCategoryComponent { CategoryID = ++_next, ComponentID = 1, Name = s });
            Crud.Check(new CSEditorResourceCategoryFile(), s => new CEEditorResourceCategoryFile { CategoryID = ++_next, ResourceID = 1, Name = s });
            Crud.Check(new CSEditorResourcePlatform(), s => new CEEditorResourcePlatform { ResourceID = ++_next, PlatformID = 1, Name = s });
            Crud.Check(new CSEditorResourceRole(), s => new CEEditorResourceRole { ResourceID = ++_next, RoleID = 1, Name = s });
        }

        [Fact]
        public void ResourceFiltersSelectByCategoryPlatformRoleAndComponent()
        {
            // Seven distinct ids. Only role is granted to user, on the next line; the role id
            // given to r2 is fresh, so user never holds it.
            int cat = ++_next, other = ++_next, p7 = ++_next, p8 = ++_next, role = ++_next, user = ++_next, component = ++_next;
            new CSUserRole().Save(0, null, new CEUserRole { UserID = user, RoleID = role }, "");
            // r1 has category cat, platform p7 and role; r2 has cat, p8 and an unheld role; r3 has
            // other, p7 and role. Each filter below picks a different pair from these three.
            int r1 = Resource(cat, p7, role).ResourceID, r2 = Resource(cat, p8, ++_next).ResourceID, r3 = Resource(other, p7, role).ResourceID;
            CEEditorResourceCategory withComponent = new CSEditorResourceCategory().Save(0, null, new CEEditorResourceCategory
            {
                CategoryName = Unique("cat"),
                EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents { new CEEditorResourceCategoryComponent { ComponentID = component } }
            }, "", null, true);

            CSEditorResource res = new CSEditorResource();
            // With only the category set and -1 last, both cat resources come back, r1 and r2.
            // Filtering by platform p7 instead returns r1 and r3.
            Assert.Equal(new[] { r1, r2 }, res.GetByForeignKey(0, 0, 0, 0, cat, 0, -1).Select(r => r.ResourceID));
            Assert.Equal(new[] { r1, r3 }, res.GetByForeignKey(0, 0, 0, 0, 0, p7, -1).Select(r => r.ResourceID));
            // Passing user with 1 as the last argument keeps only resources whose role the user
            // holds. r2's role is not held, so only r1 remains.
            Assert.Equal(new[] { r1 }, res.GetByForeignKey(user, 0, 0, 0, cat, 0, 1).Select(r => r.ResourceID));

            CSEditorResourceCategoryFile links = new CSEditorResourceCategoryFile();
            // The link filter combines category cat with platform p7; only r1 matches both.
            Assert.Equal(new[] { r1 }, links.GetByForeignKey(0, cat, 0, p7, -1).Select(l => l.ResourceID));
            // Filtering links by user with 1 returns the links of r1 and r3, the two resources
            // whose role the user holds, whatever their category.
            Assert.Equal(new[] { r1, r3 }, links.GetByForeignKey(user, 0, 0, 0, 1).Select(l => l.ResourceID));

            // The fourth argument of the platform and role filters is a category id, so each
            // filter returns the rows belonging to resources linked to cat.
            Assert.Equal(new[] { r1, r2 }, new CSEditorResourcePlatform().GetByForeignKey(0, 0, 0, cat).Select(p => p.ResourceID));
            Assert.Equal(new[] { r1, r2 }, new CSEditorResourceRole().GetByForeignKey(0, 0, 0, cat).Select(r => r.ResourceID));
            Assert.Equal(new[] { withComponent.CategoryID }, new CSEditorResourceCategory().GetByForeignKey(0, component).Select(c => c.CategoryID));
        }

        [Fact]
        public void DeepSaveStoresUploadsLinksPlatformsAndRolesAndDeepGetLoadsThem()
        {
            // Two existing links in cat have DisplayOrder 5 and 1. The new resource's link is
            // expected to get 6, one past the highest, as asserted below.
            int cat = ++_next;
            CSEditorResourceCategoryFile links = new CSEditorResourceCategoryFile();
            links.Save(0, null, new CEEditorResourceCategoryFile { CategoryID = cat, ResourceID = 1, DisplayOrder = 5 }, "");
            links.Save(0, null, new CEEditorResourceCategoryFile { CategoryID = cat, ResourceID = 2, DisplayOrder = 1 }, "");
            string upload = Folder("up"), dest = Folder("dest");
            CEEditorResource_JSON json = Upload(upload, dest, "main.pdf", "thumb.png");
            json.ResourceCategoryFiles = new CEEditorResourceCategoryFiles { new CEEditorResourceCategoryFile { CategoryID = cat } };
            json.ResourcePlatforms = new CEEditorResourcePlatforms { new CEEditorResourcePlatform { PlatformID = 3 } };
            json.ResourceRoles = new CEEditorResourceRoles { new CEEditorResourceRole { RoleID = 4 } };

            CSEditorResource svc = new CSEditorResource();
            // The JSON is deep-saved, so the temp files are stored and the FileIDs written back
            // into json.TempFileItem and json.TempThumbnailFileItem are read in the next
            // assertion.
            CEEditorResource saved = svc.Save(0, null, json, "new", null, true);
            CEEditorResource loaded = svc.GetByPrimaryKey(0, saved.ResourceID, true);
            Assert.Equal(new[] { json.TempFileItem.FileID, json.TempThumbnailFileItem.FileID }, new[] { loaded.FileID, loaded.ThumbnailFileID }.Select(i => i.Value));
            Assert.Equal(2, loaded.FileList.Count);
            // The main file is stored in dest under its GeneratedName and no longer exists in the
            // upload folder.
            Assert.True(File.Exists(Path.Combine(dest, json.TempFileItem.GeneratedName)));
            Assert.False(File.Exists(Path.Combine(upload, "main.pdf")));
            // The link was created without a DisplayOrder and received 6 = max(5, 1) + 1.
            Assert.Equal(6, loaded.ResourceCategoryFiles.Single().DisplayOrder);
            Assert.Equal(3, loaded.ResourcePlatforms.Single().PlatformID);
            Assert.Equal(4, loaded.ResourceRoles.Single().RoleID);

            // The second save uploads only a new main file and keeps the existing thumbnail
            // through ThumbnailFileID. It sets a new category and platform but no roles.
            CEEditorResource_JSON again = Upload(upload, dest, "main2.pdf");
            again.ResourceID = saved.ResourceID;
            again.ThumbnailFileID = saved.ThumbnailFileID;
            int cat2 = ++_next;
            again.ResourceCategoryFiles = new CEEditorResourceCategoryFiles { new CEEditorResourceCategoryFile { CategoryID = cat2 } };
            again.ResourcePlatforms = new CEEditorResourcePlatforms { new CEEditorResourcePlatform { PlatformID = 5 } };
            svc.Save(0, null, again, "replace", null, true);
            loaded = svc.GetByPrimaryKey(0, saved.ResourceID, true);
            // After the replace, FileList holds the kept thumbnail and the new main file. Sorted
            // by id, the thumbnail comes first because it was inserted earlier.
            Assert.Equal(new[] { json.TempThumbnailFileItem.FileID, again.TempFileItem.FileID }, loaded.FileList.Select(f => f.FileID).OrderBy(i => i));
            // A lookup of a missing row returns an entity with FileID 0, so this shows that the
            // replaced main file's record was deleted, along with its stored file on the next
            // line.
            Assert.Equal(0, new CSFile().GetByPrimaryKey(0, json.TempFileItem.FileID).FileID);
            Assert.False(File.Exists(Path.Combine(dest, json.TempFileItem.GeneratedName)));
            Assert.Equal(cat2, loaded.ResourceCategoryFiles.Single().CategoryID);
            Assert.Equal(5, loaded.ResourcePlatforms.Single().PlatformID);
            // No roles were given in the second deep save, and the role saved earlier is gone.
            Assert.Empty(loaded.ResourceRoles);
        }

        [Fact]
        public void DeleteOfResourceRemovesItsFilesAfterCommit()
        {
            string upload = Folder("up"), dest = Folder("dest");
            CEEditorResource_JSON json = Upload(upload, dest, "doc.txt", "pic.png");
            CSEditorResource svc = new CSEditorResource();
            svc.Save(0, null, json, "new", null, true);
            string stored = Path.Combine(dest, json.TempFileItem.GeneratedName);
            Assert.True(File.Exists(stored));

            // Delete receives only the resource id and the destination folder. The folder is
            // needed to locate the stored files to remove.
            svc.Delete(0, null, new CEEditorResource_JSON { ResourceID = json.ResourceID, BaseDestinationFolderPath = dest });
            Assert.Equal(0, svc.GetByPrimaryKey(0, json.ResourceID).ResourceID);
            Assert.Equal(0, new CSFile().GetByPrimaryKey(0, json.TempFileItem.FileID).FileID);
            Assert.False(File.Exists(stored));
            // The destination folder is empty afterwards, so the thumbnail file was removed as
            // well as the main file.
            Assert.Empty(Directory.GetFiles(dest));
        }

        [Fact]
        public void CategoryDeepGetLoadsComponentsLinksResourcesPlatformsAndFiles()
        {
            int p7 = ++_next, p8 = ++_next;
            CSEditorResourceCategory svc = new CSEditorResourceCategory();
            // The components are saved as 2 then 1; the deep get below returns them sorted as 1,
            // 2.
            int cat = svc.Save(0, null, new CEEditorResourceCategory
            {
                CategoryName = Unique("cat"),
                EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents { new CEEditorResourceCategoryComponent { ComponentID = 2 }, new CEEditorResourceCategoryComponent { ComponentID = 1 } }
            }, "", null, true).CategoryID;
            // r1's link has DisplayOrder 2 and r2's has 1, so the links come back as r2, r1, while
            // EditorResources come back as r1, r2.
            CEEditorResource r1 = Resource(cat, p7, 1, 2), r2 = Resource(cat, p8, 1, 1);
            CEFile file = new CSFile().Save(0, null, new CEFile { Name = "a.txt" }, "");
            r1.FileID = file.FileID;
            // A plain save of r1 after its FileID is set is enough for the file to appear in the
            // category's FileList.
            new CSEditorResource().Save(0, null, r1, "");

            CEEditorResourceCategory all = svc.GetByPrimaryKey(0, cat, true);
            Assert.Equal(new[] { 1, 2 }, all.EditorResourceCategoryComponents.Select(c => c.ComponentID));
            Assert.Equal(new[] { r2.ResourceID, r1.ResourceID }, all.EditorResourceCategoryFiles.Select(l => l.ResourceID));
            Assert.Equal(new[] { r1.ResourceID, r2.ResourceID }, all.EditorResources.Select(r => r.ResourceID));
            Assert.Equal(new[] { p7, p8 }, all.EditorResources.Select(r => r.ResourcePlatforms.Single().PlatformID));
            Assert.Equal(file.FileID, all.FileList.Single().FileID);

            // FilterPlatformID narrows both the links and the resources to those on platform p8,
            // which leaves only r2.
            CEEditorResourceCategory onP8 = svc.GetByPrimaryKey(0, cat, true, new CEditorResourceCategoryLoadOption { FilterPlatformID = p8 });
            Assert.Equal(new[] { r2.ResourceID }, onP8.EditorResourceCategoryFiles.Select(l => l.ResourceID));
            Assert.Equal(new[] { r2.ResourceID }, onP8.EditorResources.Select(r => r.ResourceID));
            // Without the deep flag, EditorResources is not loaded and stays null.
            Assert.Null(svc.GetByPrimaryKey(0, cat, false).EditorResources);
        }

        [Fact]
        public void NewCategoryTakesTheNextDisplayOrderAfterItsReferenceListIsSaved()
        {
            CSEditorResourceCategory svc = new CSEditorResourceCategory();
            CEEditorResourceCategory a = svc.Save(0, null, new CEEditorResourceCategory { CategoryName = Unique("zzzz") }, "");
            CEEditorResourceCategory b = svc.Save(0, null, new CEEditorResourceCategory { CategoryName = Unique("aaaa") }, "");
            // b's DisplayOrder is a's plus one even though "aaaa" sorts before "zzzz", so new
            // categories are ordered by insertion, not by name.
            Assert.Equal(a.DisplayOrder + 1, b.DisplayOrder);

            a.DisplayOrder = 0;
            // With IsSaveReferenceList set, the referenced category a is saved with DisplayOrder 0
            // together with c. c then takes b's DisplayOrder plus one.
            CEEditorResourceCategory c = svc.Save(0, null, new CEEditorResourceCategory
            {
                CategoryName = Unique("cat"),
                IsSaveReferenceList = true,
                ReferencedResourceCategorys = new CEEditorResourceCategorys { a }
            }, "");
            Assert.Equal(0, svc.GetByPrimaryKey(0, a.CategoryID).DisplayOrder);
            Assert.Equal(b.DisplayOrder + 1, c.DisplayOrder);
        }

        [Fact]
        public void CategoryDeepSaveSyncsComponentsAndResourceLinks()
        {
            CSEditorResourceCategory svc = new CSEditorResourceCategory();
            CEEditorResourceCategory cat = svc.Save(0, null, new CEEditorResourceCategory
            {
                CategoryName = Unique("cat"),
                EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents { new CEEditorResourceCategoryComponent { ComponentID = 1 }, new CEEditorResourceCategoryComponent { ComponentID = 2 } },
                EditorResourceCategoryFiles = new CEEditorResourceCategoryFiles { new CEEditorResourceCategoryFile { ResourceID = 11 }, new CEEditorResourceCategoryFile { ResourceID = 12 } }
            }, "", null, true);

            // The components change from {1, 2} to {2, 3}, and the links change from {11, 12} to a
            // single link to 12 with DisplayOrder 9.
            cat.EditorResourceCategoryComponents = new CEEditorResourceCategoryComponents { new CEEditorResourceCategoryComponent { ComponentID = 2 }, new CEEditorResourceCategoryComponent { ComponentID = 3 } };
            cat.EditorResourceCategoryFiles = new CEEditorResourceCategoryFiles { new CEEditorResourceCategoryFile { ResourceID = 12, DisplayOrder = 9 } };
            svc.Save(0, null, cat, "", null, true);

            CEEditorResourceCategory loaded = svc.GetByPrimaryKey(0, cat.CategoryID, true);
            Assert.Equal(new[] { 2, 3 }, loaded.EditorResourceCategoryComponents.Select(c => c.ComponentID));
            // The loaded lists equal the new ones exactly: component 1 and resource 11 are
            // removed, and link 12's DisplayOrder is updated to 9.
            Assert.Equal(new[] { (12, 9) }, loaded.EditorResourceCategoryFiles.Select(l => (l.ResourceID, l.DisplayOrder)));
        }

        [Fact]
        public void CategoryLinkSaveAlsoSavesItsReferenceList()
        {
            int cat = ++_next;
            CSEditorResourceCategoryFile svc = new CSEditorResourceCategoryFile();
            CEEditorResourceCategoryFile first = svc.Save(0, null, new CEEditorResourceCategoryFile { CategoryID = cat, ResourceID = 1, DisplayOrder = 1 }, "");
            // The order change is made in memory only. It is persisted because first is placed in
            // the reference list of the next save.
            first.DisplayOrder = 2;
            svc.Save(0, null, new CEEditorResourceCategoryFile
            {
                CategoryID = cat, ResourceID = 2, DisplayOrder = 1,
                IsSaveReferenceList = true,
                ReferencedResourceCategoryFiles = new CEEditorResourceCategoryFiles { first }
            }, "");
            // Resource 1 comes first even though its DisplayOrder is now the higher one, and it
            // carries the stored value 2.
            Assert.Equal(new[] { (1, 2), (2, 1) }, svc.GetByForeignKey(0, cat, 0, 0, -1).Select(l => (l.ResourceID, l.DisplayOrder)));
        }
    }
}
