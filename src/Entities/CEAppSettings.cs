using System;
using Base.Business.Entities;
using Welravia.Library.Entities;
using Welravia.Web.Utils;

namespace Base.Business
{
    /// <summary>Settings that the caller (the web application) hands to every service call.</summary>
    public class CEAppSettings : CAppSettings
    {
        /// <summary>The caller's extension hook, or null: it runs last inside a service's save.</summary>
        public IEntityLayerHandler EntityLayerHandler { get; set; }
    }
}

namespace Base.Business.Entities
{
    /// <summary>An extension hook that the caller may hand in through the settings.</summary>
    public interface IEntityLayerHandler
    {
        /// <summary>Runs last inside the save's transaction; what it returns is what the service returns.</summary>
        object Save(int AuthUserID, CEAppSettings appSettings, bool isNew, object entity, string saveComment, CConnectionTx cnnTx, bool deepSave);

        /// <summary>Enriches an entity that a service has just loaded.</summary>
        void PopulateGetByPrimaryKey(int AuthUserID, CEAppSettings appSettings, object entity, bool deepLoad);
    }

    /// <summary>The foreign types that editor-group permissions attach to; NA matches any.</summary>
    public enum enCEEditorForeignType
    {
        NA = 0,
        EditorCriteria = -1000,
        ValueMessage = -1001,
        Claim = -1002
    }
}
