/*
 * Adds a batch save for editor group criteria that writes a whole list in one transaction.
 */
using System;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
	[Serializable]
	public class CSEditorGroupCriteria : CSEditorGroupCriteriaBase
	{
		/// <summary>
		/// Saves each item in array order and returns the same array; an empty array commits with
		/// nothing written, and a failing save rolls back the items already saved.
		/// </summary>
		public CEEditorGroupCriteria[] SaveReorder(int AuthUserID, CEAppSettings appSettings, CEEditorGroupCriteria[] EditorGroupCriteriaList, string saveComment, CConnectionTx cnnTx)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				Base.Data.DataAccess.CDAEditorGroupCriteria CDEditorGroupCriteria = new Base.Data.DataAccess.CDAEditorGroupCriteria();
				foreach (CEEditorGroupCriteria item in EditorGroupCriteriaList)
				{
					CDEditorGroupCriteria.Save(AuthUserID, item, cnnTx);
				}
				cnnTx.Commit();
				return EditorGroupCriteriaList;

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
