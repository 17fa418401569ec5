/*
 * Loads and stores editor situations. A deep load by key fills the situation's rationale links and
 * its rationale list, which holds every rationale for the situation or only one when a rationale
 * ID is given. It then attaches platform rows to each rationale, grouped by rationale ID. Save may
 * first write referenced situations, and Delete can go on to the situation's rationales after the
 * situation itself is removed. Each write gets its transaction from GetConnectionTx, commits on
 * success, rolls back and rethrows on failure, and closes in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service;
using Base.Business.Service.Generated;
using Base.Data.DataAccess;

namespace Base.Business.Service
{
	[Serializable]
	public class CSEditorSituation : CSEditorSituationBase
	{
		public override CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID, bool Deep_Load)
		{
			// The inherited signature forwards with RationaleID 0, which takes the branch that
			// loads every rationale for the situation.
			return this.GetByPrimaryKey(AuthUserID, Situation_ID, 0, Deep_Load);
		}

		public virtual CEEditorSituation GetByPrimaryKey(int AuthUserID, int Situation_ID, int RationaleID, bool Deep_Load)
		{
			CEEditorSituation o = base.GetByPrimaryKey(AuthUserID, Situation_ID, Deep_Load);
			// A shallow load, a missing situation or a zero ID returns the base result unchanged.
			if(Deep_Load && o != null && Situation_ID != 0)
			{
				// The column mask is the OR of the enum flags; PortfolioCategoryID appears
				// twice, which the OR leaves harmless.
				o.SituationRationales = new CSEditorSituationRationale().GetByForeignKey(AuthUserID, Situation_ID, RationaleID, 0, 0, 0, (enColEditorSituationRationale)((int)enColEditorSituationRationale.RationaleID | (int)enColEditorSituationRationale.SituationID | (int)enColEditorSituationRationale.PortfolioPurposeID | (int)enColEditorSituationRationale.PortfolioCategoryID | (int)enColEditorSituationRationale.PortfolioCategoryID | (int)enColEditorSituationRationale.PlatformCategoryID | (int)enColEditorSituationRationale.OverrideSortOrder), true, 0, 0);
				if (o.SituationRationales == null)				{
					o.SituationRationales = new CEEditorSituationRationales();
				}
				// With no RationaleID, the rationale list holds all rationales for this situation.
				if (RationaleID == 0)
				{
					o.RationaleList = new CSEditorRationale().GetByForeignKey(AuthUserID, 0, 0, Situation_ID, 0, (enColEditorRationale)((int)enColEditorRationale.RationaleID + (int)enColEditorRationale.Version + (int)enColEditorRationale.BlockTypeID + (int)enColEditorRationale.SituationID + (int)enColEditorRationale.Text + (int)enColEditorRationale.BackgroundColor + (int)enColEditorRationale.HighlightColor), true, 0, 0);
				}
				else
				{
					o.RationaleList = new CEEditorRationales();
					// Only a rationale found by key is added; an unknown ID leaves the list empty
					// rather than null.
					CEEditorRationale r = new CSEditorRationale().GetByPrimaryKey(AuthUserID, RationaleID);
					if (r != null)
					{
						o.RationaleList.Add(r);
					}
				}
				if(o.RationaleList == null)				{
					o.RationaleList = new CEEditorRationales();
				}
				// The platforms come from a single query and are shared out to the rationales
				// below.
				CEEditorRationalePlatforms rationalePlatforms = new CSEditorRationalePlatform().GetByForeignKey(AuthUserID, RationaleID, 0, 0, 0, Situation_ID, (enColEditorRationalePlatform)((int)enColEditorRationalePlatform.RationaleID + (int)enColEditorRationalePlatform.PS_ID_1 + (int)enColEditorRationalePlatform.PlatformID + (int)enColEditorRationalePlatform.OverridePriority + (int)enColEditorRationalePlatform.SituationID + (int)enColEditorRationalePlatform.OverrideHideChart), true, 0, 0);
				//organize list of platforms by rationaleID
				Dictionary<int, CEEditorRationalePlatforms> mapRationalePlatform = new Dictionary<int, CEEditorRationalePlatforms>();
				if (rationalePlatforms != null)
				{
					foreach (CEEditorRationalePlatform item in rationalePlatforms)
					{
						CEEditorRationalePlatforms platforms = null;
						// Example: rows with RationaleIDs 5, 7, 5 give a map where 5 holds two
						// rows and 7 holds one.
						if (mapRationalePlatform.ContainsKey(item.RationaleID))
						{
							platforms = mapRationalePlatform[item.RationaleID];
						}
						else
						{
							platforms = new CEEditorRationalePlatforms();
							mapRationalePlatform.Add(item.RationaleID, platforms);
						}
						platforms.Add(item);
					}
				}
				//assign platforms to rationales in situation
				foreach (CEEditorRationale rationale in o.RationaleList)
				{
					// A rationale with no rows in the map keeps whatever RationalePlatforms it was
					// loaded with; it is never given an empty list here.
					if (mapRationalePlatform.ContainsKey(rationale.RationaleID))
					{
						rationale.RationalePlatforms = mapRationalePlatform[rationale.RationaleID];
					}
				}
			}
			return o;
		}

		/// <summary>
		/// Passes straight through to the data-access class.
		/// </summary>
		public virtual string GetModificationKey(int AuthUserID, int ClassificationID, int ScenarioGroupID)
		{
			var dao = new CDAEditorSituation();
			return dao.GetModificationKey(AuthUserID, ClassificationID, ScenarioGroupID);
		}

		public override CEEditorSituation Save(int AuthUserID, CEAppSettings appSettings, CEEditorSituation EditorSituation, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				bool isAddNew = (EditorSituation.SituationID == 0);
				// Referenced situations are saved first, only on a shallow save or for a new
				// situation, and only when the flag is set and the list exists. They go straight
				// to data access, so this service's overrides do not run for them.
				if ((!deepSave || isAddNew) && EditorSituation.IsSaveReferenceList && EditorSituation.ReferencedSituations != null)
				{
					var situationDA = new CDAEditorSituation();
					foreach (var obj in EditorSituation.ReferencedSituations)
					{
						situationDA.Save(AuthUserID, obj, cnnTx);
					}
				}
				// This runs in the same transaction, so a failure here also undoes the
				// referenced-situation writes.
				CEEditorSituation o = base.Save(AuthUserID, appSettings, EditorSituation, saveComment, cnnTx, deepSave);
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

		public override void Delete(int AuthUserID, CEAppSettings appSettings, CEEditorSituation EditorSituation, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEEditorRationales rationales = null;
				CDAEditorRationale daoEditorRationale = new CDAEditorRationale();
				// Rationales are read before the situation is deleted, and only when cascading is
				// asked for and the situation has an ID.
				if (EditorSituation.IsCascadeDeleteRationale && EditorSituation.SituationID != 0)
				{
					rationales = daoEditorRationale.GetByForeignKey(AuthUserID, 0, 0, EditorSituation.SituationID, 0, (enColEditorRationale)0, true, 0, 0);
				}
				base.Delete(AuthUserID, appSettings, EditorSituation, cnnTx);
				// The rationales loaded above are deleted too, so a deleted business rule no longer shows or comes back on update.
				if (rationales != null)
				{
					foreach (var rationale in rationales)
					{
						try
						{
							// A failed rationale delete is swallowed, so the other rationales and
							// the commit still go ahead.
							daoEditorRationale.Delete(AuthUserID, rationale, cnnTx);
						}catch(Exception)
						{
							//Owned by other situation, can ignore
						}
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

		public CSEditorSituation()
		{
		}

	}
}
