/*
 * Serializable service class that adds no members to its generated base.
 */
using System;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [Serializable]
    public class CSEditorCriteriaFile : CSEditorCriteriaFileBase
    {
    }
}
