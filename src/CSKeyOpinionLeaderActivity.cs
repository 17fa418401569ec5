/*
 * Marks the key opinion leader activity service serializable, adding no members to the generated
 * CSKeyOpinionLeaderActivityBase it extends.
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
	public class CSKeyOpinionLeaderActivity : Generated.CSKeyOpinionLeaderActivityBase
	{

	}
}
