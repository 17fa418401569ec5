/*
 * Holds one repository category with an optional DocumentTypeID. The flags enum gives each
 * property a bit, and Category_ID shares CategoryID's bit, so either name selects the same column.
 */
using System;
using System.Collections.Generic;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business.Entities
{
    public class CERepositoryCategory : CEntityBase
    {
        public int CategoryID { get; set; }
        public string Name { get; set; }
        public int? DocumentTypeID { get; set; }
    }

    public class CERepositoryCategorys : List<CERepositoryCategory> { }

    [Flags]
    public enum enColRepositoryCategory : long
    {
        CategoryID = 1L << 0,
        Name = 1L << 1,
        DocumentTypeID = 1L << 2,
        Category_ID = CategoryID,
    }
}
