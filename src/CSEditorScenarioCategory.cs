/*
 * Service for editor scenario categories; all its behavior comes from the generated base class.
 */
using System;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSEditorScenarioCategory : Base.Business.Service.Generated.CSEditorScenarioCategoryBase
    {
    }
}
