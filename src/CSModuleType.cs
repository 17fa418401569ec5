/*
 * Serializable service that inherits all its behaviour unchanged from CSModuleTypeBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSModuleType: CSModuleTypeBase
	{
		#region Base Class Customizations


		#endregion
	}
}
