/*
 * Serializable configuration service that inherits all its behaviour unchanged from
 * CSConfigurationBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSConfiguration : CSConfigurationBase
    {
        #region Base Class Customizations

        #endregion
    }
}
