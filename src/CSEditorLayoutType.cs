/*
 * Service for editor layout types with no behaviour of its own; everything comes from
 * CSEditorLayoutTypeBase.
 */
using System;
using System.Data.Common;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
	[Serializable]
	public class CSEditorLayoutType : CSEditorLayoutTypeBase
	{

		public CSEditorLayoutType()
		{
		}

	}
}
