/*
 * Reads joint design data from the database that GetDatabase names: AISC and EC3 lookup values,
 * resource strings, report picture names and prompt descriptions. All of it goes through a single
 * shared instance. Most public lookups follow one pattern: create a database through
 * DatabaseFactory, open a connection, run one SELECT, read the first row or all rows, and fall
 * back to a preset default when no row matches or an exception is thrown inside the try. Three
 * dictionaries are cached on the instance and filled on first use, and ResetCache clears them so
 * the next access reloads them. readRelatedTable_EccLoadedBolts supplies the table name that
 * readEccentricLoadCoeff then queries. GetMinimumBoltEdgeDistance tries a formula before it
 * searches the per-unit tables.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using ASRepository;

namespace Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess
{
  /// <summary>
  /// The class is sealed and has a private constructor, so Instance is the only object. The lookups
  /// share nothing but the three caches and the database returned by GetDatabase.
  /// </summary>
  [Obsolete("This class will be removed in future release")]
  public sealed class AstorJointsCalculation : DatabaseAccessBasis
  {
    /// <summary>
    /// The single shared instance. The empty static constructor stops the C# compiler from marking
    /// the type beforefieldinit, so this field is set up when the type is first used rather than at
    /// an earlier point the runtime may choose.
    /// </summary>
    private static readonly AstorJointsCalculation instance = new AstorJointsCalculation();
    /// <summary>
    /// Cache of every row in the EC3 partial safety factor table, keyed by factor name. Null means
    /// not yet loaded; getPartialSafetyFactors fills it on its first call.
    /// </summary>
    private Dictionary<string, double> partialSafetyFactors;
    /// <summary>
    /// Key-to-run-name map from the joint design resources table, where null means not loaded. Once
    /// loaded it stays, even if a failed read left it empty, until ResetCache sets it back to null.
    /// </summary>
    private Dictionary<string, string> resources;
    /// <summary>
    /// Same as resources but for the EC3 resource table. It is loaded and reset independently of
    /// the other cache.
    /// </summary>
    private Dictionary<string, string> resourcesEC3;

    static AstorJointsCalculation()
    {

    }

    private AstorJointsCalculation()
    {
    }

    public static AstorJointsCalculation Instance
    {
      get
      {
        return instance;
      }
    }

    /// <summary>
    /// Finds the name of the coefficient table for a bolt group with the given column count, column
    /// spacing and load angle. Columns must match exactly, while spacing and angle match within
    /// ±0.00001 and are written into the SQL as literals. For a colSpacing of 3 the window is
    /// 2.99999 to 3.00001. Returns the empty string when no row matches or the read fails.
    /// </summary>
    public string readRelatedTable_EccLoadedBolts(Int32 columns, Double colSpacing, Double angle)
    {
      // ToString follows the current culture, so in a culture with a decimal comma 2.99999 comes
      // out as "2,99999". Replacing the comma gives the decimal point that the SQL text needs.
      string sColSpacing_low = (colSpacing - 0.00001).ToString().Replace(",", ".");
      string sColSpacing_high = (colSpacing + 0.00001).ToString().Replace(",", ".");
      string sAngle_low = (angle - 0.00001).ToString().Replace(",", ".");
      string sAngle_high = (angle + 0.00001).ToString().Replace(",", ".");
      string strTableName = "";

      string sqlCommandString = "SELECT [CoefficientsTableName] FROM [AISC_CoeffEccLoadedBoltsMasterTable] WHERE [Columns] = " + columns.ToString() +
        " AND ([ColumnSpacing] >= " + sColSpacing_low +
        " AND [ColumnSpacing] <= " + sColSpacing_high + ")" +
        " AND ([LoadAngle] >= " + sAngle_low +
        " AND [LoadAngle] <= " + sAngle_high + ")";

      var database = DatabaseFactory.CreateDatabase();
      // Names the AISC database directly. GetDatabase returns the same value, so this is the same
      // database the other lookups connect to.
      using (DbConnection connection4 = database.CreateConnection(eDatabase.AISC))
      {
        DbCommand command = database.CreateCommand(sqlCommandString, connection4);

        try
        {
          connection4.Open();
          DbDataReader readerEccLoad = command.ExecuteReader();
          // Only the first row returned is used. The query has no ORDER BY, so when several rows
          // match, the database decides which comes first.
          if (readerEccLoad.Read())
          {
            strTableName = readerEccLoad.GetString(0);
          }

          readerEccLoad.Close();
        }
        catch (Exception ex)
        {
          ///nothing to be found in a file
        }
        finally
        {
        }
      }
      return strTableName;
    }

    /// <summary>
    /// tableName normally comes from readRelatedTable_EccLoadedBolts, and an empty name makes the
    /// query fail, giving 0. Bounds are ±0.00001 around the inputs, passed as numbers. Returns 0
    /// when nothing matches.
    /// </summary>
    public double readEccentricLoadCoeff(string tableName, Int32 rows, Double rowSpacing, Double eccentricity)
    {
      Double coeff = 0;

      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connection = database.CreateConnection(GetDatabase()))
      {
        try
        {
          Double spacingLow = rowSpacing - 0.00001;
          Double spacingHigh = rowSpacing + 0.00001;
          Double eccenLow = eccentricity - 0.00001;
          Double eccenHigh = eccentricity + 0.00001;

          connection.Open();

          // Note: Database Name and Binary must be enclosed in Brackets in addition to the Query
          string table = database.CreateCommandBuilder().QuoteIdentifier(tableName);

          // A table name cannot be a parameter, so it is spliced in as a quoted identifier. The
          // bounds and the row count go in as named parameters holding numbers, which keeps the
          // decimal separator out of the SQL text.
          string selectStatement = "SELECT [Coefficient] FROM " + table + " WHERE " +
            "([RowSpacing] >= @rowSpacingLow AND [RowSpacing] <= @rowSpacingHigh) " +
            "AND ([Eccentricity] >= @eccentricityLow AND [Eccentricity] <= @eccentricityHigh) " +
            "AND [Rows] = @Rows";


          DbCommand commandOrient = database.CreateCommand(selectStatement, connection);

          DbParameter parameterRowSpacingLow = commandOrient.CreateParameter();
          DbParameter parameterRowSpacingHigh = commandOrient.CreateParameter();
          DbParameter paramterEccentricityLow = commandOrient.CreateParameter();
          DbParameter paramterEccentricityHigh = commandOrient.CreateParameter();
          DbParameter parameterRows = commandOrient.CreateParameter();

          parameterRowSpacingLow.ParameterName = "@rowSpacingLow";
          parameterRowSpacingLow.Value = spacingLow;
          commandOrient.Parameters.Add(parameterRowSpacingLow);

          parameterRowSpacingHigh.ParameterName = "@rowSpacingHigh";
          parameterRowSpacingHigh.Value = spacingHigh;
          commandOrient.Parameters.Add(parameterRowSpacingHigh);

          paramterEccentricityLow.ParameterName = "@eccentricityLow";
          paramterEccentricityLow.Value = eccenLow;
          commandOrient.Parameters.Add(paramterEccentricityLow);

          paramterEccentricityHigh.ParameterName = "@eccentricityHigh";
          paramterEccentricityHigh.Value = eccenHigh;
          commandOrient.Parameters.Add(paramterEccentricityHigh);

          parameterRows.ParameterName = "@Rows";
          parameterRows.Value = rows;
          commandOrient.Parameters.Add(parameterRows);

          DbDataReader readerOrient = commandOrient.ExecuteReader();

          if (readerOrient.Read())
          {
            coeff = readerOrient.GetDouble(0);
          }

          readerOrient.Close();
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        { }
      }
      return coeff;
    }

    /// <summary>
    /// Looks up the bolt diameter, number of rows and top-of-steel-to-first-hole distance for a
    /// beam of the given height. The outs are zeroed first, so on no match or on any failure they
    /// read 0 and the method returns false. A return of true means a row was read.
    /// </summary>
    public bool getGeneralPresizeValues(double beamHeight, out double dfGeneralBoltDiam, out int nGeneralNoRows, out double dfTopOfSteelToFirstHole)
    {
      // The row filter is NominalDepth >= beamHeight - 0.00001, so a depth equal to the height or
      // above it qualifies. For a height of 18, every row with depth 17.99999 or more matches, and
      // the first row returned wins.
      string sbeamHeight = (beamHeight - 0.00001).ToString().Replace(",", ".");
      bool bSettings = false;
      dfGeneralBoltDiam = 0.0; nGeneralNoRows = 0; dfTopOfSteelToFirstHole = 0.0;

      string sqlCommandString =
       "SELECT [BoltDiameter], [NumberOfRows],[TopOfSteelToFirstHole] FROM [AISC_SettingsForStructuralMembers] " +
        "WHERE [NominalDepth] >= " + sbeamHeight;

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);
        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();
          if (readerAISC.Read())
          {
            dfGeneralBoltDiam = readerAISC.GetDouble(0);
            nGeneralNoRows = readerAISC.GetInt32(1);
            dfTopOfSteelToFirstHole = readerAISC.GetDouble(2);
            // Set only after all three columns were read. If a read throws part-way, the earlier
            // outs keep the values already read while the method returns false.
            bSettings = true;
          }

          readerAISC.Close();
        }
        catch (Exception ex)
        {
          ///nothing to be found in a file
        }
        finally
        { }
      }

      return bSettings;
    }

    /// <summary>
    /// Loaded lazily on first access, and again after ResetCache.
    /// </summary>
    public Dictionary<string, string> ResourcesDictionary
    {
      get
      {
        if (resources == null)
          readResources();
        return resources;
      }
    }

    /// <summary>
    /// Uses the same lazy pattern as ResourcesDictionary, for the EC3 resource table. The two
    /// caches load and reset independently.
    /// </summary>
    public Dictionary<string, string> ResourcesDictionaryEC3
    {
      get
      {
        if (resourcesEC3 == null)
          readResourcesEC3();
        return resourcesEC3;
      }
    }

    /// <summary>
    /// Returns every non-null view name linked to the given module name, in the order the database
    /// returns them. The result is never null: on no match or on failure the list is empty, and any
    /// rows read before a failure stay in it. Nothing is cached, so each call queries again.
    /// </summary>
    public IReadOnlyList<string> GetJointDesignReportPictures(string designModuleInternalName)
    {
      List<string> viewNames = new List<string>();

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connection = database.CreateConnection(GetDatabase()))
      {
        DbCommand command = database.CreateCommand("SELECT [ViewName] FROM JointDesignReportPictures WHERE [ModuleInternalName]=@designModuleInternalName", connection);

        DbParameter parameter = command.CreateParameter();
        parameter.ParameterName = "@designModuleInternalName";
        parameter.Value = designModuleInternalName;
        command.Parameters.Add(parameter);

        try
        {
          connection.Open();

          DbDataReader reader = command.ExecuteReader();
          while (reader.Read())
          {
            // Null cells are skipped rather than added, because GetString would throw on them and
            // end the loop.
            if (!reader.IsDBNull(0))
              viewNames.Add(reader.GetString(0));
          }
          reader.Close();
        }
        catch (Exception ex)
        {
          ///resources not found
        }
        finally
        {
        }
      }
      return viewNames;
    }

    /// <summary>
    /// Fills resources with every Key/RunName pair that has both values. The field is set to an
    /// empty dictionary before the query, so the getter sees a non-null value even when the read
    /// fails, and it does not retry until ResetCache.
    /// </summary>
    private void readResources()
    {
      resources = new Dictionary<string, string>();

      string sqlCommandString = "SELECT [Key],[RunName] FROM [JointDesignResources]";
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connection = database.CreateConnection(GetDatabase()))
      {
        DbCommand command = database.CreateCommand(sqlCommandString, connection);
        try
        {
          connection.Open();

          DbDataReader reader = command.ExecuteReader();

          while (reader.Read())
          {
            // Dictionary.Add throws on a repeated key. That exception is caught below, which keeps
            // the pairs read so far and drops the rest.
            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
              resources.Add(reader.GetString(0), reader.GetString(1));
          }

          reader.Close();
          return;
        }
        catch (Exception ex)
        {
          ///nothing to be found in a file
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Mirrors readResources against the EC3 table and fills resourcesEC3. It keeps the same
    /// empty-on-failure and repeated-key behaviour.
    /// </summary>
    private void readResourcesEC3()
    {
      resourcesEC3 = new Dictionary<string, string>();

      string sqlCommandString = "SELECT [Key],[RunName] FROM [JointDesignResources_EC3]";
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connection = database.CreateConnection(GetDatabase()))
      {
        DbCommand command = database.CreateCommand(sqlCommandString, connection);
        try
        {
          connection.Open();

          DbDataReader reader = command.ExecuteReader();

          while (reader.Read())
          {
            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
              resourcesEC3.Add(reader.GetString(0), reader.GetString(1));
          }

          reader.Close();
          return;
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Looks up a resource through the lazy getter, so the first call triggers the load. On a
    /// missing key TryGetValue sets sReturn to null, so callers get null rather than the empty
    /// string it started as. A null key makes TryGetValue throw ArgumentNullException, which is not
    /// caught here.
    /// </summary>
    public string getResourceValue(string sResourceKey)
    {
      string sReturn = "";
      ResourcesDictionary.TryGetValue(sResourceKey, out sReturn);
      return sReturn;
    }

    /// <summary>
    /// Same as getResourceValue but against the EC3 cache. A missing key returns null and a null
    /// key throws ArgumentNullException.
    /// </summary>
    public string getResourceValueEC3(string sResourceKey)
    {
      string sReturn = "";
      ResourcesDictionaryEC3.TryGetValue(sResourceKey, out sReturn);
      return sReturn;
    }

    /// <summary>
    /// Works like getGeneralPresizeValues but for shear plates, and adds plate thickness. The
    /// values are ref rather than out, so the caller's own values stay as they were when no row
    /// matches or the query fails. The return value says whether a row was used.
    /// </summary>
    public bool getShearPlateGeneralPresizeValues(double dBeamHeight,
                                                  ref double dGeneralBoltDiam, ref double dGeneralPlateThick,
                                                  ref int nGeneralNoRows, ref double dTopOfSteelToFirstHole)
    {
      bool bSettings = false;
      //get float values as double for sql query
      string sdBeamHeight_low = (dBeamHeight - 0.00001).ToString().Replace(",", ".");

      // Uses the same depth filter, NominalDepth >= height - 0.00001, as the general presize
      // query, and takes the first row returned.
      string AISCsqlCommandStringShear =
        "SELECT [BoltDiameter], [Thickness], [NumberOfRows],[TopOfSteelToFirstHole] FROM [AISC_SettingsForShearPlate] " +
         "WHERE [NominalDepth] >= " + sdBeamHeight_low;
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(AISCsqlCommandStringShear, connectionAISC);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();
          if (readerAISC.Read())
          {
            //fill section

            dGeneralBoltDiam = readerAISC.GetDouble(0);
            dGeneralPlateThick = readerAISC.GetDouble(1);
            nGeneralNoRows = readerAISC.GetInt32(2);
            dTopOfSteelToFirstHole = readerAISC.GetDouble(3);
            bSettings = true;
          }
          else
          {
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        { }
      }

      return bSettings;
    }

    /// <summary>
    /// Reads one configuration row by integer key into six outs. Each out is set to a default
    /// first, so a missing key or a failed read still returns usable values. The key is an int, so
    /// its text in the SQL is only digits.
    /// </summary>
    public void getConfigurationData(int key, out string sDefaultFexx, out int nDefaultNAStandard, out int nDefaultUniformLoad, out int nUFLType, out int nMomentType, out int nBoltCheckMethod)
    {
      sDefaultFexx = "FEXX70";
      nDefaultNAStandard = 0;
      nDefaultUniformLoad = 0;
      nUFLType = 0;
      nMomentType = 0;
      nBoltCheckMethod = 0;



      string sqlCommandString = "SELECT [FEXX_ElectrodeStrength], [Index_VR_Cat], [Index_LRFD_ASD], [UFL_Options],[Moment_Type],[BoltCheck_Method] FROM [AISC_Configuration] WHERE [Key] = "
        + key.ToString();
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);
        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            sDefaultFexx = readerAISC.GetString(0);
            // Column 1 goes to nDefaultUniformLoad and column 2 to nDefaultNAStandard, so the
            // order of the outs differs from the order of the columns. A read that throws part-way
            // leaves the earlier outs updated and the rest at their defaults.
            nDefaultUniformLoad = readerAISC.GetInt32(1);
            nDefaultNAStandard = readerAISC.GetInt32(2);
            nUFLType = readerAISC.GetInt32(3);
            nMomentType = readerAISC.GetInt32(4);
            nBoltCheckMethod = readerAISC.GetInt32(5);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Returns the nominal stress for a weld electrode key, such as the FEXX70 default that
    /// getConfigurationData supplies. When no row matches or the read fails, it returns the preset
    /// value.
    /// </summary>
    public double getFEXXValue(string sFexx)
    {
      double dFexx = 413.685; //fexx = 60

      string sqlCommandString =
      "SELECT [NominalStress] FROM [AISC_WeldElectrodeStress] WHERE [Key] = @sFexx";
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        DbParameter parameter = commandAISC.CreateParameter();
        parameter.ParameterName = "@sFexx";
        parameter.Value = sFexx;
        commandAISC.Parameters.Add(parameter);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            dFexx = readerAISC.GetDouble(0);
          }
          else
          {
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }

      return dFexx;
    }

    /// <summary>
    /// Maps a profile's internal name to its imperial and metric nominal depths. Both are ref, so
    /// without a match, or on a failed read, the caller's values stay as passed in, and there is no
    /// return value to say which happened. A failure on the second column leaves only the first one
    /// updated.
    /// </summary>
    public void getMappedNominalDepth(string beamInternalName, ref double mappedNominalDepthImperial, ref double mappedNominalDepthMetric)
    {
      string sqlCommandString = "SELECT [NominalDepth_Imperial], [NominalDepth_Metric] FROM [AISC_MapProfileNameToNominalDepth] " +
        "WHERE [ProfileInternalName] = @beamInternalName";
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        DbParameter parameter = commandAISC.CreateParameter();
        parameter.ParameterName = "@beamInternalName";
        parameter.Value = beamInternalName;
        commandAISC.Parameters.Add(parameter);
        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            mappedNominalDepthImperial = readerAISC.GetDouble(0);
            mappedNominalDepthMetric = readerAISC.GetDouble(1);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Returns 620.528 when nothing matches. For AnchorType.kAnchor the material filter is dropped
    /// and the first row for the standard is used.
    /// </summary>
    public double getBoltTensileStress(string sStandard, string sMaterial, double dDiameter)
    {
      double dTensile = 620.528; //A325
      string sqlCommandString = "";

      // The anchor type comes from AstorBase for the same standard, material and diameter. The
      // diameter plays no other part in this lookup.
      AstorBase.AnchorType anchorType = AstorBase.Instance.getAnchorType(sStandard, sMaterial, dDiameter);

      bool bIsRebar = anchorType == AstorBase.AnchorType.kAnchor;

      if (bIsRebar)
        sqlCommandString = "SELECT [NominalTensileStress] FROM [AISC_BoltTensileStress] WHERE [Standard] = @sStandard";
      else
        sqlCommandString = "SELECT [NominalTensileStress] FROM [AISC_BoltTensileStress] WHERE [Standard] = @sStandard AND [BoltClassStrength] = @sMaterial";

      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        DbParameter parameter = commandAISC.CreateParameter();
        parameter.ParameterName = "@sStandard";
        parameter.Value = sStandard;
        commandAISC.Parameters.Add(parameter);

        // The material parameter is added only when the SQL text holds its placeholder, so the
        // parameter list matches whichever statement was chosen.
        if (!bIsRebar)
        {
          DbParameter parameter2 = commandAISC.CreateParameter();
          parameter2.ParameterName = "@sMaterial";
          parameter2.Value = sMaterial;
          commandAISC.Parameters.Add(parameter2);
        }

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            dTensile = readerAISC.GetDouble(0);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }

      return dTensile;
    }

    /// <summary>
    /// Fills eleven clip-angle gauge settings for one gauge type key. It starts from hard-coded
    /// defaults, so every out has a value on no match or on failure. GetGaugeType4ClipAngles
    /// returns such a key from the position-defaults table.
    /// </summary>
    [Obsolete]
    public void GetGaugeValues4ClipAngles(int nGaugeType, out string sAngleClass, out string sAngleSize, out int nLongLegSide, out int nWeldedAt,
     out int nUseColumnGaugeLines,
     out double dfGaugeDistAtMain, out double dfGaugeDistAtSec, out int nBoltColumnsOnMain, out int nBoltColumnsOnSec, out double dfSpacingOnMain, out double dfSpacingOnSec)
    {
      sAngleClass = "AISC Angle equal";
      sAngleSize = "L6X6X1/2";
      nLongLegSide = 1;
      nWeldedAt = 0;
      nUseColumnGaugeLines = 1;
      dfGaugeDistAtMain = 76.2;
      dfGaugeDistAtSec = 76.2;
      nBoltColumnsOnMain = 2;
      nBoltColumnsOnSec = 2;
      dfSpacingOnMain = 76.2;
      dfSpacingOnSec = 76.2;
      //get the values from the metric system

      string sqlCommandString = "SELECT [AngleClass], [AngleSize],[LongLegSide], [WeldedAt], [UseColumnGaugeLines], [GaugeDistanceAtMain], [GaugeDistanceAtSec],[BoltColumnsPerCleatAtMain],[BoltColumnsPerCleatAtSec],[IntermDistOnMain],[IntermDistOnSec] " +
     "FROM [AISC_GaugeSettingsForClipAngle] WHERE [Key] = " + nGaugeType.ToString();
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            sAngleClass = readerAISC.GetString(0);
            sAngleSize = readerAISC.GetString(1);
            // The integer columns are read with GetInt16 and widened to int, so they are expected
            // as 16-bit columns. If a read throws, the outs after that point keep their defaults.
            nLongLegSide = readerAISC.GetInt16(2);
            nWeldedAt = readerAISC.GetInt16(3);
            nUseColumnGaugeLines = readerAISC.GetInt16(4);
            dfGaugeDistAtMain = readerAISC.GetDouble(5);
            dfGaugeDistAtSec = readerAISC.GetDouble(6);
            nBoltColumnsOnMain = readerAISC.GetInt16(7);
            nBoltColumnsOnSec = readerAISC.GetInt16(8);
            dfSpacingOnMain = readerAISC.GetDouble(9);
            dfSpacingOnSec = readerAISC.GetDouble(10);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// Returns the gauge type key stored for a position-defaults key. bColumnBeamPosition chooses
    /// whether the column-to-beam or the beam-to-beam column is read. The column name is one of two
    /// fixed strings, so only the integer key varies in the SQL text. Returns 0 when nothing
    /// matches or the read fails.
    /// </summary>
    [Obsolete]
    public int GetGaugeType4ClipAngles(int key, bool bColumnBeamPosition)
    {
      string columnFieldName = "ColumnBeamPositionStartsWith";
      if (!bColumnBeamPosition)
        columnFieldName = "BeamBeamPositionStartsWith";

      int gaugeType = 0;
      string sqlCommandString = "SELECT [" + columnFieldName + "] FROM [AISC_SettingsForClipAngle_PositionDefaults] WHERE [Key] = " + key.ToString();
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            gaugeType = readerAISC.GetInt32(0);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        { }
      }
      return gaugeType;
    }

    /// <summary>
    /// End-plate counterpart of GetGaugeValues4ClipAngles. Five outs are preset to defaults, then
    /// overwritten from the row for the gauge type key, using GetInt16 for the integer columns.
    /// </summary>
    [Obsolete]
    public void GetGaugeValues4EndPlateJoints(int nGaugeType,
     out double dfEndPlateThickness, out int nUseColumnGaugeLines, out double dfGaugeDistAtMain, out int nBoltColumnsOnMain, out double dfSpacingOnMain)
    {
      dfEndPlateThickness = 12.7;
      nUseColumnGaugeLines = 1;
      dfGaugeDistAtMain = 127.0;
      nBoltColumnsOnMain = 1;
      dfSpacingOnMain = 76.2;
      //get the values from the metric system

      string sqlCommandString = "SELECT [EndPlateThickness], [UseColumnGaugeLines],[GaugeDistanceAtMain], [BoltColumnsPerSidetAtMain], [SpacingOnMain] " +
     "FROM [AISC_GaugeSettingsForEndPlate] WHERE [Key] = " + nGaugeType.ToString();

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);
        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            dfEndPlateThickness = readerAISC.GetDouble(0);
            nUseColumnGaugeLines = readerAISC.GetInt16(1);
            dfGaugeDistAtMain = readerAISC.GetDouble(2);
            nBoltColumnsOnMain = readerAISC.GetInt16(3);
            dfSpacingOnMain = readerAISC.GetDouble(4);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
    }

    /// <summary>
    /// End-plate counterpart of GetGaugeType4ClipAngles, reading the end-plate position-defaults
    /// table. Returns 0 on no match or on failure.
    /// </summary>
    [Obsolete]
    public int GetGaugeType4EndPlateJoints(int key, bool bColumnBeamPosition)
    {
      string columnFieldName = "ColumnBeamPositionStartsWith";
      if (!bColumnBeamPosition)
        columnFieldName = "BeamBeamPositionStartsWith";
      int gaugeType = 0;
      //get the values from the metric system

      string sqlCommandString = "SELECT [" + columnFieldName + "] FROM [AISC_SettingsForEndPlate_PositionDefaults] WHERE [Key] = " + key.ToString();

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            gaugeType = readerAISC.GetInt32(0);
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
      return gaugeType;
    }

    /// <summary>
    /// Looks up the nominal shear stress for a bolt standard and thread condition, passing both
    /// filters as parameters. DesignStress stays 0 and the result false unless a matching row was
    /// read.
    /// </summary>
    public bool GetNominalShearStressFor(string Standard, string strThreadCondition,
                                         out double DesignStress)
    {
      bool exists = false;
      DesignStress = 0;

      string sqlStatement = "SELECT [NominalShearStress] FROM [AISC_BoltsShearStress] " +
          "WHERE [Standard] = @Standard AND [ThreadCondition] = @strThreadCondition";

      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection connectionAISC = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandAISC = database.CreateCommand(sqlStatement, connectionAISC);

        DbParameter parameter1 = commandAISC.CreateParameter();
        parameter1.ParameterName = "@Standard";
        parameter1.Value = Standard;
        commandAISC.Parameters.Add(parameter1);

        DbParameter parameter2 = commandAISC.CreateParameter();
        parameter2.ParameterName = "@strThreadCondition";
        parameter2.Value = strThreadCondition;
        commandAISC.Parameters.Add(parameter2);

        try
        {
          connectionAISC.Open();

          DbDataReader readerAISC = commandAISC.ExecuteReader();

          if (readerAISC.Read())
          {
            DesignStress = readerAISC.GetDouble(0);
            exists = true;
          }
          readerAISC.Close();
        }
        catch (Exception)
        {
        }
        finally
        { }
      }

      return exists;
    }

    /// <summary>
    /// Returns the nominal ultimate tensile strength for a bolt grade, and also filters on the bolt
    /// standard unless ignoreBoltType is set. When it is set, any row with that grade qualifies and
    /// the first one returned is used. Returns 0 on no match or on failure.
    /// </summary>
    public double getBoltNominalUltimateTensileStrength(string sBoltType, string sBoltGrade, bool ignoreBoltType)
    {
      double dTensileStrength = 0.0;

      string sqlStatement = "SELECT [NominalUltimateTensileStrength] FROM [EC3_BoltsUltimateStrength] " +
          "WHERE [BoltClassStrength] = @sBoltGrade";
      if (!ignoreBoltType)
      {
        sqlStatement += " AND [Standard] = @sBoltType";
      }
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        DbParameter parameter = chapter3Command.CreateParameter();
        parameter.ParameterName = "@sBoltGrade";
        parameter.Value = sBoltGrade;
        chapter3Command.Parameters.Add(parameter);

        // The standard parameter is added under the same condition that appended its placeholder,
        // which keeps the SQL text and the parameters in step.
        if (!ignoreBoltType)
        {
          DbParameter parameter1 = chapter3Command.CreateParameter();
          parameter1.ParameterName = "@sBoltType";
          parameter1.Value = sBoltType;
          chapter3Command.Parameters.Add(parameter1);
        }

        try
        {
          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            dTensileStrength = chapter3Reader2.GetDouble(0);
          }
          else
          {
          }

          chapter3Reader2.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
      return dTensileStrength;
    }

    /// <summary>
    /// Diameter bounds are ±0.00001 and are written with a decimal point, as in the other literal
    /// queries. Returns 0 when nothing matches.
    /// </summary>
    public double getBoltTensileStressArea(string sBoltType, double dBoltDiameter, bool ignoreBoltType)
    {
      double tensileStressArea = 0.0;

      double dDiameter_low = (dBoltDiameter - 0.00001);
      double dDiameter_high = (dBoltDiameter + 0.00001);

      string sqlStatement = "SELECT [BoltTensileStressArea] FROM [EC3_BoltsTensileStressArea] " +
          "WHERE ([BoltDiameter] >= " + dDiameter_low.ToString().Replace(",", ".") + " AND [BoltDiameter] <= " + dDiameter_high.ToString().Replace(",", ".") + ")";
      // When the type filter is kept, the standard goes in as a parameter while the diameter
      // bounds stay as literals.
      if (!ignoreBoltType)
      {
        sqlStatement += " AND [Standard] = @sBoltType";
      }
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        if (!ignoreBoltType)
        {
          DbParameter parameter = chapter3Command.CreateParameter();
          parameter.ParameterName = "@sBoltType";
          parameter.Value = sBoltType;
          chapter3Command.Parameters.Add(parameter);
        }

        try
        {
          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            tensileStressArea = chapter3Reader2.GetDouble(0);
          }
          else
          {
          }

          chapter3Reader2.Close();
        }
        catch (Exception )
        {
        }
        finally
        {
        }
      }
      return tensileStressArea;
    }
    /// <summary>
    /// Returns fck for a concrete class and passes its Ec out; both are multiplied by 0.000001
    /// after the lookup. The scaling applies to the defaults too. With no matching row the method
    /// returns 2.0E7 × 0.000001 = 20 and sets dEc to 2.9859E+10 × 0.000001 = 29859.
    /// </summary>
    public double getDesignBearingStrength(string sName, out double dEc)
    {
      double fck = 2.0E7;
      dEc = 2.9859E+10; //  C25/30

      string sqlStatement = "SELECT [fck], [Ec] FROM [EC3_DesignBearingStrength] " +
          "WHERE [ConcreteClass] = @sName";

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        DbParameter parameter1 = chapter3Command.CreateParameter();
        parameter1.ParameterName = "@sName";
        parameter1.Value = sName;
        chapter3Command.Parameters.Add(parameter1);

        try
        {
          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            fck = chapter3Reader2.GetDouble(0);
            dEc = chapter3Reader2.GetDouble(1);
          }
          else
          {
          }

          chapter3Reader2.Close();

        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }

      // Runs after the using block whatever the lookup did, so stored values and defaults come
      // back scaled the same way.
      dEc = dEc * 0.000001;
      fck = fck * 0.000001;


      return fck;
    }

    /// <summary>
    /// Returns the partial safety factor with the given name, or 1.25 when the name is missing. The
    /// whole table is read into partialSafetyFactors on the first call, and later calls only look
    /// in the dictionary. A failed or empty read leaves an empty dictionary, which is kept until
    /// ResetCache.
    /// </summary>
    public double getPartialSafetyFactors(string sName)
    {
      double dRetValue = 1.25;
      // ResetCache drops the dictionary, so after a reset it is read again.
      if (partialSafetyFactors == null)
      {
        partialSafetyFactors = new Dictionary<string, double>();

        #region fill the dictionary with values
        string sFactor = "";


        string sqlStatement = "SELECT [SafteyFactor], [Value] FROM [EC3_PartialSafetyFactors]";
        var database = DatabaseFactory.CreateDatabase();

        using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
        {
          DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);
          try
          {
            chapter3DBConnection.Open();

            DbDataReader chapter3Reader = chapter3Command.ExecuteReader();

            while (chapter3Reader.Read())
            {
              sFactor = chapter3Reader.GetString(0);
              // dRetValue serves as a scratch variable here. Its value after the loop does not
              // matter, because TryGetValue below overwrites it.
              dRetValue = chapter3Reader.GetDouble(1);

              // Add throws on a repeated factor name, and GetString throws on a null name before
              // that point. Either way loading stops, and the rows read so far stay cached.
              partialSafetyFactors.Add(sFactor, dRetValue);
            }

            chapter3Reader.Close();
          }
          catch (Exception )
          {
          }
          finally
          {
          }
        }
        #endregion
      }

      // TryGetValue sets dRetValue to 0 on a miss, which is why the default is restored inside the
      // branch. A null sName throws ArgumentNullException here, outside any try.
      if (!partialSafetyFactors.TryGetValue(sName, out dRetValue))
      {
        dRetValue = 1.25; // has to be the same default with the value set at the beginning
      }
      return dRetValue;
    }

    /// <summary>
    /// Returns the imperfection factor alpha for a buckling curve name. When the curve is not found
    /// or the read fails, it returns 0.49.
    /// </summary>
    public double getImperfectionFactorAlpha(string sFactorName)
    {
      double dRetValue = 0.49;

      string sAlphaStatement = "SELECT [ImperfectionFactorAlpha] FROM [EC3_ImperfectionFactorsBucklingCurves] " +
          "WHERE [BucklingCurve] = @sFactorName";
      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sAlphaStatement, chapter3DBConnection);

        DbParameter parameter = chapter3Command.CreateParameter();
        parameter.ParameterName = "@sFactorName";
        parameter.Value = sFactorName;
        chapter3Command.Parameters.Add(parameter);

        try
        {

          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            dRetValue = chapter3Reader2.GetDouble(0);
          }
          else
          {
          }

          chapter3Reader2.Close();

        }
        catch (Exception)
        {
        }

        finally
        {
        }
      }
      return dRetValue;
    }

    /// <summary>
    /// Returns the oversized hole diameter stored for a bolt diameter within ±0.00001, or 12 when
    /// none matches. The bounds are literals with the comma replaced, as in
    /// readRelatedTable_EccLoadedBolts. For a diameter of 20 the window is 19.99999 to 20.00001.
    /// </summary>
    public double getOversizedHoleDiameter(double dBoltDiameter)
    {
      double dRetValue = 12;

      double dBoltDiameter_low = (dBoltDiameter - 0.00001);
      double dBoltDiameter_high = (dBoltDiameter + 0.00001);

      string sqlStatement = "SELECT [OversizedHoleDiameter] FROM [EC3_OversizedHoles] " +
          "WHERE ([BoltDiameter] >= " + dBoltDiameter_low.ToString().Replace(",", ".") + " AND [BoltDiameter] <= " + dBoltDiameter_high.ToString().Replace(",", ".") + ")";
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        try
        {
          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            dRetValue = chapter3Reader2.GetDouble(0);
          }
          else
          {
          }

          chapter3Reader2.Close();
        }
        catch (Exception )
        {
        }
        finally
        {
        }
      }
      return dRetValue;
    }

    /// <summary>
    /// Returns the fillet weld correlation factor beta for a material name. A result of 0 means no
    /// row matched or the read failed, so callers cannot tell it from a stored zero.
    /// </summary>
    public double getFilletWeldCorrelationFactorBeta(string sMaterial)
    {
      double dRetValue = 0;

      string sqlStatement = "SELECT [Beta] FROM [EC3_FilletWeldCorrelationFactorBeta] " +
          "WHERE [Material] = @sMaterial";
      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        DbParameter parameter = chapter3Command.CreateParameter();
        parameter.ParameterName = "@sMaterial";
        parameter.Value = sMaterial;
        chapter3Command.Parameters.Add(parameter);

        try
        {
          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            dRetValue = chapter3Reader2.GetDouble(0);
          }
          else
          {
          }

          chapter3Reader2.Close();
        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
      return dRetValue;
    }

    /// <summary>
    /// Picks the alpha whose curve best fits the given pair. For each row it computes lambda1 from
    /// dLambda2 and keeps the row whose result is closest to dLambda1. Every row is read, since the
    /// SQL has no filter. Returns 8 when the table is empty or the read fails before any row is
    /// kept.
    /// </summary>
    public double getAlpha(double dLambda1, double dLambda2)
    {
      double dAlpha = 8;

      string sqlStatement = "SELECT [Alpha],[K],[A],[B],[C] FROM [EC3_AlphaCoeffParamForEffLength]";
      double dErrorAbs = double.MaxValue;

      var database = DatabaseFactory.CreateDatabase();

      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        double alphaTemp, kTemp, aTemp, bTemp, cTemp;

        try
        {

          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          while (chapter3Reader2.Read())
          {
            alphaTemp = chapter3Reader2.GetDouble(0);
            kTemp = chapter3Reader2.GetDouble(1);
            aTemp = chapter3Reader2.GetDouble(2);
            bTemp = chapter3Reader2.GetDouble(3);
            cTemp = chapter3Reader2.GetDouble(4);

            // Get the lambda1
            double dLambda1temp = kTemp + aTemp * dLambda2 / (Math.Pow(1 + Math.Pow(bTemp * dLambda2, cTemp), 1 / cTemp));

            // Strict less-than keeps the earlier row when two rows tie. A NaN result never
            // compares true, so such a row is passed over.
            if (Math.Abs(dLambda1 - dLambda1temp) < dErrorAbs)
            {
              dErrorAbs = Math.Abs(dLambda1 - dLambda1temp);
              dAlpha = alphaTemp;
            }

          }

          chapter3Reader2.Close();

        }
        catch (Exception)
        {
        }
        finally
        {
        }
      }
      return dAlpha;
    }
    /// <summary>
    /// Returns the nominal yield strength for a bolt material and standard. When no row matches or
    /// the read fails, it returns 240.0.
    /// </summary>
    public double getBoltsYieldStrength(string sBoltMaterial, string sBoltStandard)
    {
      double dFyb = 240.0; // Bolt materiaL & Bolt Standard

      string sqlStatement = "SELECT [NominalYieldStrength] FROM [EC3_BoltsYieldStrength] " +
      "WHERE [Standard] = @sBoltStandard AND [BoltClassStrength] = @sBoltMaterial";

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection chapter3DBConnection = database.CreateConnection(GetDatabase()))
      {
        DbCommand chapter3Command = database.CreateCommand(sqlStatement, chapter3DBConnection);

        DbParameter parameter1 = chapter3Command.CreateParameter();
        parameter1.ParameterName = "@sBoltMaterial";
        parameter1.Value = sBoltMaterial;
        chapter3Command.Parameters.Add(parameter1);

        DbParameter parameter2 = chapter3Command.CreateParameter();
        parameter2.ParameterName = "@sBoltStandard";
        parameter2.Value = sBoltStandard;
        chapter3Command.Parameters.Add(parameter2);

        try
        {

          chapter3DBConnection.Open();

          DbDataReader chapter3Reader2 = chapter3Command.ExecuteReader();

          if (chapter3Reader2.Read())
          {
            dFyb = chapter3Reader2.GetDouble(0);
          }
          else
          {

          }

          chapter3Reader2.Close();
        }
        catch (Exception )
        {
        }
        finally
        {
        }
      }
      return dFyb;
    }

    /// <summary>
    /// Drops the cached dictionaries, so the lazy loaders, which check for null, read them again.
    /// </summary>
    public override void ResetCache()
    {
      base.ResetCache();
      resources = null;
      resourcesEC3 = null;
      partialSafetyFactors = null;
    }

    /// <summary>
    /// Returns the prompts description for a joint
    /// </summary>
    /// <param name="NSAModuleName">NSA module internal name stores the prompts descriptions; should have value GuidedConnection, TrussToChordConnection, SimpleConnection SpliceMember.</param>
    /// <param name="sParameterDescription">description of the prompt</param>
    /// <param name="sParameterName">no binding for now in is the name of the prompt in the dialog</param>
    /// <param name="nUnitType">no binding for now in is the type of the measure unit of the prompt value</param>
    public void getJointParametersDescription(string NSAModuleName,
      out List<string> sParameterDescription,
      out List<string> sParameterName,
      out List<int> nUnitType)
    {
      // The three lists are created before the query, so on no match or on failure the caller gets
      // empty lists rather than null.
      sParameterDescription = new List<string>();
      sParameterName = new List<string>();
      nUnitType = new List<int>();

      // The subquery turns the module name into its key. It compares upper-cased text on both
      // sides so the match ignores case, and the parameter is upper-cased with the invariant
      // culture to match. Column 0 is selected but not read.
      string sqlCommandString =
              "SELECT [NSAModuleInternalName],[ParameterDescription],[ParameterName],[UnitType] " +
              "FROM [NSAModuleDescription] " +
              "WHERE [NSAModuleInternalName] = (SELECT [Key] FROM [NSAModule] " +
              "WHERE (UPPER([NSAModuleInternalName]) = @NSAModuleName ))";

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionNSAModuleDescription = database.CreateConnection(GetDatabase()))
      {
        DbCommand commandNSAModuleDescription = database.CreateCommand(sqlCommandString, connectionNSAModuleDescription);

        DbParameter parameter = commandNSAModuleDescription.CreateParameter();
        parameter.ParameterName = "@NSAModuleName";
        parameter.Value = NSAModuleName?.ToUpperInvariant();
        commandNSAModuleDescription.Parameters.Add(parameter);

        try
        {
          connectionNSAModuleDescription.Open();

          DbDataReader readerNSAModuleDescription = commandNSAModuleDescription.ExecuteReader();

          // Each column is read in its own try, so a null or mistyped cell becomes "" or 0. Every
          // row therefore adds exactly one entry to each list, which keeps the three lists
          // index-aligned.
          while (readerNSAModuleDescription.Read())
          {
            try
            {
              sParameterDescription.Add(readerNSAModuleDescription.GetString(1));
            }
            catch (Exception)
            {
              sParameterDescription.Add("");
            }
            try
            {
              sParameterName.Add(readerNSAModuleDescription.GetString(2));
            }
            catch (Exception)
            {
              sParameterName.Add("");
            }
            try
            {
              nUnitType.Add(readerNSAModuleDescription.GetInt32(3));
            }
            catch (Exception)
            {
              nUnitType.Add(0);
            }
          }

          readerNSAModuleDescription.Close();
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        { }
      }
    }

    /// <summary>
    /// Returns the RunName for a weld key, or "" when nothing matches. The loop reads every
    /// matching row and keeps the last readable value. A null cell throws in GetString, is caught,
    /// and leaves the earlier value.
    /// </summary>
    public string getWeldName(int promptID)
    {
      string strRetVal = "";
      string sqlCommandString = "SELECT [RunName] FROM [WeldThickness] WHERE [Key] = @promptID";

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connection3 = database.CreateConnection(GetDatabase()))
      {
        DbCommand command = database.CreateCommand(sqlCommandString, connection3);

        DbParameter parameter = command.CreateParameter();
        parameter.ParameterName = "@promptID";
        parameter.Value = promptID;
        command.Parameters.Add(parameter);

        try
        {
          connection3.Open();
          DbDataReader reader3 = command.ExecuteReader();

          while (reader3.Read())
          {
            try
            {
              strRetVal = reader3.GetString(0);
            }
            catch (Exception)
            { }
          }

          reader3.Close();
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        { }
      }
      return strRetVal;
    }

    /// <summary>
    /// Same as getWeldName but for bolt connection strings. The integer key is written into the SQL
    /// text instead of being passed as a parameter.
    /// </summary>
    public string getBoltName(int promptID)
    {
      string strRetVal = "";
      string sqlCommandString = "SELECT [RunName] FROM [BoltConnectionStrings] WHERE [Key] = " + promptID.ToString();

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connection3 = database.CreateConnection(GetDatabase()))
      {
        DbCommand command = database.CreateCommand(sqlCommandString, connection3);

        try
        {
          connection3.Open();
          DbDataReader reader3 = command.ExecuteReader();

          while (reader3.Read())
          {
            try
            {
              strRetVal = reader3.GetString(0);
            }
            catch (Exception)
            { }
          }

          reader3.Close();
        }
        catch (Exception)
        {
          ///nothing to be found in a file
        }
        finally
        { }
      }
      return strRetVal;
    }

    /// <summary>
    /// Returns the minimum edge distance for a bolt diameter, first from the large-diameter formula
    /// and otherwise from the tables. The table search ignores system and tries one table per
    /// DesignSystemUnits name, in the order Enum.GetNames gives. It stops at the first row within
    /// ±0.00001 of the diameter. When no table matches, it returns false with 0.
    /// </summary>
    public bool GetMinimumBoltEdgeDistance(double diameter, DesignSystemUnits system,
      out double minimumEdgeDistance)
    {
      minimumEdgeDistance = 0.0;

      if (GetMinimumBoltEdgeDistanceWithFormula(diameter, system, out minimumEdgeDistance))
        return true;

      bool success = false;

      var database = DatabaseFactory.CreateDatabase();
      using (DbConnection connectionAISC0 = database.CreateConnection(GetDatabase()))
      {
        // Opened once, outside any try, and shared by every table query in the loop. Unlike the
        // other lookups, a failure to open reaches the caller.
        connectionAISC0.Open();

        double Diameter_low = diameter - 0.00001;
        double Diameter_high = diameter + 0.00001;
        foreach (var sysUnit in Enum.GetNames(typeof(DesignSystemUnits)))
        {
          string tableName = "AISC_MinimumBoltEdgeDistance_" + sysUnit;
          string sqlCommandString = "SELECT [EdgeOfConnectedPart] FROM [" + tableName +
          "] WHERE ([BoltDiameter] >= @diameterLow AND [BoltDiameter] <= @diameterHigh)";

          // The table name is built from the enum name and bracketed in the SQL text. The diameter
          // bounds are typed Double parameters, so no decimal-separator handling is needed.
          DbCommand commandAISC = database.CreateCommand(sqlCommandString, connectionAISC0);

          DbParameter parameter1 = commandAISC.CreateParameter();
          parameter1.ParameterName = "@diameterLow";
          parameter1.DbType = System.Data.DbType.Double;
          parameter1.Value = Diameter_low;
          commandAISC.Parameters.Add(parameter1);

          DbParameter parameter2 = commandAISC.CreateParameter();
          parameter2.ParameterName = "@diameterHigh";
          parameter2.DbType = System.Data.DbType.Double;
          parameter2.Value = Diameter_high;
          commandAISC.Parameters.Add(parameter2);

          try
          {
            DbDataReader readerAISC = commandAISC.ExecuteReader();

            if (readerAISC.Read())
            {
              minimumEdgeDistance = readerAISC.GetDouble(0);
              success = true;
            }

            readerAISC.Close();
          }
          catch (Exception ex)
          {
          }
          // A missing table or a failed read for one unit only skips that table. success is set
          // only when a row is read, so the loop stops at the first table that has a match.
          if (success)
            break;
        }
      }

      return success;
    }

    /// <summary>
    /// Covers diameters above the table range: above 36 for Metric and above 31.75 for Imperial it
    /// returns 1.25 × diameter, so a metric 40 gives 50. For smaller diameters, or any other system
    /// value, it returns false with 0, and the caller falls back to the tables.
    /// </summary>
    private bool GetMinimumBoltEdgeDistanceWithFormula(double diameter, DesignSystemUnits system, out double minimumEdgeDistance)
    {
      minimumEdgeDistance = 0.0;

      bool success = false;
      switch (system)
      {
        case DesignSystemUnits.Metric:
          {
            success = diameter > 36.0;
            break;
          }
        case DesignSystemUnits.Imperial:
          {
            success = diameter > 31.75;
            break;
          }
      }

      if (success)
        minimumEdgeDistance = 1.25 * diameter;

      return success;
    }

    /// <summary>
    /// Every lookup here that calls GetDatabase connects to the AISC database, including the ones
    /// that read EC3 tables.
    /// </summary>
    public override eDatabase GetDatabase()
    {
      return eDatabase.AISC;
    }
  }
}
