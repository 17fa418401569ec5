/*
 * Reads and saves offline sync tokens and passes each through the entity layer handler in the app
 * settings when one is set. The save commits only after the handler runs, so a handler failure
 * also rolls back the token's own save.
 */
using System;
using System.Data.Common;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Base.Data.DataAccess;
using System.Linq.Expressions;

namespace Base.Business.Service
{
	[Serializable]
	public class CSOfflineSyncToken : CSOfflineSyncTokenBase
	{
		public CEOfflineSyncToken GetByPrimaryKey(int AuthUserID, CEAppSettings AppSettings, int Token_ID, bool Deep_Load)
		{
			CEOfflineSyncToken o = base.GetByPrimaryKey(AuthUserID, Token_ID, Deep_Load);
			// The handler only fills a token whose ID matches the requested key. With a null
			// result or no handler, the base result comes back untouched.
			if (o != null && o.TokenID == Token_ID && AppSettings != null && AppSettings.EntityLayerHandler != null)
			{
				AppSettings.EntityLayerHandler.PopulateGetByPrimaryKey(AuthUserID, AppSettings, o, Deep_Load);
			}
			return o;
		}

		public override CEOfflineSyncToken Save(int AuthUserID, CEAppSettings appSettings, CEOfflineSyncToken OfflineSyncToken, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// This is read before base.Save, so the handler learns whether the token was new
				// as passed in.
				bool isAddNew = (OfflineSyncToken.TokenID == 0);
				CEOfflineSyncToken o = null;
				{
					o = base.Save(AuthUserID, appSettings, OfflineSyncToken, saveComment, cnnTx, deepSave);
				}
				// The handler gets the token base.Save returned, and its result
				// is what the caller receives.
				if (appSettings != null && appSettings.EntityLayerHandler != null)
				{
					o = (CEOfflineSyncToken)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isAddNew, o, saveComment, cnnTx, deepSave);
				}
				cnnTx.Commit();
				return o;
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

		public CSOfflineSyncToken()
		{
		}

	}
}
