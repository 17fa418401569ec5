/*
 * Service for editor foreign types that adds nothing to the behaviour it inherits from
 * CSEditorForeignTypeBase.
 */
using System;
using System.Data.SqlClient;

using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [System.Serializable()]
	public class CSEditorForeignType : CSEditorForeignTypeBase
	{
	}
}
