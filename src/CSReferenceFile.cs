/*
 * Serializable service class that adds no members to its generated base.
 */
using System;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
	[Serializable]
	public class CSReferenceFile : CSReferenceFileBase
	{
	}
}
