/*
 * Holds six bill-of-materials totals as public mutable fields: four integer counts and two double
 * weights.
 */
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace Autodesk.AdvanceSteel.Services
{
    public class BOMSummaryInfo
    {
        public int TotalQuantityOfUniquePieces;

        public int TotalQuantityOfAllPieces;

        public int TotalQuantityOfUniqueFasteners;

        public int TotalOfAllFasteners;

        public double TotalWeightOfManufacturedPieces;

        public double TotalWeightOfSuppliedParts;

        /// <summary>
        /// Sets every total to zero explicitly. These are already the field defaults, so a fresh
        /// instance reads as an empty summary.
        /// </summary>
        public BOMSummaryInfo()
        {
            TotalQuantityOfUniquePieces = 0;
            TotalQuantityOfAllPieces = 0;
            TotalQuantityOfUniqueFasteners = 0;
            TotalOfAllFasteners = 0;
            TotalWeightOfManufacturedPieces = 0.0;
            TotalWeightOfSuppliedParts = 0.0;
        }
    }
}
