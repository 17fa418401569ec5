/*
 * Saves a list of user content exports in one transaction and commits once, after all items are
 * saved.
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
	public class CSUserContentExport : CSUserContentExportBase
	{
		public CEUserContentExports SaveAll(int AuthUserID, CEAppSettings appSettings, CEUserContentExports list, string saveComment, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				for (int i = 0; i < list.Count; i++)
				{
					// Each slot is replaced by what base.Save returns, so the list handed back
					// holds the saved entities. A null list fails at list.Count, which rolls back
					// and rethrows.
					list[i] = base.Save(AuthUserID, appSettings, list[i], saveComment, cnnTx);
				}
				cnnTx.Commit();
				return list;
			}
			catch (Exception e)
			{
				cnnTx.Rollback();
				throw e;
			}
			finally
			{
				cnnTx.Close();
			}
		}

		public CSUserContentExport()
		{
		}

	}
}
