/*
 * Serializable service that inherits all its behaviour unchanged from
 * CSModelScenarioPropertyDetailBase.
 */
using System;
using Base.Business.Service.Generated;

namespace Base.Business.Service
{
    [Serializable]
	public class CSModelScenarioPropertyDetail: CSModelScenarioPropertyDetailBase
	{
		#region Base Class Customizations
		#endregion
	}
}
