/*
 * Serializable service that inherits all its behaviour unchanged from
 * CSUserPresentationBuilderDetailBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
    public class CSUserPresentationBuilderDetail : CSUserPresentationBuilderDetailBase
    {
        #region Base Class Customizations


        #endregion
    }
}
