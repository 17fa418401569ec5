/*
 * Saves an editor rationale and, on a deep save, brings its platform rows in line with the entity.
 * Stored platforms missing from the entity are deleted and the rest are saved under the
 * rationale's ID. When the app settings hold an entity layer handler, its result is what the
 * caller gets, and it runs before the commit.
 */
using System;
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
	public class CSEditorRationale : CSEditorRationaleBase
	{
		public override CEEditorRationale Save(int AuthUserID, CEAppSettings appSettings, CEEditorRationale EditorRationale, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// This is read before base.Save. It decides whether old platforms are loaded and
				// what the handler is told.
				bool isAddNew = (EditorRationale.RationaleID == 0);
				CEEditorRationale o = base.Save(AuthUserID, appSettings, EditorRationale, saveComment, cnnTx, deepSave);
				if (deepSave)
				{
					// deep save .....  
					CDAEditorRationalePlatform daoEditorRationalePlatform=new CDAEditorRationalePlatform();
					//delete
					if (EditorRationale.RationalePlatforms == null)
					{
						// A null platform list becomes empty, so on an update every stored
						// platform is deleted.
						EditorRationale.RationalePlatforms = new CEEditorRationalePlatforms();
					}
					CEEditorRationalePlatforms oldRationalePlatforms = null;
					if (!isAddNew)
					{
						oldRationalePlatforms = daoEditorRationalePlatform.GetByForeignKey(AuthUserID, EditorRationale.RationaleID, 0, 0, 0, 0, (enColEditorRationalePlatform)0, true, 0, 0);
						if (oldRationalePlatforms == null)
						{
							oldRationalePlatforms = new CEEditorRationalePlatforms();
						}
						var del = oldRationalePlatforms.Where(x => !EditorRationale.RationalePlatforms.Any(p => p.PlatformID == x.PlatformID));
						foreach (var item in del)
						{
							daoEditorRationalePlatform.Delete(AuthUserID, item, cnnTx);
						}
					}
					//save					
					foreach (var item in EditorRationale.RationalePlatforms)
					{
						// The ID is copied from the entity after base.Save has run, so each row
						// carries the ID the entity holds at that point.
						item.RationaleID = EditorRationale.RationaleID;
						daoEditorRationalePlatform.Save(AuthUserID, item, cnnTx);
					}
				}
				if (appSettings != null && appSettings.EntityLayerHandler != null)
				{
					// The handler gets the literal "save", not saveComment.
					o = (CEEditorRationale)appSettings.EntityLayerHandler.Save(AuthUserID, appSettings, isAddNew, o, "save", cnnTx, deepSave);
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

		public CSEditorRationale()
		{
		}

	}
}
