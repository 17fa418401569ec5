/*
 * Extends the generated repository field service base without adding members.
 */
namespace Base.Business.Service {
    using System;
    using Welravia.Library;
    using Welravia.Library.Utils;
    using Welravia.Web.Utils;
    
    
    [Serializable()]
    public class CSRepositoryField : Generated.CSRepositoryFieldBase {
    }
}
