/*
 * Replaces the permission rows linked to one foreign type and entity. Stored rows missing from the
 * given list are deleted, then every list entry is stamped with the type and entity and saved, all
 * in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
	[Serializable]
	public class CSEditorGroupForeignPermission : CSEditorGroupForeignPermissionBase
	{
		public CEEditorGroupForeignPermissions DeepSaveAll(int AuthUserID
		, CEAppSettings appSettings
		, bool IsAddNew
		, enCEEditorForeignType EditorForeignTypeID
		, int EntityID
		, CEEditorGroupForeignPermissions List
		, string saveComment
		, CConnectionTx cnnTx
		)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CDAEditorGroupForeignPermission dao = new CDAEditorGroupForeignPermission();
				CEEditorGroupForeignPermissions oldList = null;
				// For a new entity no stored rows are loaded, so nothing is deleted.
				if (!IsAddNew)
				{
					oldList = dao.GetByForeignKey(AuthUserID, 0, (int)EditorForeignTypeID, EntityID, 0, (enColEditorGroupForeignPermission)0, true, 0, 0);
				}
				if (oldList == null)
				{
					oldList = new CEEditorGroupForeignPermissions();
				}
				// A null list is treated as empty, so on an update every stored row is deleted and
				// the new empty list is returned.
				if (List == null)
				{
					List = new CEEditorGroupForeignPermissions();
				}
				//delete
				var del = oldList.Where(x => !List.Any(o => o.EditorGroupID == x.EditorGroupID && o.EditorForeignTypeID == o.EditorForeignTypeID));
				foreach (var item in del)
				{
					dao.Delete(AuthUserID, item, cnnTx);
				}
				//save					
				foreach (var item in List)
				{
					// Entries are overwritten with the method's type and entity before saving, so
					// whatever they held is ignored.
					item.EditorForeignTypeID = (int)EditorForeignTypeID;
					item.EntityID = EntityID;
					dao.Save(AuthUserID, item, cnnTx);
				}				
				cnnTx.Commit();
				return List;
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

		public CSEditorGroupForeignPermission()
		{
		}

	}
}
