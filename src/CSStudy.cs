/*
 * Extends the generated study service so deep loads and saves also cover field values, platforms,
 * the repository resource, users and key opinion leaders. A deep load fetches each child set and
 * turns null lists into empty ones. A deep save writes the study, then brings each child list in
 * line with the stored rows by deleting those whose key is missing and saving the rest under the
 * study's ID. The single resource is handled by either a delete or a save. Everything runs in one
 * transaction that commits after the optional entity layer handler.
 */
using System;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
	[Serializable]
	public class CSStudy : CSStudyBase
	{
		public override CEStudy GetByPrimaryKey(int AuthUserID, Int32 Study_ID, bool Deep_Load)
		{

			CEStudy _ret = base.GetByPrimaryKey(AuthUserID,Study_ID, Deep_Load);
			// Children load only when a deep load finds a study with a non-zero ID.
			if (Deep_Load && _ret != null && _ret.StudyID != 0)
			{
				_ret.StudyFieldValues = new CSStudyFieldValue().GetByForeignKey(AuthUserID,_ret.StudyID, 0 , Base.Business.Entities.enColStudyFieldValue.All, true, 0, 0);
				if (_ret.StudyFieldValues == null) _ret.StudyFieldValues = new CEStudyFieldValues();
				_ret.StudyPlatforms = new CSStudyPlatform().GetByForeignKey(AuthUserID,_ret.StudyID, 0 , null, Base.Business.Entities.enColStudyPlatform.All, true, 0, 0);
				if (_ret.StudyPlatforms == null) _ret.StudyPlatforms = new CEStudyPlatforms();
				// Fetched using the study's ID as a primary key, so the result is a single
				// resource object rather than a list.
				_ret.StudyResource = new CSRepositoryResourceStudy().GetByPrimaryKey(AuthUserID, _ret.StudyID);
				// empty objects should be null
				if (_ret.StudyResource != null && _ret.StudyResource.StudyID == 0) _ret.StudyResource = null;
				_ret.StudyUsers = new CSStudyUser().GetByForeignKey(AuthUserID,_ret.StudyID, 0 , null, Base.Business.Entities.enColStudyUser.All, true, 0, 0);
				if (_ret.StudyUsers == null) _ret.StudyUsers = new CEStudyUsers();
				_ret.StudyKeyOpinionLeaders = new CSKeyOpinionLeaderStudy().GetByForeignKey(AuthUserID,0, _ret.StudyID, null, Base.Business.Entities.enColKeyOpinionLeaderStudy.All, true, 0, 0);
				if (_ret.StudyKeyOpinionLeaders == null) _ret.StudyKeyOpinionLeaders = new CEKeyOpinionLeaderStudys();
			}
			return _ret;
		}

		public override CEStudy Save(int AuthUserID, CEAppSettings appSettings, CEStudy Study, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEStudy _ret = null;
				// Read from the incoming object before the base save; for a new study every
				// stored-row lookup below is skipped, so nothing is deleted.
				bool isNew = Study.StudyID == 0;
				_ret = base.Save(AuthUserID, appSettings, Study, saveComment, cnnTx, deepSave);
				if (deepSave)
				{
					Base.Data.DataAccess.CDAStudyFieldValue CDStudyFieldValue = new Base.Data.DataAccess.CDAStudyFieldValue();
					CEStudyFieldValues _current = null;

					if (!isNew){
						_current = CDStudyFieldValue.GetByForeignKey(AuthUserID, _ret.StudyID, 0 , 0, true, 0, 0);
					}
					if (_current == null)
					{
						_current = new CEStudyFieldValues();
					}
					if (_ret.StudyFieldValues == null)
					{
						_ret.StudyFieldValues = new CEStudyFieldValues();
					}
					// Field values are matched on FieldID: stored {1,2,3} against incoming {2,4}
					// deletes 1 and 3, then saves 2 and 4 under the study's ID.
					foreach (CEStudyFieldValue _item in _current.Where(x => !_ret.StudyFieldValues.Any(o => o.FieldID == x.FieldID)))
					{
						CDStudyFieldValue.Delete(AuthUserID, _item, cnnTx);
					}
					foreach (CEStudyFieldValue _item in _ret.StudyFieldValues)
					{
						// The parent ID is set on each child so that items added to a new study
						// point to the ID the base save returned.
						_item.StudyID = _ret.StudyID;
						CDStudyFieldValue.Save(AuthUserID, _item, cnnTx);
					}
					Base.Data.DataAccess.CDAStudyPlatform CDStudyPlatform = new Base.Data.DataAccess.CDAStudyPlatform();
					CEStudyPlatforms _current2 = null;

					if (!isNew){
						_current2 = CDStudyPlatform.GetByForeignKey(AuthUserID, _ret.StudyID, 0 , null, 0, true, 0, 0);
					}
					if (_current2 == null)
					{
						_current2 = new CEStudyPlatforms();
					}
					if (_ret.StudyPlatforms == null)
					{
						_ret.StudyPlatforms = new CEStudyPlatforms();
					}
					// Platforms follow the same delete-then-save sync, keyed on PlatformID.
					foreach (CEStudyPlatform _item in _current2.Where(x => !_ret.StudyPlatforms.Any(o => o.PlatformID == x.PlatformID)))
					{
						CDStudyPlatform.Delete(AuthUserID, _item, cnnTx);
					}
					foreach (CEStudyPlatform _item in _ret.StudyPlatforms)
					{
						_item.StudyID = _ret.StudyID;
						CDStudyPlatform.Save(AuthUserID, _item, cnnTx);
					}
					Base.Data.DataAccess.CDARepositoryResourceStudy CDStudyResource = new Base.Data.DataAccess.CDARepositoryResourceStudy();
					// A null resource on an existing study deletes the stored one if it has a
					// non-zero StudyID; on a new study, a null resource does nothing.
					if (_ret.StudyResource == null && !isNew ) {
						CERepositoryResourceStudy _original = CDStudyResource.GetByPrimaryKey(AuthUserID, _ret.StudyID);
						if (_original != null && _original.StudyID != 0)
						CDStudyResource.Delete(AuthUserID, _original, cnnTx);
					}
					else if (_ret.StudyResource != null)
					{
						_ret.StudyResource.StudyID = _ret.StudyID;
						CDStudyResource.Save(AuthUserID, _ret.StudyResource, cnnTx);
					}
					Base.Data.DataAccess.CDAStudyUser CDStudyUser = new Base.Data.DataAccess.CDAStudyUser();
					CEStudyUsers _current3 = null;

					if (!isNew){
						_current3 = CDStudyUser.GetByForeignKey(AuthUserID, _ret.StudyID, 0 , null, 0, true, 0, 0);
					}
					if (_current3 == null)
					{
						_current3 = new CEStudyUsers();
					}
					if (_ret.StudyUsers == null)
					{
						_ret.StudyUsers = new CEStudyUsers();
					}
					// Users are synced by UserID.
					foreach (CEStudyUser _item in _current3.Where(x => !_ret.StudyUsers.Any(o => o.UserID == x.UserID)))
					{
						CDStudyUser.Delete(AuthUserID, _item, cnnTx);
					}
					foreach (CEStudyUser _item in _ret.StudyUsers)
					{
						_item.StudyID = _ret.StudyID;
						CDStudyUser.Save(AuthUserID, _item, cnnTx);
					}
					Base.Data.DataAccess.CDAKeyOpinionLeaderStudy CDStudyKeyOpinionLeader = new Base.Data.DataAccess.CDAKeyOpinionLeaderStudy();
					CEKeyOpinionLeaderStudys _current4 = null;

					if (!isNew){
						_current4 = CDStudyKeyOpinionLeader.GetByForeignKey(AuthUserID, 0, _ret.StudyID , null, 0, true, 0, 0);
					}
					if (_current4 == null)
					{
						_current4 = new CEKeyOpinionLeaderStudys();
					}
					if (_ret.StudyKeyOpinionLeaders == null)
					{
						_ret.StudyKeyOpinionLeaders = new CEKeyOpinionLeaderStudys();
					}
					// Key opinion leader links are synced by KeyOpinionLeaderID; here the study ID
					// is the second lookup argument, unlike the other children.
					foreach (CEKeyOpinionLeaderStudy _item in _current4.Where(x => !_ret.StudyKeyOpinionLeaders.Any(o => o.KeyOpinionLeaderID == x.KeyOpinionLeaderID)))
					{
						CDStudyKeyOpinionLeader.Delete(AuthUserID, _item, cnnTx);
					}
					foreach (CEKeyOpinionLeaderStudy _item in _ret.StudyKeyOpinionLeaders)
					{
						_item.StudyID = _ret.StudyID;
						CDStudyKeyOpinionLeader.Save(AuthUserID, _item, cnnTx);
					}
				}
				// The handler's returned object replaces the result, and the handler runs inside
				// the same transaction before the commit.
				if (appSettings != null && appSettings.EntityLayerHandler != null)
				{
					_ret = (CEStudy) appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isNew, _ret, saveComment, cnnTx, deepSave);
				}
				cnnTx.Commit();
				return _ret;
			}
			catch (Exception ex)
			{
				// A failure in the base save, a child write or the handler undoes the whole
				// transaction before the exception is passed on; the connection is closed either
				// way.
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
