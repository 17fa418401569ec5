/*
 * Serializable service that inherits all its behaviour unchanged from CSShareTypeBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSShareType: CSShareTypeBase
	{
		#region Base Class Customizations


		#endregion
	}
}
