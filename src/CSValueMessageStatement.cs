/*
 * Extends the generated statement service so that a save can also write the statements it
 * references, all within one transaction.
 */
using System;
using Welravia.Web.Utils;
using Base.Business.Entities;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
	[Serializable]
	public class CSValueMessageStatement : CSValueMessageStatementBase
	{
		public override CEValueMessageStatement Save(int AuthUserID, CEAppSettings appSettings, CEValueMessageStatement ValueMessageStatement, string saveComment, CConnectionTx cnnTx, bool deepSave)
		{
			cnnTx = CConnectionTx.GetConnectionTx(cnnTx);
			try
			{
				CEValueMessageStatement _ret = base.Save(AuthUserID, appSettings, ValueMessageStatement, saveComment, cnnTx, deepSave);
				// Referenced statements are written only when IsSaveReferenceList is set and the
				// list is non-null; each is saved as it is, with no key set on it, and any failure
				// also rolls back the main save.
				if (_ret.IsSaveReferenceList && _ret.ReferencedValueMessageStatements != null)
				{
					Base.Data.DataAccess.CDAValueMessageStatement CDValueMessageStatement = new Base.Data.DataAccess.CDAValueMessageStatement();
					foreach (CEValueMessageStatement _item in _ret.ReferencedValueMessageStatements)
					CDValueMessageStatement.Save(AuthUserID, _item, cnnTx);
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
