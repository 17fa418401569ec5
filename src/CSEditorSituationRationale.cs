/*
 * Saves and deletes the links between situations and rationales. A save can first write referenced
 * links. For a JSON-shaped link that carries a rationale, it saves that rationale through
 * CSEditorRationale and copies the rationale's ID onto the link before storing the link. Delete
 * removes the link and then tries to remove the JSON link's rationale as well.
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
	public class CSEditorSituationRationale : CSEditorSituationRationaleBase
	{
		public override CEEditorSituationRationale Save(int AuthUserID, CEAppSettings appSettings, CEEditorSituationRationale EditorSituationRationale, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// A link counts as new when either of its two IDs is zero.
				bool isAddNew = EditorSituationRationale.RationaleID == 0|| EditorSituationRationale.SituationID == 0;
				// Referenced rows are written through this link's own data access, and only on a
				// shallow save or for a new link.
				if ((!deepSave || isAddNew) && EditorSituationRationale.IsSaveReferenceList && EditorSituationRationale.ReferencedRationales != null)
				{
					var daoRationale = new CDAEditorSituationRationale();
					foreach (var rationale in EditorSituationRationale.ReferencedRationales)
					{
						daoRationale.Save(AuthUserID, rationale, cnnTx);
					}
				}
				if (deepSave && EditorSituationRationale is CEEditorSituationRationale_JSON)
				{
					CEEditorSituationRationale_JSON situationRationaleJSON = (CEEditorSituationRationale_JSON)EditorSituationRationale;
					if (situationRationaleJSON.RationaleItem != null)
					{
						CSEditorRationale editorRationalService = new CSEditorRationale();
						// The nested save shares cnnTx and passes a null comment. The rationale's
						// ID is copied onto the link before base.Save, so the stored link points
						// at it.
						situationRationaleJSON.RationaleItem = editorRationalService.Save(AuthUserID, appSettings, situationRationaleJSON.RationaleItem, null, cnnTx, deepSave);
						EditorSituationRationale.RationaleID = situationRationaleJSON.RationaleItem.RationaleID;
					}
				}
				CEEditorSituationRationale o = base.Save(AuthUserID, appSettings, EditorSituationRationale, saveComment, cnnTx, deepSave);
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

		public override void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorSituationRationale EditorSituationRationale, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				// The link is deleted before its rationale. A rationale delete that throws is
				// ignored, so the link's removal still commits.
				base.Delete(AuthUserID, appSettings, EditorSituationRationale, cnnTx);
				if (EditorSituationRationale is CEEditorSituationRationale_JSON)
				{
					CEEditorSituationRationale_JSON editorSituationRationale_JSON = (CEEditorSituationRationale_JSON)EditorSituationRationale;
					// Only the link's own rationale is deleted, so other links to its alert rule stay.
					if (editorSituationRationale_JSON.RationaleItem != null && editorSituationRationale_JSON.RationaleItem.RationaleID != 0)
					{
						try
						{
							//Delete orphan rationale
							var daoRationale = new CDAEditorRationale();
							daoRationale.Delete(AuthUserID, editorSituationRationale_JSON.RationaleItem, cnnTx);
						}
						catch (Exception) { }
					}
				}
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

		public CSEditorSituationRationale()
		{
		}

	}
}
