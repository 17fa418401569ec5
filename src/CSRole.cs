/*
 * Serializable role service that inherits all its behaviour unchanged from CSRoleBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSRole: CSRoleBase
    {
        #region Base Class Customizations

        #endregion
    }
}
