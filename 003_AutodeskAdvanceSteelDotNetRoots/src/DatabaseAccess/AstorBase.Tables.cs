using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ASRepository;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    public sealed partial class AstorBase : DatabaseAccessBasis
    {
        /// <summary>
        /// A connector found in AnchorsName is an anchor; any other is a bolt.
        /// </summary>
        public enum AnchorType
        {
            kBolt,
            kAnchor
        }

        private DataTable GetSetBoltsTable()
        {
            return ReadTable("SetBolts");
        }

        private DataTable GetSetOfBoltsTable()
        {
            return ReadTable("SetOfBolts");
        }

        /// <summary>
        /// The distinct diameters of the bolt sets, smallest first.
        /// </summary>
        private DataTable GetDiametersTable()
        {
            return ReadTable("BoltsDiameters", "SELECT DISTINCT [Diameter] FROM [SetOfBolts]", null, "[Diameter]", "");
        }

        private DataTable GetAnchorsNameTable()
        {
            return ReadTable("AnchorsName");
        }

        private DataTable GetConnectorRelationsTable()
        {
            return ReadTable("ConnectorRelations");
        }

        private DataTable GetWeldTypesTable()
        {
            return ReadTable("WeldTypes");
        }

        private DataTable GetCombiWeldTypesTable()
        {
            return ReadTable("CombiWeldTypes");
        }

        /// <summary>
        /// A DataTable filter for the ScrewNew rows of one bolt. A blank standard, grade or set, or
        /// a diameter of 0 or less, leaves that column out of the filter.
        /// </summary>
        private string GetSetOfBoltsFilterCriteria(string standard, string grade, double diameter, string set)
        {
            List<string> criteria = new List<string>();
            if (!string.IsNullOrWhiteSpace(standard))
                criteria.Add("[Standard] = '" + standard.Replace("'", "''") + "'");
            if (!string.IsNullOrWhiteSpace(grade))
                criteria.Add("[Material] = '" + grade.Replace("'", "''") + "'");
            if (diameter > 0.0)
                criteria.Add("[Diameter] = " + diameter.ToString(CultureInfo.InvariantCulture));
            if (!string.IsNullOrWhiteSpace(set))
                criteria.Add("[Set] = '" + set.Replace("'", "''") + "'");
            return string.Join(" AND ", criteria);
        }

        // The units tables for the units dialog: column 0 holds the key, column 1 the text.

        public DataTable GetUnitsOfDistanceTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfDistanceTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfAngleTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfAngleTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfAreaTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfAreaTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfAreaDistanceTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfAreaPerDistanceTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfWeightTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfWeightTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfWeightDistanceTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfWeightPerDistanceTable, out strErrorString, out strSuccessString);
        }

        public DataTable GetUnitsOfDensityTable(out string strErrorString, out string strSuccessString)
        {
            return UnitsResult(UnitsOfDensityTable, out strErrorString, out strSuccessString);
        }

        /// <summary>
        /// The formats (representations) that the unit of unitRow offers, from the Units table.
        /// strRunName is the unit's own text.
        /// </summary>
        public DataTable GetUnitsFormatTable(DataRow unitRow, out string strRunName, out string strErrorString)
        {
            strRunName = unitRow[1].ToString();
            Dictionary<string, object> fields = new Dictionary<string, object> { { "UnitKey", unitRow[0] } };
            return UnitsResult(ReadTable("Units", "SELECT [Key],[RunName] FROM [Units]", fields, "[Key]", ""), out strErrorString, out string strSuccessString);
        }

        /// <summary>
        /// The precisions of a format (representation key), from the UnitsPrecision table.
        /// strRunName is the first precision's text.
        /// </summary>
        public DataTable GetUnitsPrecision(int reprKey, out string strRunName, out string strErrorString)
        {
            Dictionary<string, object> fields = new Dictionary<string, object> { { "UnitsTypeKey", reprKey } };
            DataTable table = ReadTable("UnitsPrecision", "SELECT [Key],[RunName] FROM [UnitsPrecision]", fields, "[Key]", "");
            strRunName = table.Rows.Count > 0 ? table.Rows[0][1].ToString() : "";
            return UnitsResult(table, out strErrorString, out string strSuccessString);
        }

        private static DataTable UnitsResult(DataTable table, out string strErrorString, out string strSuccessString)
        {
            strErrorString = table.Rows.Count == 0 ? "No rows in " + table.TableName : "";
            strSuccessString = table.Rows.Count == 0 ? "" : table.Rows.Count + " rows in " + table.TableName;
            return table;
        }
    }
}
