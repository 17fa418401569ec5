/*
 * Marks the repository resource key opinion leader service serializable; it declares no members
 * beyond CSRepositoryResourceKeyOpinionLeaderBase.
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
	public class CSRepositoryResourceKeyOpinionLeader : Generated.CSRepositoryResourceKeyOpinionLeaderBase
	{

	}
}
