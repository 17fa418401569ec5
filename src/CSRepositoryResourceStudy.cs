/*
 * Marks the repository resource study service serializable; every member comes from the generated
 * CSRepositoryResourceStudyBase.
 */
using System;
using Base.Business.Entities;
using System.Net.Mail;
using Welravia.Library;
using System.Security.Cryptography;
using Welravia.Web.Utils;
using Base.Data.DataAccess;
using Microsoft.VisualBasic;

/// <summary>
/// CustomeBusinessClass
/// </summary>	
namespace Base.Business.Service
{
	[Serializable]
	public class CSRepositoryResourceStudy : Generated.CSRepositoryResourceStudyBase
	{

	}
}
