/*
 * Serializable service that inherits all its behaviour unchanged from CSUserActiveDirectoryBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSUserActiveDirectory: CSUserActiveDirectoryBase
	{
		#region Base Class Customizations

		#endregion
	}
}
