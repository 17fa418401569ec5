#region namespaces

using Base.Business.Entities;
using Base.Business.Service.Generated;
using Welravia.Web.Utils;
using System;

#endregion

namespace Base.Business.Service
{
	/// <summary>
	/// This class manipulates a single record from the [KeyOpinionLeaderPlatform] table.
	/// </summary>
	[Serializable]
	public class CSKeyOpinionLeaderPlatform : CSKeyOpinionLeaderPlatformBase
	{
		#region Constructors
		/// <summary>
		/// Class constructor
		/// </summary>
		public CSKeyOpinionLeaderPlatform()
		{
			
		}
		#endregion
	}
}//End of namespace Base.Business.Service
