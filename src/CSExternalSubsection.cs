/*
 * Adds no members; all behavior comes from its generated base class.
 */
using System;

namespace Base.Business.Service
{
    [Serializable()]
    public class CSExternalSubsection : Base.Business.Service.Generated.CSExternalSubsectionBase
    {
    }
}
