/*
 * Adds no members; all behavior comes from its generated base class.
 */
using System;
using Base.Business.Entities;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSContentState : Base.Business.Service.Generated.CSContentStateBase
    {
    }
}
