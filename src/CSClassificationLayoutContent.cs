/*
 * Saves a whole collection of classification layout contents in one transaction, passing each item
 * to the inherited Save and committing only after every item has been saved.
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
	public class CSClassificationLayoutContent : CSClassificationLayoutContentBase
	{
		public virtual CEClassificationLayoutContents SaveAll(int AuthUserID
		, CEAppSettings appSettings
		, CEClassificationLayoutContents ClassificationLayoutContents
		, string saveComment
		, CConnectionTx cnnTx
		, bool deepSave
		)
		{
			// A null collection skips the transaction entirely and is returned as null.
			if (ClassificationLayoutContents != null)
			{
				cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
				try
				{
					foreach (CEClassificationLayoutContent item in ClassificationLayoutContents)
					{
						base.Save(AuthUserID, appSettings, item, saveComment, cnnTx, deepSave);
					}
					// There is one commit after the loop, so a failure on any item rolls back the
					// items saved before it.
					cnnTx.Commit();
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
			return ClassificationLayoutContents;
		}

		public CSClassificationLayoutContent()
		{
		}

	}
}
