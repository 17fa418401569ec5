/*
 * Saves file records in a transaction. A single save first derives and normalizes the extension
 * and validates the file; a list save writes every item in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Welravia.Library.Utils;
using Base.Data.DataAccess;
using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;

namespace Base.Business.Service
{
    [System.Serializable()]
	public class CSFile : CSFileBase
	{
        public override CEFile Save(int AuthUserID, CEAppSettings appSettings, CEFile File, string saveComment, CConnectionTx cnnTx, bool deepSave)
        {
            cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
            try
            {
				// When Extension is blank and Name is not, Extension is taken from Name. For
				// example, "report.pdf" gives ".pdf", which the next step trims to "pdf".
				if(CLibraryUtils.ForceString(File.Extension).Trim() == "" && CLibraryUtils.ForceString(File.Name) != "")
                {
					try
					{
						File.Extension = System.IO.Path.GetExtension(File.Name);
					}
					catch (Exception)
					{
						// If reading the extension throws, Extension becomes null, and the
						// dot-trimming step is skipped.
						File.Extension = null;
					}
                }
				if (File.Extension != null && File.Extension.StartsWith("."))
				{
					File.Extension = File.Extension.Substring(1);
				}
				File.Validate();

				var Obj = base.Save(AuthUserID, appSettings, File, saveComment, cnnTx, deepSave);
                

				cnnTx.Commit();
				return Obj;
            }
            catch (Exception ex)
            {
                cnnTx.Rollback();
                throw ex;
            }
            finally
            {
                cnnTx.Close();
            }
        }
		/// <summary>
		/// Calls base.Save directly for each item, so items skip the extension handling and
		/// Validate call in Save. Any failure rolls back the whole list.
		/// </summary>
		public CEFiles SaveAll(int AuthUserID, CEAppSettings appSettings, CEFiles List, string saveComment, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				foreach(var x in List)
				{
					base.Save(AuthUserID, appSettings, x, saveComment, cnnTx, false);
				}

				cnnTx.Commit();
				return List;
			}
			catch (Exception ex)
			{
				cnnTx.Rollback();
				throw ex;
			}
			finally
			{
				cnnTx.Close();
			}
		}
	}
}
