/*
 * Serializable user-role service that inherits all its behaviour unchanged from CSUserRoleBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSUserRole: CSUserRoleBase
	{
		#region Base Class Customizations


		#endregion
	}
}
