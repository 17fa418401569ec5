/*
 * Serializable user-cache service that inherits all its behaviour unchanged from CSUserCacheBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSUserCache: CSUserCacheBase
	{
		#region Base Class Customizations
		#endregion
	}
}
