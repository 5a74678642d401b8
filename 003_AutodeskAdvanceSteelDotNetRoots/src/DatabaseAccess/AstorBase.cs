/*
 * Reads steel-detailing reference data from a database through one shared instance: material
 * strengths, help page addresses, bolt and anchor dimensions, author rows and unit and connector
 * tables. Each lookup asks DatabaseFactory for an IDatabase, opens a DbConnection in a using
 * block, binds each placeholder as a named DbParameter and reads the first or every returned row.
 * Apart from the author delete, the methods that build their own commands catch exceptions and
 * return default values. Diameters are compared with a tolerance of 1e-5. Material data, bolt
 * thickness results and lazily read tables live in fields of the instance, so repeated calls reuse
 * earlier results; only the author insert and delete clear a cache.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ASRepository;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
    public sealed partial class AstorBase : DatabaseAccessBasis
    {
        /// <summary>
        /// The single instance, created when the type is initialised. The private constructor and
        /// the Instance getter mean every caller shares it, and so shares all the caches below.
        /// </summary>
        private static readonly AstorBase instance = new AstorBase();
        /// <summary>
        /// Cached result of getAuthorsTable. It is set back to null after a successful insert or
        /// delete, so the next read fetches the changed table.
        /// </summary>
        private DataTable Authors;
        /// <summary>
        /// These DataTable fields back the lazily filled table properties. Each stays null until
        /// its property is first read, and is then returned for the rest of the instance's life;
        /// nothing shown here clears them.
        /// </summary>
        private DataTable Units;
        private DataTable UnitsOfDistance;
        private DataTable UnitsOfWeight;
        private DataTable UnitsOfArea;
        private DataTable UnitsOfDensity;
        private DataTable UnitsOfAngle;
        private DataTable UnitsOfVolume;
        private DataTable UnitsOfForce;
        private DataTable UnitsOfMoment;
        private DataTable UnitsOfWeightPerDistance;
        private DataTable UnitsOfAreaPerDistance;
        private DataTable UnitsOfStress;
        private DataTable UnitsOfSectionModulus;
        private DataTable UnitsOfMomentOfInertia;
        private DataTable SetBolts;
        private DataTable SetOfBolts;
        private DataTable BoltsDiameters;
        private DataTable AnchorsName;
        private DataTable ConnectorRelations;
        private DataTable WeldTypes;
        private DataTable CombiWeldTypes;
        private DataTable WeldShapes;
        private DataTable WeldDesign;
        private DataTable AssemblyLocation;
        private DataTable UnitsPrecision;

        /// <summary>
        /// Material strengths per material key. readMaterialEfforts adds an entry only when the
        /// database returns a row, and entries are never removed or refreshed here.
        /// </summary>
        private Dictionary<string, MaterialData> Material;
        /// <summary>
        /// Results of getBoltThicknesses keyed by standard, material, assembly and diameter. Each
        /// value packs washer, nut and head thickness into one string separated by '*', which is
        /// split and parsed again on a cache hit.
        /// </summary>
        private Dictionary<string, string> BoltThicknesses;
        private Dictionary<int, string> AllWeldTypes;

        // Explicit static constructor to tell C# compiler
        // not to mark type as BeforeFieldInit
        static AstorBase()
        {
        }

        /// <summary>
        /// Private, so no code outside the type can create a second instance; the static field
        /// holds the only one.
        /// </summary>
        private AstorBase()
        {
        }

        /// <summary>
        /// No locking is needed here: the runtime sets the static field before any access to the
        /// type, and the getter only reads it.
        /// </summary>
        public static AstorBase Instance
        {
            get 
            {
                return instance; 
            }
        }

        /// <summary>
        /// Read materials efforts from database.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="materialRunName"></param>
        /// <param name="Fy"></param>
        /// <param name="Fu"></param>
        /// <param name="E"></param>
        public void readMaterialEfforts(string key, out string materialRunName, out double Fy, out double Fu, out double E)
        {
            // The dictionary is created on the first call, so the field is null until then.
            if (Material == null)
                Material = new Dictionary<string, MaterialData>();

            // Outputs start at empty and zero, and stay that way when the query finds no row.
            materialRunName = "";
            Fy = 0.0;
            Fu = 0.0;
            E = 0.0;

            MaterialData ms = new MaterialData();

            // On a cache hit the stored values are copied to the outputs without touching the
            // database. A miss runs the query and caches the first row.
            if (Material.TryGetValue(key, out ms) == false)
            {
                // Columns come back as RunName, Fu, Fy, E, so ordinal 1 is Fu and ordinal 2 is Fy.
                // The reads below follow that order, not the order of the out parameters.
                string sMaterialQuery = @"SELECT [RunName],[Fu],[Fy],[E] FROM [Material] WHERE [Key] = @key";
                IDatabase db = DatabaseFactory.CreateDatabase();
                // The connection target here is default(eDatabase), while the other queries in
                // this class pass GetDatabase().
                using (DbConnection con = db.CreateConnection(default(eDatabase)))
                {
                    DbCommand cmd = db.CreateCommand(sMaterialQuery, con);

                    // The key is bound under the name @key to match the placeholder in the query
                    // text. The other queries follow the same pattern, with one DbParameter per
                    // placeholder.
                    DbParameter parameter = cmd.CreateParameter();
                    parameter.ParameterName = "@key";
                    parameter.Value = key;
                    cmd.Parameters.Add(parameter);

                    try
                    {
                        // The connection is opened inside the try, so a failed open is caught the
                        // same way as a failed query.
                        con.Open();
                        DbDataReader rdr = cmd.ExecuteReader();
                        // Only the first row is used. When no row matches, nothing is cached, so a
                        // later call with the same key queries again.
                        if (rdr.Read())
                        {
                            // A NULL column leaves that member of the MaterialData at whatever it
                            // already held, and the output then carries that value.
                            if (rdr.IsDBNull(0) == false)
                                ms.runName = rdr.GetString(0);
                            if (rdr.IsDBNull(1) == false)
                                ms.Fu = rdr.GetDouble(1);
                            if (rdr.IsDBNull(2) == false)
                                ms.Fy = rdr.GetDouble(2);
                            if (rdr.IsDBNull(3) == false)
                                ms.E = rdr.GetDouble(3);

                            // Add is used rather than the indexer because this branch runs only on
                            // a miss, where TryGetValue has just shown the key is absent.
                            Material.Add(key, ms);

                            materialRunName = ms.runName;
                            Fy = ms.Fy;
                            Fu = ms.Fu;
                            E = ms.E;
                        }
                        rdr.Close();
                    }
                    catch (Exception)
                    {
                        // Any exception ends the call quietly. Outputs keep whatever they held
                        // when it was thrown, which is empty and zero if the open or the read
                        // failed.
                        return;
                    }
                }
            }
            else
            {
                materialRunName = ms.runName;
                Fy = ms.Fy;
                Fu = ms.Fu;
                E = ms.E;
            }
        }


        /// <summary>
        /// Method used to get the webpage for help button
        /// </summary>
        /// <param name="searchKey"></param>
        /// <param name="strOnlineHelp"></param>
        /// <returns></returns>
        public bool getHelpTopic(string searchKey, out string strOnlineHelp)
        {
            // This stays empty unless a row is found, and only a non-empty ContextId is appended
            // to the address.
            string helpSubject = "";

            string sDetailsQuery = @"SELECT ContextId FROM HelpButtons WHERE [Key] =@searchKey";

            IDatabase db = DatabaseFactory.CreateDatabase();
            // The address is built in steps: this fixed base, then the three-letter code from
            // getLanguageForOnlineHelp, then an optional contextId query string.
            strOnlineHelp = "http://help.example/adv-steel-help-2026-";
            var lang = getLanguageForOnlineHelp();
            strOnlineHelp += lang;

            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@searchKey";
                parameter.Value = searchKey;
                cmd.Parameters.Add(parameter);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    // HasRows followed by a single Read takes only the first matching row; further
                    // rows for the same key are ignored.
                    if (rdr.HasRows == true)
                    {
                        rdr.Read();
                        // The as cast yields null for a NULL or non-string column, and the check
                        // below then leaves the address without a contextId.
                        helpSubject = rdr.GetValue(0) as string;

                        // For example, a ContextId of X gives the base, then a language code such
                        // as enu, then ?contextId=X. A null or empty value leaves just the base
                        // plus the language code.
                        if (helpSubject != null && !helpSubject.Equals(""))
                            strOnlineHelp += "?contextId=" + helpSubject;
                    }
                    rdr.Close();
                    
                }
                catch (Exception)
                {
                    // False comes back only when an exception is thrown. strOnlineHelp already
                    // holds the base plus the language code, so callers can still use it. A key
                    // with no row returns true.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// This method detects the LCID of current executing machine and using this information
        /// returns the language abbrev (enu/deu/fra) used in the online help URL
        /// </summary>
        public string getLanguageForOnlineHelp()
        {
            // Starts as enu, which is also what every unlisted LCID gets through the default
            // branch.
            string onlineHelpLanguage = "enu";

            // CurrentCulture is read on each call, so the result follows the calling thread's
            // culture at that moment.
            int lcid = System.Globalization.CultureInfo.CurrentCulture.LCID;
            // Only the LCIDs in the fra and deu groups change the result. The long first group
            // maps to enu, the same value the default branch gives, so adding or removing entries
            // there does not change behaviour.
            switch (lcid)
            {
                case 9: // ENCD
                case 1033: // ENUS
                case 2057: // Eng-brit
                case 1045: // Pl
                case 1046:
                case 1029: // cs
                case 1030: //da
                case 1035: //fin
                case 1040: //it
                case 1049: //rus
                case 1032: //gre
                case 1034: //spain
                    onlineHelpLanguage = "enu";
                    break;
                // Both LCIDs in this group map to fra.
                case 1036: //fr-FR
                case 3084:
                    onlineHelpLanguage = "fra";
                    break;
                // Only this one LCID maps to deu; every other LCID outside the listed groups
                // reaches the default.
                case 1031: //de-DE
                    onlineHelpLanguage = "deu";
                    break;
                default:
                    onlineHelpLanguage = "enu";
                    break;
            }

            return onlineHelpLanguage;
        }

        /// <summary>
        /// Method used to get the available diameter for bolt
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sSet"></param>
        /// <param name="sMaterial"></param>
        /// <param name="dDiameter"></param>
        /// <param name="bFoundNewDiameter"></param>
        /// <returns></returns>
        public double getNextAvailableBoltDiameter(string sStandard, string sSet, string sMaterial, double dDiameter, out bool bFoundNewDiameter)
        {
            // Stays false when no larger diameter is found or the query throws, which tells the
            // caller that the returned value is just the input.
            bFoundNewDiameter = false;

            // Starting from the input means the input comes back unchanged when nothing is read.
            double nextAvailableDiameter = dDiameter;

            // The query asks for diameters strictly above the input plus 1e-5, so a stored copy of
            // the input itself is excluded despite rounding. For example, an input of 20 gives
            // 20.00001: a stored 20 is skipped and 22 qualifies.
            double dDiamWithEps = dDiameter + 1e-5;

            // Candidates must match standard, set and material exactly. The SQL has no ORDER BY,
            // so the loop below finds the smallest value itself.
            string sDetailsQuery =
            @"SELECT [Diameter] FROM [SetOfBolts] WHERE [Standard] = @sStandard
                                                                   AND [Set] = @sSet
                                                                   AND [Material] = @sMaterial 
                                                                   AND [Diameter] > @dDiamWithEps";

            IDatabase db = DatabaseFactory.CreateDatabase();
            
            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1;
                parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sStandard";
                parameter1.Value = sStandard;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sSet";
                parameter2.Value = sSet;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@sMaterial";
                parameter3.Value = sMaterial;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dDiamWithEps";
                parameter4.Value = dDiamWithEps;
                cmd.Parameters.Add(parameter4);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    // The smallest of the larger diameters is used. With no matching row the
                    // input diameter is returned unchanged.
                    while (rdr.Read())
                    {
                        double dFound = rdr.GetDouble(0);
                        // The first row is always taken, and each later row replaces it only if
                        // smaller. Trace with input 20 and rows 24, 22, 27: 24 is taken because
                        // the flag is still false, 22 replaces it, 27 does not, and 22 is
                        // returned.
                        if (!bFoundNewDiameter || dFound < nextAvailableDiameter)
                            nextAvailableDiameter = dFound;
                        bFoundNewDiameter = true;
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }
            
            // Returns the input when bFoundNewDiameter is false. If an exception came after some
            // rows were read, the smallest value seen so far is returned and the flag is true.
            return nextAvailableDiameter;
        }

        /// <summary>
        /// Method used to get the head width for a bolt
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="dDiameter"></param>
        /// <returns></returns>
        public double getBoltHeadWidth(string sStandard, string sMaterial, double dDiameter)
        {
            // Returned as 0.0 when no row matches or the query throws, so a missing bolt and an
            // error look the same to callers.
            double dDistance = 0.0;

            // Diameters are matched within ±1e-5 instead of by equality, so floating-point noise
            // in either value still matches. For an input of 20 the window is 19.99999 to
            // 20.00001; the other diameter lookups use the same window.
            double dDiameterLow  = dDiameter - 1e-5;
            double dDiameterHigh = dDiameter + 1e-5;
            // Standard and material must match exactly. The ScrewHeadOuterDiameter of the first
            // matching row becomes the head width.
            string sDetailsQuery =
            @"SELECT [ScrewHeadOuterDiameter] FROM [SetBolts] WHERE [Standard] = @sStandard AND [Material] = @sMaterial AND ([Diameter] >= @dDiameterLow AND [Diameter] <= @dDiameterHigh)";

            IDatabase db = DatabaseFactory.CreateDatabase();
            
            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sStandard";
                parameter1.Value = sStandard;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sMaterial";
                parameter2.Value = sMaterial;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@dDiameterLow";
                parameter3.Value = dDiameterLow;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dDiameterHigh";
                parameter4.Value = dDiameterHigh;
                cmd.Parameters.Add(parameter4);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    // Only the first row counts. The SQL has no ORDER BY, so with several matches
                    // the row returned depends on the database.
                    if (rdr.Read())
                    {
                        dDistance = rdr.GetDouble(0);
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }
            
            return dDistance;
        }

        /// <summary>
        /// Method returns the outside diameter as the nut width
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="dDiameter"></param>
        /// <returns></returns>
        public double getNutHeadWidth(string sStandard, string sMaterial, double dDiameter)
        {
            // Stays 0.0 when no nut row is found or the query fails.
            double dDistance = 0.0;

            int[] nPoz;
            double[] dDiam;
            string[] sDin;
            string[] sMat;

            // The bolt set's component list decides which standard, material and diameter are
            // looked up in SetNutsBolts; the bolt's own standard is not used for that lookup.
            getBoltParams(sStandard, sMaterial, dDiameter, out nPoz, out dDiam, out sDin, out sMat);

            // Slot 0 is the fallback when no slot passes the filter below. If getBoltParams found
            // no row, these values are null and 0, the lookup finds nothing or throws, and either
            // way the width stays 0.0.
            string sSearchedMaterial = sMat[0];
            string sSearchedDin = sDin[0];
            double dSearchedDiam = dDiam[0];

            // Sentinel above the positions in use: a slot must have a position below 100 to be
            // picked.
            int minPoz = 100;

            // Picks the usable slot with the smallest non-zero position; a slot is usable when its
            // standard, material and diameter are set. Example: positions 3, 1, 0, 2 with all
            // slots filled choose slot 1, and slot 2 is skipped for its zero position. On equal
            // positions the earlier slot wins, because the test is strict less-than.
            for (int iStep = 0; iStep < 4; iStep++)
            {
                if (nPoz[iStep] != 0 &&
                    nPoz[iStep] < minPoz &&
                    sDin[iStep] != null &&
                    sMat[iStep] != null &&
                    dDiam[iStep] != 0)
                {
                    sSearchedDin = sDin[iStep];
                    sSearchedMaterial = sMat[iStep];
                    dSearchedDiam = dDiam[iStep];
                    minPoz = nPoz[iStep];
                }
            }

            // The chosen component's diameter is matched within ±1e-5, not the diameter passed in.
            double dSearchedDiamLow  = dSearchedDiam - 1e-5;
            double dSearchedDiamHigh = dSearchedDiam + 1e-5;

            string sDetailsQuery =
            @"SELECT [OutsideDiameter] FROM [SetNutsBolts] WHERE [Standard] = @sSearchedDin 
                                                                            AND [Material] = @sSearchedMaterial 
                                                                            AND ([Diameter] >= @dSearchedDiamLow AND [Diameter] <= @dSearchedDiamHigh)";

            IDatabase db = DatabaseFactory.CreateDatabase();

            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sSearchedDin";
                parameter1.Value = sSearchedDin;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sSearchedMaterial";
                parameter2.Value = sSearchedMaterial;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@dSearchedDiamLow";
                parameter3.Value = dSearchedDiamLow;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dSearchedDiamHigh";
                parameter4.Value = dSearchedDiamHigh;
                cmd.Parameters.Add(parameter4);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    if (rdr.Read())
                    {
                        dDistance = rdr.GetDouble(0);
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }
            
            return dDistance;
        }

        /// <summary>
        /// Method used to get the bolt params.
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="dDiameter"></param>
        /// <param name="nPoz"></param>
        /// <param name="dDiam"></param>
        /// <param name="sDin"></param>
        /// <param name="sMat"></param>
        private void getBoltParams(string sStandard, string sMaterial, double dDiameter,
                                   out int[] nPoz, out double[] dDiam, out string[] sDin, out string[] sMat)
        {
            // Four slots, matching the four DIN/Diameter/Material/Position column groups. With no
            // row they keep null strings and zeros, which callers treat as empty slots.
            nPoz = new int[4];
            dDiam = new double[4];
            sDin = new string[4];
            sMat = new string[4];

            double dDiameterLow = dDiameter - 1e-5;
            double dDiameterHigh = dDiameter + 1e-5;
            // Slot n reads ordinals 4n to 4n+3 in the order standard, diameter, material,
            // position; for example, slot 2 reads ordinals 8 to 11. Column names containing spaces
            // and parentheses must stay in brackets.
            string sDetailsQuery =
            @"SELECT [DIN1],[Diameter1 (mm)],[Material1],[Position1], 
                                    [DIN2],[Diameter2 (mm)],[Material2],[Position2],
                                    [DIN3],[Diameter3 (mm)],[Material3],[Position3],
                                    [DIN4],[Diameter4 (mm)],[Material4],[Position4]
                            FROM [SetOfBolts] WHERE [Standard] = @sStandard 
                                                AND [Material] = @sMaterial 
                                                AND ([Diameter] >= @dDiameterLow AND [Diameter] <= @dDiameterHigh)";

            IDatabase db = DatabaseFactory.CreateDatabase();

            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sStandard";
                parameter1.Value = sStandard;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sMaterial";
                parameter2.Value = sMaterial;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@dDiameterLow";
                parameter3.Value = dDiameterLow;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dDiameterHigh";
                parameter4.Value = dDiameterHigh;
                cmd.Parameters.Add(parameter4);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    // Every row overwrites all four slots, so when several rows match, the caller
                    // gets the last one read.
                    while (rdr.Read())
                    {
                        // These typed reads throw on a NULL column. The outer catch then ends
                        // reading, so slots filled so far keep their new values and later slots
                        // keep their earlier ones.
                        sDin[0] = rdr.GetString(0);
                        dDiam[0] = rdr.GetDouble(1);
                        sMat[0] = rdr.GetString(2);
                        nPoz[0] = rdr.GetInt32(3);

                        sDin[1] = rdr.GetString(4);
                        dDiam[1] = rdr.GetDouble(5);
                        sMat[1] = rdr.GetString(6);
                        nPoz[1] = rdr.GetInt32(7);

                        sDin[2] = rdr.GetString(8);
                        dDiam[2] = rdr.GetDouble(9);
                        sMat[2] = rdr.GetString(10);
                        nPoz[2] = rdr.GetInt32(11);

                        sDin[3] = rdr.GetString(12);
                        dDiam[3] = rdr.GetDouble(13);
                        sMat[3] = rdr.GetString(14);
                        nPoz[3] = rdr.GetInt32(15);
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Method used to get the anchor params.
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="sAssembly"></param>
        /// <param name="dDiameter"></param>
        /// <param name="nPoz"></param>
        /// <param name="dDiam"></param>
        /// <param name="sDin"></param>
        /// <param name="sMat"></param>
        private void getAnchorParams(string sStandard, string sMaterial, string sAssembly, double dDiameter, out int[] nPoz, out double[] dDiam, out string[] sDin, out string[] sMat)
        {
            // Six slots, one for each DIN/Diameter/Material/Position group of the AnchorsName
            // table.
            nPoz = new int[6];
            dDiam = new double[6];
            sDin = new string[6];
            sMat = new string[6];

            double dDiameterLow = dDiameter - 1e-5;
            double dDiameterHigh = dDiameter + 1e-5;

            // Unlike the bolt lookup, this one also filters on SetName and matches the material
            // against MaterialKey.
            string sDetailsQuery =
            @"SELECT [DIN1],[Diameter1],[Material1],[Position1],
            [DIN2],[Diameter2],[Material2],[Position2],
            [DIN3],[Diameter3],[Material3],[Position3],
            [DIN4],[Diameter4],[Material4],[Position4],
            [DIN5],[Diameter5],[Material5],[Position5],
            [DIN6],[Diameter6],[Material6],[Position6]
            FROM [AnchorsName] 
            WHERE [Standard] =@sStandard AND 
            [MaterialKey] = @sMaterial AND 
            [SetName] = @sAssembly AND 
            ([Diameter] >= @dDiameterLow AND [Diameter] <= @dDiameterHigh)";

            IDatabase db = DatabaseFactory.CreateDatabase();

            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sStandard";
                parameter1.Value = sStandard;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sMaterial";
                parameter2.Value = sMaterial;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@sAssembly";
                parameter3.Value = sAssembly;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dDiameterLow";
                parameter4.Value = dDiameterLow;
                cmd.Parameters.Add(parameter4);

                DbParameter parameter5 = cmd.CreateParameter();
                parameter5.ParameterName = "@dDiameterHigh";
                parameter5.Value = dDiameterHigh;
                cmd.Parameters.Add(parameter5);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        // The counter restarts for each row. It is incremented when the argument
                        // is evaluated, before the read can throw, so a failed read still advances
                        // it. Slot i therefore always reads ordinals 4i to 4i+3; for example, slot
                        // 5 reads 20 to 23.
                        int nReadColumns = 0;
                        for (int i = 0; i < nPoz.Length; i++)
                        {
                            // Each read has its own catch, so a NULL or mistyped column leaves
                            // just that entry at its previous value and the loop goes on.
                            // getBoltParams, by contrast, stops at the first such column.
                            try { sDin[i] = rdr.GetString(nReadColumns++); } catch (Exception) { }
                            try { dDiam[i] = rdr.GetDouble(nReadColumns++); } catch (Exception) { }
                            try { sMat[i] = rdr.GetString(nReadColumns++); } catch (Exception) { }
                            try { nPoz[i] = rdr.GetInt32(nReadColumns++); } catch (Exception) { }
                        }
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Method used to get the type for a connector.
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="dDiameter"></param>
        /// <returns></returns>
        public AnchorType getAnchorType(string sStandard, string sMaterial, double dDiameter)
        {
            double dDiameterLow = dDiameter - 1e-5;
            double dDiameterHigh = dDiameter + 1e-5;
            // This is the result when nothing matches or the query throws; only a matching
            // AnchorsName row changes it.
            AnchorType result = AnchorType.kBolt;

            // Only whether a row exists matters, so all columns are fetched but none is read. The
            // match ignores SetName, so an anchor under any assembly name makes the type kAnchor.
            string sDetailsQuery =
            @"SELECT * FROM [AnchorsName] WHERE [Standard] = @sStandard AND [MaterialKey] = @sMaterial AND ([Diameter] >= @dDiameterLow AND [Diameter] <= @dDiameterHigh)";

            IDatabase db = DatabaseFactory.CreateDatabase();

            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                DbParameter parameter1 = cmd.CreateParameter();
                parameter1.ParameterName = "@sStandard";
                parameter1.Value = sStandard;
                cmd.Parameters.Add(parameter1);

                DbParameter parameter2 = cmd.CreateParameter();
                parameter2.ParameterName = "@sMaterial";
                parameter2.Value = sMaterial;
                cmd.Parameters.Add(parameter2);

                DbParameter parameter3 = cmd.CreateParameter();
                parameter3.ParameterName = "@dDiameterLow";
                parameter3.Value = dDiameterLow;
                cmd.Parameters.Add(parameter3);

                DbParameter parameter4 = cmd.CreateParameter();
                parameter4.ParameterName = "@dDiameterHigh";
                parameter4.Value = dDiameterHigh;
                cmd.Parameters.Add(parameter4);

                try
                {
                    con.Open();
                    DbDataReader rdr = cmd.ExecuteReader();
                    // A loop that breaks on its first pass acts as a single existence test.
                    while (rdr.Read())
                    {
                        result = AnchorType.kAnchor;
                        break;
                    }
                    rdr.Close();
                }
                catch (Exception)
                {
                }
            }            
            return result;
        }

        /// <summary>
        /// Method used to get the thicknesses for the components of a bolt connector..
        /// </summary>
        /// <param name="sStandard"></param>
        /// <param name="sMaterial"></param>
        /// <param name="sAssembly"></param>
        /// <param name="dDiameter"></param>
        /// <param name="dWaserThicknes"></param>
        /// <param name="dNutThickness"></param>
        /// <param name="dBoltHeadThickness"></param>
        public void getBoltThicknesses(string sStandard, string sMaterial, string sAssembly, double dDiameter, out double dWaserThicknes, out double dNutThickness, out double dBoltHeadThickness)
        {
            // Created on first use, like the material cache.
            if (BoltThicknesses == null)
                BoltThicknesses = new Dictionary<string, string>();

            // Outputs start at zero. The nut and washer values are sums built up over the
            // component slots.
            dWaserThicknes = 0.0;
            dNutThickness = 0.0;
            dBoltHeadThickness = 0.0;

            // The cache key joins standard, material, assembly and the diameter's ToString. For
            // example, a standard S, a material M, an assembly A and a diameter of 20 give
            // "S###M###A###20". Diameters that print differently are cached as separate entries.
            string sKey = sStandard + "###" + sMaterial + "###" + sAssembly + "###" + dDiameter.ToString();
            string sRes;

            // On a miss everything is computed and then cached, including zeros from failed or
            // empty queries. A later call with the same key returns those zeros without asking the
            // database again.
            if (BoltThicknesses.TryGetValue(sKey, out sRes) == false)
            {
                // One IDatabase serves every query in this branch, but each query still opens and
                // disposes its own connection.
                IDatabase db = DatabaseFactory.CreateDatabase();
                int[] nPoz;
                double[] dDiam;
                string[] sDin;
                string[] sMat;

                // Bolt sets read four component slots from SetOfBolts and anchor sets read six
                // from AnchorsName. getAnchorType decides which, so nPoz.Length below is 4 or 6.
                if (getAnchorType(sStandard, sMaterial, dDiameter) == AnchorType.kBolt)
                {
                    getBoltParams(sStandard, sMaterial, dDiameter,
                                  out nPoz, out dDiam, out sDin, out sMat);
                }
                else
                {
                    getAnchorParams(sStandard, sMaterial, sAssembly, dDiameter,
                                    out nPoz, out dDiam, out sDin, out sMat);
                }

                int minPoz = 100;

                for (int iStep = 0; iStep < nPoz.Length; iStep++)
                {
                    if (nPoz[iStep] != 0 &&
                        nPoz[iStep] < minPoz &&
                        sDin[iStep] != null &&
                        sMat[iStep] != null &&
                        dDiam[iStep] != 0)
                    {
                        minPoz = nPoz[iStep];
                    }
                }

                // Every usable slot is looked up, not only the first, and its height is added to
                // the nut or washer total according to its Type. Example: slots for a washer of
                // height 3 and two nuts of height 16 give a washer total of 3 and a nut total of
                // 32.
                for (int iStep = 0; iStep < nPoz.Length; iStep++)
                {
                    if (nPoz[iStep] != 0 &&
                        sDin[iStep] != null &&
                        sMat[iStep] != null &&
                        dDiam[iStep] != 0)
                    {
                        // Each component carries its own diameter, which can differ from the bolt
                        // diameter passed to the method.
                        double dNewDiameter = dDiam[iStep];

                        double dDiameterLow = dNewDiameter - 1e-5;
                        double dDiameterHigh = dNewDiameter + 1e-5;

                        // Standard and material come from the slot, and only the first matching
                        // row's Height and Type are used.
                        string sDetailsQuery =
                        @"SELECT [Height],[Type] FROM [SetNutsBolts] WHERE [Standard] = @sDin AND [Material] = @sMat AND ([Diameter] >= @dDiamLow AND [Diameter] <= @dDiamHigh)";

                        // A new connection is opened for each slot inside the loop.
                        using (DbConnection con = db.CreateConnection(GetDatabase()))
                        {
                            DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                            DbParameter parameter1 = cmd.CreateParameter();
                            parameter1.ParameterName = "@sDin";
                            parameter1.Value = sDin[iStep];
                            cmd.Parameters.Add(parameter1);

                            DbParameter parameter2 = cmd.CreateParameter();
                            parameter2.ParameterName = "@sMat";
                            parameter2.Value = sMat[iStep];
                            cmd.Parameters.Add(parameter2);

                            DbParameter parameter3 = cmd.CreateParameter();
                            parameter3.ParameterName = "@dDiamLow";
                            parameter3.Value = dDiameterLow;
                            cmd.Parameters.Add(parameter3);

                            DbParameter parameter4 = cmd.CreateParameter();
                            parameter4.ParameterName = "@dDiamHigh";
                            parameter4.Value = dDiameterHigh;
                            cmd.Parameters.Add(parameter4);

                            try
                            {
                                con.Open();
                                DbDataReader rdr = cmd.ExecuteReader();
                                if (rdr.Read())
                                {
                                    double dTh = rdr.GetDouble(0);
                                    // Type 1 adds to the nut total and type 2 adds to the washer
                                    // total; any other type is read but ignored.
                                    int nType = rdr.GetInt32(1);
                                    if (nType == 1) // matica
                                        dNutThickness += dTh;

                                    if (nType == 2) // suluba
                                        dWaserThicknes += dTh;
                                }
                                rdr.Close();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }

                // The head height is looked up in SetBolts with the original diameter, standard
                // and material, for bolts and anchors alike, independent of the component slots.
                double dDiameterLowH = dDiameter - 1e-5;
                double dDiameterHighH = dDiameter + 1e-5;

                string sDetailsQueryH =
                @"SELECT [HeadHeight] FROM [SetBolts] WHERE [Standard] = @sStandard AND [Material] = @sMaterial AND ([Diameter] >= @dDiameterLow AND [Diameter] <= @dDiameterHigh)";

                using (DbConnection con = db.CreateConnection(GetDatabase()))
                {
                    DbCommand cmd = db.CreateCommand(sDetailsQueryH, con);

                    DbParameter parameter1 = cmd.CreateParameter();
                    parameter1.ParameterName = "@sStandard";
                    parameter1.Value = sStandard;
                    cmd.Parameters.Add(parameter1);

                    DbParameter parameter2 = cmd.CreateParameter();
                    parameter2.ParameterName = "@sMaterial";
                    parameter2.Value = sMaterial;
                    cmd.Parameters.Add(parameter2);

                    DbParameter parameter3 = cmd.CreateParameter();
                    parameter3.ParameterName = "@dDiameterLow";
                    parameter3.Value = dDiameterLowH;
                    cmd.Parameters.Add(parameter3);

                    DbParameter parameter4 = cmd.CreateParameter();
                    parameter4.ParameterName = "@dDiameterHigh";
                    parameter4.Value = dDiameterHighH;
                    cmd.Parameters.Add(parameter4);

                    try
                    {
                        con.Open();
                        DbDataReader rdr = cmd.ExecuteReader();
                        if (rdr.Read())
                        {
                            dBoltHeadThickness = rdr.GetDouble(0);
                        }
                        rdr.Close();
                    }
                    catch (Exception)
                    {
                    }
                }

                // Packs the three results with '*' separators; for example, washer 3, nut 32 and
                // head 13 give 3*32*13. ToString here and TryParse below both use the current
                // culture.
                sRes = dWaserThicknes.ToString() + "*" + dNutThickness.ToString() + "*" + dBoltHeadThickness.ToString();
                BoltThicknesses.Add(sKey, sRes);
            }
            else
            {
                // A cached string with other than three parts leaves all outputs at zero, and any
                // part that fails to parse comes back as zero.
                string[] sValues = sRes.Split('*');
                if (sValues.Length == 3)
                {
                    double.TryParse(sValues[0], out dWaserThicknes);
                    double.TryParse(sValues[1], out dNutThickness);
                    double.TryParse(sValues[2], out dBoltHeadThickness);
                }
            }
        }

        /// <summary>
        /// Returns the cached table object itself, so changes a caller makes to it are seen by
        /// later callers until the cache is dropped.
        /// </summary>
        public DataTable getAuthorsTable()
        {
            if (Authors == null)
            {
                // Read once and then cached; the insert and the delete below drop the cache, so
                // the next call reads the table again.
                Authors = this.ReadTable("Authors", "SELECT* FROM [Authors]");
            }

            return Authors;
        }

		public void writeToAuthorsTable(string ownerKey, string ownerName)
		{
			// Every exception, including a failed open, is swallowed here, so the caller gets no
			// sign that the insert failed.
			try
            {
                IDatabase db = DatabaseFactory.CreateDatabase();
                using (DbConnection con = db.CreateConnection(GetDatabase()))
                {
                    con.Open();
                    string sDetailsQuery = @"INSERT INTO [Authors] ([CompanyText],[CompanyName]) VALUES (@companyText, @companyName)";
                    DbCommand cmd = db.CreateCommand(sDetailsQuery, con);

                    DbParameter parameter = cmd.CreateParameter();
                    DbParameter parameter1 = cmd.CreateParameter();

                    parameter.ParameterName = "@companyText";
                    parameter.Value = ownerKey;
                    cmd.Parameters.Add(parameter);
                    parameter1.ParameterName = "@companyName";
                    parameter1.Value = ownerName;
                    cmd.Parameters.Add(parameter1);

                    cmd.ExecuteNonQuery();
                    // Runs only after ExecuteNonQuery succeeds, so a failed insert keeps the old
                    // cached table.
                    Authors = null;
                }
            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// Deletes every row whose CompanyText equals ownerKey, so zero, one or several rows can
		/// go. There is no catch here, so connection and command errors reach the caller.
		/// </summary>
		public void deleteFromAuthorsTable(string ownerKey)
		{
            IDatabase db = DatabaseFactory.CreateDatabase();
            using (DbConnection con = db.CreateConnection(GetDatabase()))
            {
                con.Open();
                string sDetailsQuery = @"DELETE FROM [Authors] WHERE [CompanyText] = @companyText";
                DbCommand cmd = db.CreateCommand(sDetailsQuery, con);
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = "@companyText";
                parameter.Value = ownerKey;
                cmd.Parameters.Add(parameter);
                cmd.ExecuteNonQuery();
                Authors = null;
                con.Close();
            }
        }

        /// <summary>
        /// Gets the UnitsTable.
        /// </summary>
        public DataTable UnitsTable
        {
            get
            {
                // Each table property follows the same pattern: read once, keep the DataTable in
                // its field, and hand the same object to every later caller.
                if (this.Units == null)
                {
                    // This ReadTable call passes only the table name, whereas getAuthorsTable also
                    // passes the SELECT text.
                    this.Units = ReadTable("Units");
                }
                return this.Units;
            }
        }

        /// <summary>
        /// Gets the UnitsOfDistanceTable.
        /// </summary>
        public DataTable UnitsOfDistanceTable
        {
            get
            {
                if (UnitsOfDistance == null)
                {
                    UnitsOfDistance = ReadTable("UnitsOfDistance");
                }
                return UnitsOfDistance;
            }
        }

        /// <summary>
        /// Gets the UnitsOfWeightTable.
        /// </summary>
        public DataTable UnitsOfWeightTable
        {
            get
            {
                if (UnitsOfWeight == null)
                {
                    UnitsOfWeight = ReadTable("UnitsOfWeight");
                }
                return UnitsOfWeight;
            }
        }

        /// <summary>
        /// Gets the UnitsOfAreaTable.
        /// </summary>
        public DataTable UnitsOfAreaTable
        {
            get
            {
                if (UnitsOfArea == null)
                {
                    UnitsOfArea = ReadTable("UnitsOfArea");
                }
                return UnitsOfArea;
            }
        }

        // unitsPrecision

        public DataTable UnitsPrecisionTable
        {
            get
            {
                if (UnitsPrecision == null)
                {
                    UnitsPrecision = ReadTable("UnitsPrecision");
                }
                return UnitsPrecision;
            }
        }

        /// <summary>
        /// Gets the UnitsOfDensityTable.
        /// </summary>
        public DataTable UnitsOfDensityTable
        {
            get
            {
                if (UnitsOfDensity == null)
                {
                    UnitsOfDensity = ReadTable("UnitsOfDensity");
                }
                return UnitsOfDensity;
            }
        }

        /// <summary>
        /// Gets the UnitsOfAngleTable.
        /// </summary>
        public DataTable UnitsOfAngleTable
        {
            get
            {
                if (UnitsOfAngle == null)
                {
                    UnitsOfAngle = ReadTable("UnitsOfAngle");
                }
                return UnitsOfAngle;
            }
        }

        /// <summary>
        /// Gets the UnitsOfVolume.
        /// </summary>
        public DataTable UnitsOfVolumeTable
        {
            get
            {
                if (UnitsOfVolume == null)
                {
                    UnitsOfVolume = ReadTable("UnitsOfVolume");
                }
                return UnitsOfVolume;
            }
        }

        /// <summary>
        /// Gets the UnitsOfForce.
        /// </summary>
        public DataTable UnitsOfForceTable
        {
            get
            {
                if (UnitsOfForce == null)
                {
                    UnitsOfForce = ReadTable("UnitsOfForce");
                }
                return UnitsOfForce;
            }
        }

        /// <summary>
        /// Gets the UnitsOfMoment.
        /// </summary>
        public DataTable UnitsOfMomentTable
        {
            get
            {
                if (UnitsOfMoment == null)
                {
                    UnitsOfMoment = ReadTable("UnitsOfMoment");
                }
                return UnitsOfMoment;
            }
        }

        /// <summary>
        /// Gets the UnitsOfWeightPerDistanceTable.
        /// </summary>
        public DataTable UnitsOfWeightPerDistanceTable
        {
            get
            {
                if (UnitsOfWeightPerDistance == null)
                {
                    UnitsOfWeightPerDistance = ReadTable("UnitsOfWeightPerDistance");
                }
                return UnitsOfWeightPerDistance;
            }
        }

        /// <summary>
        /// Gets the UnitsOfAreaPerDistanceTable.
        /// </summary>
        public DataTable UnitsOfAreaPerDistanceTable
        {
            get
            {
                if (UnitsOfAreaPerDistance == null)
                {
                    UnitsOfAreaPerDistance = ReadTable("UnitsOfAreaPerDistance");
                }
                return UnitsOfAreaPerDistance;
            }
        }

        /// <summary>
        /// Gets the UnitsOfStressTable.
        /// </summary>
        public DataTable UnitsOfStressTable
        {
            get
            {
                if (UnitsOfStress == null)
                {
                    UnitsOfStress = ReadTable("UnitsOfStress");
                }
                return UnitsOfStress;
            }
        }

        /// <summary>
        /// Gets the UnitsOfSectionModulus.
        /// </summary>
        public DataTable UnitsOfSectionModulusTable
        {
            get
            {
                if (UnitsOfSectionModulus == null)
                {
                    UnitsOfSectionModulus = ReadTable("UnitsOfSectionModulus");
                }
                return UnitsOfSectionModulus;
            }
        }

        /// <summary>
        /// Gets the UnitsOfMomentOfInertia.
        /// </summary>
        public DataTable UnitsOfMomentOfInertiaTable
        {
            get
            {
                if (UnitsOfMomentOfInertia == null)
                {
                    UnitsOfMomentOfInertia = ReadTable("UnitsOfMomentOfInertia");
                }
                return UnitsOfMomentOfInertia;
            }
        }

        /// <summary>
        /// Gets the SetBolts table.
        /// </summary>
        public DataTable SetBoltsTable
        {
            get
            {
                if (SetBolts == null)
                {
                    // Goes through Instance rather than this, but both are the same object,
                    // because the constructor is private and only the static field holds an
                    // instance. The table comes from GetSetBoltsTable rather than ReadTable.
                    SetBolts = Instance.GetSetBoltsTable();
                }
                return SetBolts;
            }
        }

        /// <summary>
        /// Gets the SetOfBolts table.
        /// </summary>
        public DataTable SetOfBoltsTable
        {
            get
            {
                if (SetOfBolts == null)
                {
                    SetOfBolts = Instance.GetSetOfBoltsTable();
                }
                return SetOfBolts;
            }
        }

        /// <summary>
        /// Gets the Bolts diameters table.
        /// </summary>
        public DataTable BoltsDiametersTable
        {
            get
            {
                if (BoltsDiameters == null)
                {
                    // The field and the loader have different names: BoltsDiameters is filled by
                    // GetDiametersTable.
                    BoltsDiameters = Instance.GetDiametersTable();
                }
                return BoltsDiameters;
            }
        }

        /// <summary>
        /// Gets the AnchorsName table.
        /// </summary>
        public DataTable AnchorsNameTable
        {
            get
            {
                if (AnchorsName == null)
                {
                    AnchorsName = Instance.GetAnchorsNameTable();
                }
                return AnchorsName;
            }
        }

        /// <summary>
        /// Gets the ConnectorRelations table.
        /// </summary>
        public DataTable ConnectorRelationsTable
        {
            get
            {
                if (ConnectorRelations == null)
                {
                    ConnectorRelations = Instance.GetConnectorRelationsTable();
                }
                return ConnectorRelations;
            }
        }
        /// <summary>
        /// Gets the Weld types table.
        /// </summary>
        public DataTable WeldTypesTable
        {
            get
            {
                if (WeldTypes == null)
                {
                    WeldTypes = Instance.GetWeldTypesTable();
                }
                return WeldTypes;
            }
        }
        /// <summary>
        /// Gets the Weld types for combinations table.
        /// </summary>
        public DataTable CombiWeldTypesTable
        {
            get
            {
                if (CombiWeldTypes == null)
                {
                    // Combination weld types are cached separately from WeldTypes, each filled by
                    // its own loader call.
                    CombiWeldTypes = Instance.GetCombiWeldTypesTable();
                }
                return CombiWeldTypes;
            }
        }
    }
}
