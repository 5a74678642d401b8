/*
 * Copies, reads and writes bolt grip-length rules stored in the ScrewNew table, where each row
 * holds up to seven numbered rules, each made of GripLengthMin, GripLengthMax, ScrewLengthBase and
 * ScrewLengthDelta columns plus a NumberOfItems count. dupeAndSaveGripsAndHoles clones the rows of
 * one bolt set under a new standard, material, diameter or set and writes the new rows back
 * through a data adapter. CreateGripLengthTable turns one database row into a four-row grid of
 * display strings with one column per rule. GetGripLengthsConvert turns that grid back into
 * doubles, and SetGripLengths writes it into a database row and recounts NumberOfItems. The grid
 * methods share one layout: row 0 is min, row 1 is max, row 2 is base, row 3 is delta, and columns
 * are Descr then Rule1 to Rule7.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using System.Windows.Forms;
using ASRepository;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    public sealed partial class AstorBase : DatabaseAccessBasis
    {
// Bolts
        #region Bolts

        public void dupeAndSaveGripsAndHoles(String copyFromName, String copyFromGrade, double copyFromDiameter, String copyFromSet, String name, String material, double diameter, String setName)
        {
            // The database object is created fresh on each call, and the connection is disposed by
            // the using block whether the update succeeds or throws.
            ASRepository.IDatabase database = DatabaseFactory.CreateDatabase();
            using (System.Data.Common.DbConnection connection = database.CreateConnection(GetDatabase()))
            {
                // The catch rethrows with a bare throw, so any data-access error reaches the
                // caller with its original stack trace and nothing is written for it here.
                try
                {
                    DataTable dtScrewNew = new DataTable("ScrewNew");
                    // The whole ScrewNew table is loaded into memory, so both the source-row
                    // lookup and the duplicate check run on the in-memory copy, not as SQL
                    // queries.
                    string selQuery = string.Format("SELECT * FROM {0}", "ScrewNew");
                    using (System.Data.Common.DbDataAdapter dataAdapter = database.CreateDataAdapter())
                    {
                        dataAdapter.SelectCommand = database.CreateCommand(selQuery, connection);
                        // The command builder generates the INSERT, UPDATE and DELETE commands
                        // from the SELECT. Those commands are used by the Update calls at the end
                        // of the method.
                        System.Data.Common.DbCommandBuilder commandBuilder = database.CreateCommandBuilder(dataAdapter);
                        // Bracket quoting lets generated SQL use column names such as Set, which
                        // is a SQL keyword, without a syntax error.
                        commandBuilder.QuotePrefix = "[";
                        commandBuilder.QuoteSuffix = "]";

                        // FillSchema loads column types and key information before Fill. The
                        // command builder needs key columns to build update and delete commands,
                        // and the typed columns make the Select filters compare values correctly.
                        dataAdapter.FillSchema(dtScrewNew, SchemaType.Source);
                        dataAdapter.Fill(dtScrewNew);

                        // Selects every row of the source bolt set, identified by its name, grade,
                        // diameter and set.
                        String fltr = GetSetOfBoltsFilterCriteria(copyFromName, copyFromGrade, copyFromDiameter, copyFromSet);
                        // Select returns a fixed array, so rows added inside the loop are not
                        // iterated again.
                        DataRow[] rows = dtScrewNew.Select(fltr);
                        if (rows.Length != 0)
                        {
                            // Iterate rows, add to table if it does not exist
                            foreach (DataRow dr in rows)
                            {
                                // NewRow gives a detached row with the table's schema. ItemArray
                                // then copies every column value from the source row, including
                                // all grip-length rules, before the key fields are overwritten.
                                DataRow newRow = dtScrewNew.NewRow();
                                newRow.ItemArray = dr.ItemArray;

                                // The standard name is always replaced. Material, diameter and set
                                // are replaced only when a new value is supplied.
                                newRow["Standard"] = name;  // "Standard" is in ScrewNew table,  name is in GripsAndHoles table
                                // tmpMat is the material the new row will have, used only for the
                                // duplicate check. It is the new material if one is given,
                                // otherwise copyFromGrade, otherwise the source row's own
                                // Material. For example, material "" and copyFromGrade "" take the
                                // value from the source row.
                                var tmpMat = copyFromGrade;
                                // An empty string means "keep the source material". The source
                                // value stays in newRow through the ItemArray copy.
                                if (material != "")
                                {
                                    newRow["Material"] = material; // "Material" is in ScrewNew table,  material is in GripsAndHoles table
                                    tmpMat = material;
                                }
                                if (string.IsNullOrWhiteSpace(tmpMat))
                                {
                                    tmpMat = dr["Material"].ToString();
                                }

                                // -1 is the sentinel for "keep the source diameter". Any other
                                // value, including 0, is written to the new row.
                                var tmpDia = copyFromDiameter;
                                if (diameter != -1)
                                {
                                    newRow["Diameter"] = diameter; // "Diameter" is in ScrewNew table,  diameter is in GripsAndHoles table
                                    tmpDia = diameter;
                                }

                                // If neither diameter is positive, the source row's own diameter
                                // is used for the filter. For example, diameter -1 and
                                // copyFromDiameter 0 fall back to dr["Diameter"].
                                if (tmpDia <= 0.0)
                                {
                                    tmpDia = Convert.ToDouble(dr["Diameter"]);
                                }

                                // The set follows the same fallback as material: the new set name,
                                // then copyFromSet, then the source row's Set value.
                                var tmpSet = copyFromSet;
                                if (setName != "")
                                {
                                    newRow["Set"] = setName;    // "Set" is in ScrewNew table,  setName is in GripsAndHoles table
                                    tmpSet = setName;
                                }
                                if (string.IsNullOrWhiteSpace(tmpSet))
                                {
                                    tmpSet = dr["Set"].ToString();
                                }

                                // The duplicate filter runs against the in-memory table, which
                                // includes rows added earlier in this loop. So if two source rows
                                // map to the same key, only the first is added, and existing
                                // target rows are never overwritten.
                                String filter = GetSetOfBoltsFilterCriteria(name, tmpMat, tmpDia, tmpSet);
                                if (dtScrewNew.Select(filter).Length < 1)
                                {
                                    dtScrewNew.Rows.Add(newRow);
                                }
                            } //foreach

                        } //if
                        // Pending changes are sent in this order: deletions, then modifications,
                        // then insertions. Sending deletes before inserts avoids key clashes when
                        // a row was removed and re-added in the same table. This method itself
                        // creates only Added rows.
                        dataAdapter.Update(dtScrewNew.Select(null, null, DataViewRowState.Deleted));
                        dataAdapter.Update(dtScrewNew.Select(null, null, DataViewRowState.ModifiedCurrent));
                        dataAdapter.Update(dtScrewNew.Select(null, null, DataViewRowState.Added));
                    }
                    // Returns after a successful update. When no source rows match, the Update
                    // calls send nothing.
                    return;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Creates and fills with data a DataTable that contains the bolts grip list
        /// </summary>
        /// <returns></returns>
        public DataTable CreateGripLengthTable(string standard, string material, double diameter, string set, UnitsSet unitSet, out int numItems)
        {
            // Builds a display grid with one Descr column and seven rule columns, and one row for
            // each of min, max, base and delta.
            DataTable table = new DataTable();

            DataColumn column;

            column = new DataColumn();
            // Every column is a string because each cell holds a value already formatted for
            // display in the chosen distance unit.
            column.DataType = System.Type.GetType("System.String");
            // Descr is declared but never filled here, so it stays DBNull in all four rows.
            column.ColumnName = "Descr";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule1";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule2";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule3";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule4";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule5";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule6";
            table.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Rule7";
            table.Columns.Add(column);

            DataRow rowMin;
            DataRow rowMax;
            DataRow rowBase;
            DataRow rowDelta;

            // The four rows are created up front but attached only at the end, in a fixed order.
            // That order is the index contract used by SetGripLengths and GetGripLengthsConvert.
            rowMin = table.NewRow();
            rowMax = table.NewRow();
            rowBase = table.NewRow();
            rowDelta = table.NewRow();

            // numItems stays 0 when no ScrewNew row matches, and the caller then gets four rows
            // with every cell DBNull.
            numItems = 0;

            // The four key values are passed to ReadTable as named parameters next to an
            // unfiltered SELECT, and only the first row of the result is used.
            string sqlQuery = "SELECT * FROM [ScrewNew]";
            Dictionary<string, Object> parameters = new Dictionary<string, object>();
            parameters.Add("Standard", standard);
            parameters.Add("Material", material);
            // The diameter is passed as a string made by double.ToString(), which uses the current
            // culture's number format.
            parameters.Add("Diameter", diameter.ToString());
            parameters.Add("Set", @set);
            DataTable dt = ReadTable("ScrewNew", sqlQuery, parameters);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                // NumberOfItems decides how many rule columns are filled. Rule k is filled only
                // when numItems is at least k. For example, NumberOfItems 3 fills Rule1 to Rule3
                // and leaves Rule4 to Rule7 DBNull. Any value above 7 fills all seven.
                numItems = Convert.ToInt32(row["NumberOfItems"]);
                double valDistance;
                if (numItems > 0)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin1"]);
                    // GetDisplayString formats the stored distance in the distance unit of
                    // unitSet. The same unit object is fetched again for every cell.
                    rowMin["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax1"]);
                    rowMax["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase1"]);
                    rowBase["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta1"]);
                    rowDelta["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
                // Each later block repeats the same four reads for the next numbered column set.
                // The blocks are independent ifs, not else-ifs, so a count of 2 runs both the
                // first and second blocks.
                if (numItems > 1)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin2"]);
                    rowMin["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax2"]);
                    rowMax["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase2"]);
                    rowBase["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta2"]);
                    rowDelta["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }

                // Rule 3 covers the third set of numbered columns, such as GripLengthMin3 and
                // ScrewLengthDelta3.
                if (numItems > 2)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin3"]);
                    rowMin["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax3"]);
                    rowMax["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase3"]);
                    rowBase["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta3"]);
                    rowDelta["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
                if (numItems > 3)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin4"]);
                    rowMin["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax4"]);
                    rowMax["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase4"]);
                    rowBase["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta4"]);
                    rowDelta["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
                if (numItems > 4)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin5"]);
                    rowMin["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax5"]);
                    rowMax["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase5"]);
                    rowBase["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta5"]);
                    rowDelta["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
                if (numItems > 5)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin6"]);
                    rowMin["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax6"]);
                    rowMax["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase6"]);
                    rowBase["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta6"]);
                    rowDelta["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
                // The seventh block is the last one, so columns are never read past GripLengthMin7
                // and its siblings.
                if (numItems > 6)
                {
                    valDistance = Convert.ToDouble(row["GripLengthMin7"]);
                    rowMin["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["GripLengthMax7"]);
                    rowMax["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthBase7"]);
                    rowBase["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                    valDistance = Convert.ToDouble(row["ScrewLengthDelta7"]);
                    rowDelta["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDisplayString(valDistance);
                }
            }

            // Adding the rows in the order min, max, base, delta gives row indexes 0 to 3, which
            // the other methods read by position.
            table.Rows.Add(rowMin);
            table.Rows.Add(rowMax);
            table.Rows.Add(rowBase);
            table.Rows.Add(rowDelta);

            return table;
        }

        /// <summary>
        /// Does the reverse of CreateGripLengthTable. It parses a four-row grid of display strings
        /// back to doubles in the distance unit and writes them into the numbered columns of the
        /// given database row.
        /// </summary>
        private void SetGripLengths(DataTable table, DataRow row, UnitsSet unitSet)
        {
            // The count starts at 0 and is rebuilt from the grid, so any NumberOfItems value
            // already in the row is replaced.
            int numItems = 0;
            // A null grid leaves the row completely untouched, including NumberOfItems.
            if (table != null)
            {
                // The rows are read by position, so the grid must have at least four rows in the
                // order min, max, base, delta.
                DataRow rowMin = table.Rows[0];
                DataRow rowMax = table.Rows[1];
                DataRow rowScrewBase = table.Rows[2];
                DataRow rowScrewDelta = table.Rows[3];
                // DBNull.ToString() returns "", so both unset and empty cells skip the rule. Only
                // the min row decides; the max, base and delta cells of a filled rule are parsed
                // without their own check.
                if (rowMin["Rule1"].ToString() != "")
                {
                    row["GripLengthMin1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule1"].ToString());
                    row["GripLengthMax1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule1"].ToString());
                    row["ScrewLengthBase1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule1"].ToString());
                    row["ScrewLengthDelta1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule1"].ToString());
                    numItems += 1;
                }
                // Each rule is checked on its own. NumberOfItems therefore counts the filled rule
                // columns rather than recording the highest filled index. For example, Rule1 and
                // Rule3 filled gives a count of 2.
                if (rowMin["Rule2"].ToString() != "")
                {
                    row["GripLengthMin2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule2"].ToString());
                    row["GripLengthMax2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule2"].ToString());
                    row["ScrewLengthBase2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule2"].ToString());
                    row["ScrewLengthDelta2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule2"].ToString());
                    numItems += 1;
                }
                if (rowMin["Rule3"].ToString() != "")
                {
                    row["GripLengthMin3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule3"].ToString());
                    row["GripLengthMax3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule3"].ToString());
                    row["ScrewLengthBase3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule3"].ToString());
                    row["ScrewLengthDelta3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule3"].ToString());
                    numItems += 1;
                }
                if (rowMin["Rule4"].ToString() != "")
                {
                    row["GripLengthMin4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule4"].ToString());
                    row["GripLengthMax4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule4"].ToString());
                    row["ScrewLengthBase4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule4"].ToString());
                    row["ScrewLengthDelta4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule4"].ToString());
                    numItems += 1;
                }
                // Rules 5 to 7 repeat the pattern and write to the columns with the same number,
                // such as GripLengthMin5.
                if (rowMin["Rule5"].ToString() != "")
                {
                    row["GripLengthMin5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule5"].ToString());
                    row["GripLengthMax5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule5"].ToString());
                    row["ScrewLengthBase5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule5"].ToString());
                    row["ScrewLengthDelta5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule5"].ToString());
                    numItems += 1;
                }
                if (rowMin["Rule6"].ToString() != "")
                {
                    row["GripLengthMin6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule6"].ToString());
                    row["GripLengthMax6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule6"].ToString());
                    row["ScrewLengthBase6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule6"].ToString());
                    row["ScrewLengthDelta6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule6"].ToString());
                    numItems += 1;
                }
                if (rowMin["Rule7"].ToString() != "")
                {
                    row["GripLengthMin7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMin["Rule7"].ToString());
                    row["GripLengthMax7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMax["Rule7"].ToString());
                    row["ScrewLengthBase7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewBase["Rule7"].ToString());
                    row["ScrewLengthDelta7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowScrewDelta["Rule7"].ToString());
                    numItems += 1;
                }
                // The recomputed count is stored even when it is 0, which happens when every min
                // cell in the grid is empty.
                row["NumberOfItems"] = numItems;
            }
        }

        /// <summary>
        /// Retrieves the bolts grip lengths and coverts them to the Units specified by the
        /// unitSet parameter.  The table passed as the table parameter would 
        /// typically be generated by calling CreateGripLengthTable().
        /// </summary>
        /// <param name="table"></param>
        /// <param name="unitSet"></param>
        /// <returns></returns>
        public DataTable GetGripLengthsConvert(DataTable table, UnitsSet unitSet)
        {
            // Builds a grid with the same layout as CreateGripLengthTable, but the rule columns
            // are typed double so callers get parsed distances instead of display strings.
            DataTable tableConvert = new DataTable();

            DataColumn column;

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "Descr";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule1";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule2";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule3";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule4";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule5";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule6";
            tableConvert.Columns.Add(column);

            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Double");
            column.ColumnName = "Rule7";
            tableConvert.Columns.Add(column);

            DataRow rowMin;
            DataRow rowMax;
            DataRow rowBase;
            DataRow rowDelta;

            // As in CreateGripLengthTable, the rows are attached at the end in the order min, max,
            // base, delta.
            rowMin = tableConvert.NewRow();
            rowMax = tableConvert.NewRow();
            rowBase = tableConvert.NewRow();
            rowDelta = tableConvert.NewRow();

            // A null input returns four rows with every rule cell DBNull.
            if (table != null)
            {
                // The input rows are read by position 0 to 3, so the input must follow the same
                // row order.
                DataRow rowMinOrig = table.Rows[0];
                DataRow rowMaxOrig = table.Rows[1];
                DataRow rowBaseOrig = table.Rows[2];
                DataRow rowDeltaOrig = table.Rows[3];
                // The min cell decides whether a rule is present. Unlike SetGripLengths, the max,
                // base and delta cells are each parsed only when they are nonempty, and empty ones
                // stay DBNull.
                if (rowMinOrig["Rule1"].ToString() != "")
                {
                    // GetDoubleValue parses the display string, including its unit formatting,
                    // into a double in the distance unit of unitSet.
                    rowMin["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule1"].ToString());
                    if (rowMaxOrig["Rule1"].ToString() != "")
                    {
                        rowMax["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule1"].ToString());
                    }
                    if (rowBaseOrig["Rule1"].ToString() != "")
                    {
                        rowBase["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule1"].ToString());
                    }
                    if (rowDeltaOrig["Rule1"].ToString() != "")
                    {
                        rowDelta["Rule1"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule1"].ToString());
                    }
                }
                // Rule 2 repeats the same min-gated conversion for the second column.
                if (rowMinOrig["Rule2"].ToString() != "")
                {
                    rowMin["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule2"].ToString());
                    if (rowMaxOrig["Rule2"].ToString() != "")
                    {
                        rowMax["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule2"].ToString());
                    }
                    if (rowBaseOrig["Rule2"].ToString() != "")
                    {
                        rowBase["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule2"].ToString());
                    }
                    if (rowDeltaOrig["Rule2"].ToString() != "")
                    {
                        rowDelta["Rule2"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule2"].ToString());
                    }
                }
                if (rowMinOrig["Rule3"].ToString() != "")
                {
                    rowMin["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule3"].ToString());
                    if (rowMaxOrig["Rule3"].ToString() != "")
                    {
                        rowMax["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule3"].ToString());
                    }
                    if (rowBaseOrig["Rule3"].ToString() != "")
                    {
                        rowBase["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule3"].ToString());
                    }
                    if (rowDeltaOrig["Rule3"].ToString() != "")
                    {
                        rowDelta["Rule3"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule3"].ToString());
                    }
                }
                // Each rule is gated on its own, so an empty Rule2 does not stop Rule3 or Rule4
                // from converting.
                if (rowMinOrig["Rule4"].ToString() != "")
                {
                    rowMin["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule4"].ToString());
                    if (rowMaxOrig["Rule4"].ToString() != "")
                    {
                        rowMax["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule4"].ToString());
                    }
                    if (rowBaseOrig["Rule4"].ToString() != "")
                    {
                        rowBase["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule4"].ToString());
                    }
                    if (rowDeltaOrig["Rule4"].ToString() != "")
                    {
                        rowDelta["Rule4"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule4"].ToString());
                    }
                }
                if (rowMinOrig["Rule5"].ToString() != "")
                {
                    rowMin["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule5"].ToString());
                    if (rowMaxOrig["Rule5"].ToString() != "")
                    {
                        rowMax["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule5"].ToString());
                    }
                    if (rowBaseOrig["Rule5"].ToString() != "")
                    {
                        rowBase["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule5"].ToString());
                    }
                    if (rowDeltaOrig["Rule5"].ToString() != "")
                    {
                        rowDelta["Rule5"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule5"].ToString());
                    }
                }
                // Rules 6 and 7 follow the same pattern, ending at the last rule column.
                if (rowMinOrig["Rule6"].ToString() != "")
                {
                    rowMin["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule6"].ToString());
                    if (rowMaxOrig["Rule6"].ToString() != "")
                    {
                        rowMax["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule6"].ToString());
                    }

                    if (rowBaseOrig["Rule6"].ToString() != "")
                    {
                        rowBase["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule6"].ToString());
                    }
                    if (rowDeltaOrig["Rule6"].ToString() != "")
                    {
                        rowDelta["Rule6"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule6"].ToString());
                    }
                }
                if (rowMinOrig["Rule7"].ToString() != "")
                {
                    rowMin["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMinOrig["Rule7"].ToString());
                    if (rowMaxOrig["Rule7"].ToString() != "")
                    {
                        rowMax["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowMaxOrig["Rule7"].ToString());
                    }
                    if (rowBaseOrig["Rule7"].ToString() != "")
                    {
                        rowBase["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowBaseOrig["Rule7"].ToString());
                    }
                    if (rowDeltaOrig["Rule7"].ToString() != "")
                    {
                        rowDelta["Rule7"] = unitSet.GetUnit(Unit.eUnitType.kDistance).GetDoubleValue(rowDeltaOrig["Rule7"].ToString());
                    }
                }
            }

            // Descr is never copied from the input, so it stays DBNull in the converted grid.
            tableConvert.Rows.Add(rowMin);
            tableConvert.Rows.Add(rowMax);
            tableConvert.Rows.Add(rowBase);
            tableConvert.Rows.Add(rowDelta);

            return tableConvert;
        }

        /// <summary>
        /// Get the column types and names for the Grip Lengths table
        /// </summary>
        /// <param name="columns">Returns the Table columns</param> 
        /// <returns>Return an ArrayList that contains the list of visible Table Columns</returns>
        public ArrayList GetBoltGripLengthsColumns(out ArrayList columns)
        {
            // columns is assigned before the try block, so the out parameter is set even on the
            // path that returns null.
            columns = new ArrayList();
            ArrayList visibleColumns = new ArrayList();
            try
            {
                // Eight identical resource keys are added, one for each visible column. They line
                // up by index with Descr and Rule1 to Rule7 below.
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");
                columns.Add("IDS_BOLTS_RULE");

                // These names must match the column names built by CreateGripLengthTable and
                // GetGripLengthsConvert: Descr followed by Rule1 to Rule7.
                visibleColumns.Add("Descr");
                visibleColumns.Add("Rule1");
                visibleColumns.Add("Rule2");
                visibleColumns.Add("Rule3");
                visibleColumns.Add("Rule4");
                visibleColumns.Add("Rule5");
                visibleColumns.Add("Rule6");
                visibleColumns.Add("Rule7");

               return (visibleColumns);
            }
            catch
            {
                // Callers get null instead of an exception if building the lists fails, so they
                // must check the return value.
                return(null);
            }
        }

        #endregion
    }
}
