/*
 * Adds a convenience detection overload and the detection mode enumeration to the partial
 * EqualParts class.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
using System.Collections.Generic;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;

namespace Autodesk.AdvanceSteel.Services
{
    public partial class EqualParts
    {
        public static void RunEqualPartsDetection(out ModelReport mrPP, out ModelReport mrSP, out ModelReport mrMP)
        {
            // The cast to IEnumerable<ObjectId> selects the overload that takes an object set,
            // passing null for it and forwarding the three report out parameters.
            RunEqualPartsDetection((IEnumerable<ObjectId>)null, out mrPP, out mrSP, out mrMP);
        }

        /// <summary>
        /// Values run from 0 to 4 in declaration order, from kNone to kAll.
        /// </summary>
        public enum eEqualPartsDetectionMode
        {
            kNone = 0,
            kSingle,
            kMain,
            kPreliminary,
            kAll
        }
    }
}
