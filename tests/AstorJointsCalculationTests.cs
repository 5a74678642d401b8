/*
 * Tests for the lookups of the joint-calculation singleton, each checked against rows inserted
 * into a shared reference database. Each test first seeds rows with m_db.Execute. It then calls
 * the lookups on AstorJointsCalculation.Instance and asserts both the values found and the
 * defaults returned when no row matches. Texts, safety factors and some table values are cached by
 * the singleton, so tests that seed those call ResetCache before reading. The last test shows rows
 * added after a read stay unseen until that reset.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Xunit;

/// <summary>
/// All tests in this xUnit collection receive the same ReferenceDatabase instance through the
/// constructor, and tests in one collection run one after another rather than in parallel.
/// </summary>
[Collection("Reference database")]
public class AstorJointsCalculationTests
{
	private readonly ReferenceDatabase m_db;

	public AstorJointsCalculationTests(ReferenceDatabase db)
	{
		m_db = db;
	}

	/// <summary>
	/// Every test reaches the same Instance, so whatever it cached on an earlier read carries over
	/// into later tests; that is why several tests call ResetCache after seeding rows.
	/// </summary>
	private static AstorJointsCalculation Db => AstorJointsCalculation.Instance;

	[Fact]
	public void EccentricBoltGroupCoefficients()
	{
		// The master row maps the key (2, 76.2, 15) to the name of the coefficient table, and the
		// coefficient rows are then found by that name plus three further keys.
		m_db.Execute(@"INSERT INTO [AISC_CoeffEccLoadedBoltsMasterTable] VALUES (2, 76.2, 15, 'AISC_CoeffEccLoadedBolts');
			INSERT INTO [AISC_CoeffEccLoadedBolts] VALUES (3, 76.2, 152.4, 2.51);
			INSERT INTO [AISC_CoeffEccLoadedBolts] VALUES (4, 76.2, 152.4, 3.69);
			INSERT INTO [AISC_CoeffEccLoadedBolts] VALUES (4, 76.2, 1219.2, 0.62);");
		string table = Db.readRelatedTable_EccLoadedBolts(2, 76.2, 15);
		Assert.Equal("AISC_CoeffEccLoadedBolts", table);
		Assert.Equal(3.69, Db.readEccentricLoadCoeff(table, 4, 76.2, 152.4));
		Assert.Equal(0.62, Db.readEccentricLoadCoeff(table, 4, 76.2, 1219.2));
		// No master row has the first key 3, so the table name comes back as an empty string
		// rather than null.
		Assert.Equal("", Db.readRelatedTable_EccLoadedBolts(3, 76.2, 15));
		// An empty table name yields a coefficient of 0.0 instead of failing.
		Assert.Equal(0.0, Db.readEccentricLoadCoeff("", 4, 76.2, 152.4));
	}

	[Fact]
	public void PresizeConfigurationAndGaugeSettings()
	{
		m_db.Execute(@"INSERT INTO [AISC_SettingsForStructuralMembers] VALUES (304.8, 19.05, 3, 76.2);
			INSERT INTO [AISC_SettingsForShearPlate] VALUES (304.8, 22.2, 9.5, 4, 63.5);
			INSERT INTO [AISC_Configuration] VALUES (1, 'FEXX70', 2, 1, 3, 4, 5);
			INSERT INTO [AISC_MapProfileNameToNominalDepth] VALUES ('W12X26', 12, 310);
			INSERT INTO [AISC_GaugeSettingsForClipAngle] VALUES (1, 'Angle', 'L4X4X3/8', 2, 1, 0, 63.5, 64, 1, 2, 70, 71);
			INSERT INTO [AISC_SettingsForClipAngle_PositionDefaults] VALUES (1, 5, 6);
			INSERT INTO [AISC_GaugeSettingsForEndPlate] VALUES (1, 19.05, 0, 139.7, 2, 88.9);
			INSERT INTO [AISC_SettingsForEndPlate_PositionDefaults] VALUES (1, 7, 8);
			INSERT INTO [AISC_MinimumBoltEdgeDistance_Metric] VALUES (20, 26);
			INSERT INTO [AISC_MinimumBoltEdgeDistance_Imperial] VALUES (19.05, 25.4);");

		// 300 matches the 304.8 row although it is not equal to it, while 400, above the only
		// seeded depth, finds nothing and returns false.
		Assert.True(Db.getGeneralPresizeValues(300, out double diameter, out int rows, out double top));
		Assert.Equal((19.05, 3, 76.2), (diameter, rows, top));
		Assert.False(Db.getGeneralPresizeValues(400, out diameter, out rows, out top));
		// On failure the out values are reset to zero, not left at what the previous call wrote.
		Assert.Equal((0.0, 0, 0.0), (diameter, rows, top));
		// Starting every ref value at 1 makes the next assertion prove each one was overwritten.
		double plateDiameter = 1, thickness = 1, plateTop = 1;
		int plateRows = 1;
		Assert.True(Db.getShearPlateGeneralPresizeValues(304.8, ref plateDiameter, ref thickness, ref plateRows, ref plateTop));
		Assert.Equal((22.2, 9.5, 4, 63.5), (plateDiameter, thickness, plateRows, plateTop));

		// The row stores 2 before 1, yet standard comes out as 1 and load as 2, so the out
		// parameters do not follow the column order.
		Db.getConfigurationData(1, out string fexx, out int standard, out int load, out int ufl, out int moment, out int check);
		Assert.Equal(("FEXX70", 1, 2, 3, 4, 5), (fexx, standard, load, ufl, moment, check));
		double imperial = 0, metric = 0;
		Db.getMappedNominalDepth("W12X26", ref imperial, ref metric);
		Assert.Equal((12.0, 310.0), (imperial, metric));

		Db.GetGaugeValues4ClipAngles(1, out string angleClass, out string size, out int longLeg, out int welded, out int useGauge, out double atMain, out double atSec, out int colsMain, out int colsSec, out double spacingMain, out double spacingSec);
		Assert.Equal(("Angle", "L4X4X3/8", 2, 1, 0, 63.5, 64.0, 1, 2, 70.0, 71.0), (angleClass, size, longLeg, welded, useGauge, atMain, atSec, colsMain, colsSec, spacingMain, spacingSec));
		Assert.Equal(5, Db.GetGaugeType4ClipAngles(1, true));
		Assert.Equal(6, Db.GetGaugeType4ClipAngles(1, false));
		// An id with no position-default row gives 0 instead of failing.
		Assert.Equal(0, Db.GetGaugeType4ClipAngles(2, false));
		Db.GetGaugeValues4EndPlateJoints(1, out double plate, out useGauge, out atMain, out colsMain, out spacingMain);
		Assert.Equal((19.05, 0, 139.7, 2, 88.9), (plate, useGauge, atMain, colsMain, spacingMain));
		Db.GetGaugeValues4EndPlateJoints(2, out plate, out useGauge, out atMain, out colsMain, out spacingMain);
		// Id 2 has no end-plate row, yet the plate value still comes back as the default 12.7.
		Assert.Equal(12.7, plate);
		Assert.Equal(7, Db.GetGaugeType4EndPlateJoints(1, true));
		Assert.Equal(8, Db.GetGaugeType4EndPlateJoints(1, false));

		Assert.True(Db.GetMinimumBoltEdgeDistance(20, DesignSystemUnits.Metric, out double edge));
		Assert.Equal(26.0, edge);
		// Found in the second table, whatever the system.
		Assert.True(Db.GetMinimumBoltEdgeDistance(19.05, DesignSystemUnits.Metric, out edge));
		Assert.Equal(25.4, edge);
		// Above 36 mm the formula applies: 1.25 times the diameter.
		Assert.True(Db.GetMinimumBoltEdgeDistance(40, DesignSystemUnits.Metric, out edge));
		Assert.Equal(50.0, edge);
		// 30 is in neither edge-distance table and not above 36, so no distance is found and the
		// result is false.
		Assert.False(Db.GetMinimumBoltEdgeDistance(30, DesignSystemUnits.Imperial, out edge));
	}

	[Fact]
	public void Strengths()
	{
		m_db.Execute(@"INSERT INTO [AISC_WeldElectrodeStress] VALUES ('FEXX70', 482.6);
			INSERT INTO [AISC_BoltTensileStress] VALUES ('A325', 'A325', 620.5);
			INSERT INTO [AISC_BoltTensileStress] VALUES ('ISO 4017', '8.8', 600);
			INSERT INTO [AISC_BoltTensileStress] VALUES ('ISO 4017', '10.9', 750);
			INSERT INTO [AISC_BoltsShearStress] VALUES ('A325', 'N', 372.3);");
		Assert.Equal(482.6, Db.getFEXXValue("FEXX70"));
		// An electrode name with no row falls back to 413.685.
		Assert.Equal(413.685, Db.getFEXXValue("FEXX99"));
		Assert.Equal(620.5, Db.getBoltTensileStress("A325", "A325", 20));
		// With no A490 row the lookup falls back to 620.528 rather than 0.
		Assert.Equal(620.528, Db.getBoltTensileStress("A490", "A490", 20));
		// A bolt is looked up with its grade.
		Assert.Equal(750.0, Db.getBoltTensileStress("ISO 4017", "10.9", 20));
		Assert.True(Db.GetNominalShearStressFor("A325", "N", out double stress));
		Assert.Equal(372.3, stress);
		// An unknown shear class returns false and zeroes the out value.
		Assert.False(Db.GetNominalShearStressFor("A325", "X", out stress));
		Assert.Equal(0.0, stress);
	}

	[Fact]
	public void SecondDesignCodeValues()
	{
		m_db.Execute(@"INSERT INTO [EC3_BoltsUltimateStrength] VALUES ('ISO 4014', '8.8', 800);
			INSERT INTO [EC3_BoltsUltimateStrength] VALUES ('ISO 4017', '10.9', 1000);
			INSERT INTO [EC3_BoltsTensileStressArea] VALUES ('ISO 4014', 20, 245);
			INSERT INTO [EC3_BoltsTensileStressArea] VALUES ('ISO 4014', 24, 353);
			INSERT INTO [EC3_DesignBearingStrength] VALUES ('C30/37', 30000000, 33000000000);
			INSERT INTO [EC3_PartialSafetyFactors] VALUES ('gammaM0', 1.0);
			INSERT INTO [EC3_ImperfectionFactorsBucklingCurves] VALUES ('a', 0.21);
			INSERT INTO [EC3_OversizedHoles] VALUES (20, 24);
			INSERT INTO [EC3_FilletWeldCorrelationFactorBeta] VALUES ('S235', 0.8);
			INSERT INTO [EC3_AlphaCoeffParamForEffLength] VALUES (4, 1, 1, 1, 1);
			INSERT INTO [EC3_AlphaCoeffParamForEffLength] VALUES (6, 2, 1, 1, 1);
			INSERT INTO [EC3_BoltsYieldStrength] VALUES ('ISO 4014', '8.8', 640);");
		// Clears what the singleton cached from earlier reads so the rows just inserted are seen.
		Db.ResetCache();

		Assert.Equal(800.0, Db.getBoltNominalUltimateTensileStrength("ISO 4014", "8.8", false));
		// With the flag false, grade 10.9 is searched only under ISO 4014, where no such row
		// exists, so 0.0 comes back.
		Assert.Equal(0.0, Db.getBoltNominalUltimateTensileStrength("ISO 4014", "10.9", false));
		// With the flag true the standard is not used: 1000 is found although it was seeded under
		// ISO 4017.
		Assert.Equal(1000.0, Db.getBoltNominalUltimateTensileStrength("ISO 4014", "10.9", true));
		Assert.Equal(245.0, Db.getBoltTensileStressArea("ISO 4014", 20, false));
		// The same flag lets the area lookup ignore the standard, so "any" still finds the 245 row
		// for diameter 20.
		Assert.Equal(245.0, Db.getBoltTensileStressArea("any", 20, true));
		// Both stored values are divided by one million: 30000000 gives 30, and 33000000000 gives
		// 33000 in ec.
		Assert.Equal(30.0, Db.getDesignBearingStrength("C30/37", out double ec), 9);
		Assert.Equal(33000.0, ec, 9);
		// A grade with no row falls back to a strength of 20.
		Assert.Equal(20.0, Db.getDesignBearingStrength("C99", out ec), 9);
		Assert.Equal(1.0, Db.getPartialSafetyFactors("gammaM0"));
		// An unknown factor name falls back to 1.25.
		Assert.Equal(1.25, Db.getPartialSafetyFactors("gammaX"));
		Assert.Equal(0.21, Db.getImperfectionFactorAlpha("a"));
		// An unknown buckling curve falls back to 0.49.
		Assert.Equal(0.49, Db.getImperfectionFactorAlpha("z"));
		Assert.Equal(24.0, Db.getOversizedHoleDiameter(20));
		// The culture is saved so the finally block can restore it, keeping de-DE from leaking
		// into later tests on this thread.
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		try
		{
			// A culture with a decimal comma must not reach the SQL text.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			Assert.Equal(24.0, Db.getOversizedHoleDiameter(20));
			// A second lookup under de-DE, this time keyed by a diameter, also has to build valid
			// SQL text.
			Assert.Equal(353.0, Db.getBoltTensileStressArea("ISO 4014", 24, false));
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
		Assert.Equal(0.8, Db.getFilletWeldCorrelationFactorBeta("S235"));
		// With lambda2 = 1 the rows give lambda1 = k + 1 / 2: the nearer is alpha 6's 2.5.
		Assert.Equal(6.0, Db.getAlpha(2.4, 1));
		// 1.4 is 0.1 from alpha 4's 1.5 and 1.1 from alpha 6's 2.5, so alpha 4 is chosen.
		Assert.Equal(4.0, Db.getAlpha(1.4, 1));
		Assert.Equal(640.0, Db.getBoltsYieldStrength("8.8", "ISO 4014"));
		// Grade comes before standard here, unlike the other bolt lookups; with no ISO 9999 row
		// the result falls back to 240.
		Assert.Equal(240.0, Db.getBoltsYieldStrength("8.8", "ISO 9999"));
	}

	[Fact]
	public void TextsAndNames()
	{
		m_db.Execute(@"INSERT INTO [JointDesignResources] VALUES ('IDS_SHEAR', 'Shear check');
			INSERT INTO [JointDesignResources_EC3] VALUES ('IDS_BEARING', 'Bearing check');
			INSERT INTO [JointDesignReportPictures] VALUES ('ShearPlate', 'Front');
			INSERT INTO [JointDesignReportPictures] VALUES ('ShearPlate', 'Top');
			INSERT INTO [NSAModule] VALUES (7, 'SimpleConnection');
			INSERT INTO [NSAModuleDescription] VALUES (7, 'Bolt diameter', 'BoltDiam', 1);
			INSERT INTO [NSAModuleDescription] VALUES (7, 'Plate thickness', 'PlateThk', 1);
			INSERT INTO [WeldThickness] VALUES (5, 'Fillet 6');
			INSERT INTO [BoltConnectionStrings] VALUES (3, 'M20 8.8');");
		// Texts are cached on first use, so the reset makes the rows just inserted visible.
		Db.ResetCache();

		// The dictionary holds the loaded texts directly, keyed by resource id.
		Assert.Equal("Shear check", Db.ResourcesDictionary["IDS_SHEAR"]);
		Assert.Equal("Shear check", Db.getResourceValue("IDS_SHEAR"));
		// A missing id gives null instead of throwing.
		Assert.Null(Db.getResourceValue("IDS_NONE"));
		Assert.Equal("Bearing check", Db.ResourcesDictionaryEC3["IDS_BEARING"]);
		Assert.Equal("Bearing check", Db.getResourceValueEC3("IDS_BEARING"));
		// The pictures come back in the order Front, Top, and Assert.Equal compares that order.
		Assert.Equal(new[] { "Front", "Top" }, Db.GetJointDesignReportPictures("ShearPlate"));
		// A joint with no picture rows gives an empty list, not null.
		Assert.Empty(Db.GetJointDesignReportPictures("EndPlate"));

		// The module is named in any case.
		Db.getJointParametersDescription("SimpleConnection", out List<string> descriptions, out List<string> names, out List<int> unitTypes);
		// 'SimpleConnection' maps through NSAModule to id 7. The three lists run in parallel, with
		// one entry for each description row of that id.
		Assert.Equal(new[] { "Bolt diameter", "Plate thickness" }, descriptions);
		Assert.Equal(new[] { "BoltDiam", "PlateThk" }, names);
		Assert.Equal(new[] { 1, 1 }, unitTypes);

		Assert.Equal("Fillet 6", Db.getWeldName(5));
		// A missing weld id gives an empty string, unlike getResourceValue, which gives null.
		Assert.Equal("", Db.getWeldName(6));
		Assert.Equal("M20 8.8", Db.getBoltName(3));
	}

	[Fact]
	public void ResetCacheReloadsTheTextsAndSafetyFactors()
	{
		// These reads happen before the insert and fill the caches with the state that lacks
		// IDS_LATE and gammaLate.
		Assert.Null(Db.getResourceValue("IDS_LATE"));
		Assert.Equal(1.25, Db.getPartialSafetyFactors("gammaLate"));
		m_db.Execute(@"INSERT INTO [JointDesignResources] VALUES ('IDS_LATE', 'Late text');
			INSERT INTO [JointDesignResources_EC3] VALUES ('IDS_LATE', 'Late text EC3');
			INSERT INTO [EC3_PartialSafetyFactors] VALUES ('gammaLate', 1.1);");
		// The row now exists, but the cached texts still lack it.
		Assert.Null(Db.getResourceValue("IDS_LATE"));

		// After the reset, all three lookups, including the safety factor, see the rows inserted
		// after the first reads.
		Db.ResetCache();
		Assert.Equal("Late text", Db.getResourceValue("IDS_LATE"));
		Assert.Equal("Late text EC3", Db.getResourceValueEC3("IDS_LATE"));
		Assert.Equal(1.1, Db.getPartialSafetyFactors("gammaLate"));
	}
}
