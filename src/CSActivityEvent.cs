/*
 * Marks the activity-event service serializable and adds no members beyond those of its generated
 * base class CSActivityEventBase.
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
    public class CSActivityEvent : Generated.CSActivityEventBase
    {

    }
}
