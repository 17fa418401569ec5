/*
 * Service for editor rationale platforms that adds nothing to CSEditorRationalePlatformBase beyond
 * a parameterless constructor.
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
	public class CSEditorRationalePlatform : CSEditorRationalePlatformBase
	{

		public CSEditorRationalePlatform()
		{
		}

	}
}
