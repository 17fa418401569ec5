/*
 * Serializable module service that inherits all its behaviour unchanged from CSModuleBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSModule: CSModuleBase
	{
		#region Base Class Customizations


		#endregion
	}
}
