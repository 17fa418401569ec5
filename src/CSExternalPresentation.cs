/*
 * Serializable service that inherits all its behaviour unchanged from CSExternalPresentationBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSExternalPresentation : CSExternalPresentationBase
    {
        #region Base Class Customizations

        #endregion
    }
}
