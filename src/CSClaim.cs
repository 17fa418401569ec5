/*
 * Extends the generated claim service so loading and saving also cover a claim's platform links
 * and editor group permissions. A deep load fills both child lists and turns null results into
 * empty lists. A deep save writes the claim, saves its permissions, then syncs the platform rows
 * against those stored. All of this runs in one transaction that is committed after the optional
 * entity layer handler.
 */
using System;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
	[Serializable]
	public class CSClaim : CSClaimBase
	{
		/// <summary>
		/// Child lists are fetched only when a deep load returns a claim with a non-zero ID;
		/// otherwise the base result is returned as it is.
		/// </summary>
		public override CEClaim GetByPrimaryKey(int AuthUserID, Int32 Claim_ID, bool Deep_Load)
		{

			CEClaim _ret = base.GetByPrimaryKey(AuthUserID,Claim_ID, Deep_Load);
			if (Deep_Load && _ret != null && _ret.ClaimID != 0)
			{
				_ret.ClaimPlatforms = new CSClaimPlatform().GetByForeignKey(AuthUserID,_ret.ClaimID, 0 , Base.Business.Entities.enColClaimPlatform.All, true, 0, 0);
				if (_ret.ClaimPlatforms == null) _ret.ClaimPlatforms = new CEClaimPlatforms();
				_ret.EditorGroupForeignPermissions = new CSEditorGroupForeignPermission().GetByForeignKey(AuthUserID,0, -1002, _ret.ClaimID, 0 , Base.Business.Entities.enColEditorGroupForeignPermission.All, true, 0, 0);
				if (_ret.EditorGroupForeignPermissions == null) _ret.EditorGroupForeignPermissions = new CEEditorGroupForeignPermissions();
			}
			return _ret;
		}

		public override CEClaim Save(int AuthUserID, CEAppSettings appSettings, CEClaim Claim, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// Read from the caller's object before the base save, so the new-or-existing check
				// reflects what was passed in.
				bool isNew = Claim.ClaimID == 0;
				CEClaim _ret = base.Save(AuthUserID, appSettings, Claim, saveComment, cnnTx, deepSave);
				if (deepSave)
				{
					new CSEditorGroupForeignPermission().DeepSaveAll(AuthUserID, appSettings, isNew, Base.Business.Entities.enCEEditorForeignType.Claim, _ret.ClaimID, _ret.EditorGroupForeignPermissions, "save", cnnTx);
					Base.Data.DataAccess.CDAClaimPlatform CDClaimPlatform = new Base.Data.DataAccess.CDAClaimPlatform();
					CEClaimPlatforms _current = null;

					// A new claim has no stored platforms, so the lookup is skipped and nothing is
					// deleted.
					if (!isNew){
						_current = CDClaimPlatform.GetByForeignKey(AuthUserID, _ret.ClaimID, 0 , Base.Business.Entities.enColClaimPlatform.None, true, 0, 0);
					}
					if (_ret.ClaimPlatforms == null)
					{
						_ret.ClaimPlatforms = new CEClaimPlatforms();
					}
					if (_current == null)
					{
						_current = new CEClaimPlatforms();
					}
					// Stored rows whose PlatformID is missing from the incoming list are deleted;
					// for example, stored {1,2,3} and incoming {2,4} delete 1 and 3, then save 2
					// and 4.
					foreach (CEClaimPlatform _item in _current.Where(x => !_ret.ClaimPlatforms.Any(o => o.PlatformID == x.PlatformID)))
					{
						CDClaimPlatform.Delete(AuthUserID, _item, cnnTx);
					}
					foreach (CEClaimPlatform _item in _ret.ClaimPlatforms)
					{
						_item.ClaimID = _ret.ClaimID;
						CDClaimPlatform.Save(AuthUserID, _item, cnnTx);
					}
				}
				if (appSettings != null && appSettings.EntityLayerHandler != null)
				{
					_ret = (CEClaim) appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isNew, _ret, saveComment, cnnTx, deepSave);
				}
				cnnTx.Commit();
				return _ret;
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
