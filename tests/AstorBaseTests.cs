/*
 * Tests the reference-database facade AstorBase against a shared ReferenceDatabase fixture: each
 * test seeds rows with m_db.Execute, calls through AstorBase.Instance and checks the values that
 * come back. Several tests change a table after the first read and expect the old answer, which
 * shows that the reads are cached. Tests that point the settings at a missing or default database
 * restore the fixture's connection string in finally, so later tests see the seeded database
 * again. The grip-length tests build a display table in inch units and convert it back to the
 * stored values.
 */
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using Autodesk.AdvanceSteel.DotNetRoots.DatabaseAccess;
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one after another and share the fixture, which matters because
/// some tests repoint global settings and all of them seed shared tables.
/// </summary>
[Collection("Reference database")]
public class AstorBaseTests
{
	/// <summary>
	/// The fixture injected by xUnit; its ConnectionString is what the finally blocks restore.
	/// </summary>
	private readonly ReferenceDatabase m_db;

	public AstorBaseTests(ReferenceDatabase db)
	{
		m_db = db;
	}

	/// <summary>
	/// The same Instance serves every test, so anything it caches stays with it from one test to
	/// the next.
	/// </summary>
	private static AstorBase Db => AstorBase.Instance;

	[Fact]
	public void MaterialStrengthsAreReadOnceAndCached()
	{
		// Fy is 460 here, so the 460 read back after the update below can only come from the first
		// read.
		m_db.Execute("INSERT INTO [Material] VALUES ('S460', 'S460 M', 460, 540, 210000)");
		Db.readMaterialEfforts("S460", out string name, out double fy, out double fu, out double e);
		Assert.Equal(("S460 M", 460.0, 540.0, 210000.0), (name, fy, fu, e));

		m_db.Execute("UPDATE [Material] SET [Fy] = 1 WHERE [Key] = 'S460'");
		Db.readMaterialEfforts("S460", out name, out fy, out fu, out e);
		Assert.Equal(460.0, fy);

		// An unknown key gives an empty name and zeros rather than an exception.
		Db.readMaterialEfforts("NO-SUCH-STEEL", out name, out fy, out fu, out e);
		Assert.Equal(("", 0.0, 0.0, 0.0), (name, fy, fu, e));
	}

	[Fact]
	public void AMissingDatabaseGivesTheDefaults()
	{
		// With no database reachable the readers fall back to empty strings, zeros and an empty
		// table, while getFEXXValue still answers 413.685 for E70XX.
		ReferenceDatabase.PointSettingsAt("Data Source=/no/such/folder/reference.sqlite");
		try
		{
			Db.readMaterialEfforts("S235", out string name, out double fy, out double fu, out double e);
			Assert.Equal(("", 0.0), (name, fy));
			Assert.Equal(0.0, Db.getBoltHeadWidth("HV", "10.9", 20));
			Assert.Equal(413.685, AstorJointsCalculation.Instance.getFEXXValue("E70XX"));
			Assert.Equal(0, Db.ReadTable("Units").Rows.Count);
		}
		finally
		{
			// Restored in finally so that a failing assert does not leave later tests on the
			// missing database.
			ReferenceDatabase.PointSettingsAt(m_db.ConnectionString);
		}
	}

	[Fact]
	public void TheDefaultDatabaseIsMadeFromTheShippedScript()
	{
		// Null selects the default database; the A36 row asserted below is not one of the
		// fixture's seeds.
		ReferenceDatabase.PointSettingsAt(null);
		try
		{
			Db.readMaterialEfforts("A36", out string name, out double fy, out double fu, out double e);
			Assert.Equal(("A36", 250.0, 400.0, 200000.0), (name, fy, fu, e));
		}
		finally
		{
			ReferenceDatabase.PointSettingsAt(m_db.ConnectionString);
		}
	}

	[Fact]
	public void OnlineHelpAddressAndLanguage()
	{
		// A known topic gets its context id appended as a query parameter to the base address; an
		// unknown topic still returns true, with the bare base address.
		m_db.Execute("INSERT INTO [HelpButtons] VALUES ('IDH_PLATE', 'plate-123')");
		Assert.True(Db.getHelpTopic("IDH_PLATE", out string url));
		Assert.Equal("http://help.example/adv-steel-help-2026-enu?contextId=plate-123", url);
		Assert.True(Db.getHelpTopic("IDH_NONE", out url));
		Assert.Equal("http://help.example/adv-steel-help-2026-enu", url);

		// Saved first because the help language follows the thread's current culture: French and
		// German map to their three-letter codes, and Italian falls back to the English one.
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		try
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
			Assert.Equal("fra", Db.getLanguageForOnlineHelp());
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			Assert.Equal("deu", Db.getLanguageForOnlineHelp());
			Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
			Assert.Equal("enu", Db.getLanguageForOnlineHelp());
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}

	private void InsertBolts()
	{
		// Diameter 24 is inserted before 20, so the size lookup cannot rely on row order. The
		// size-20 set has a nut at position 1 and two washers at positions 2 and 3. Anchor sets
		// SET-A and SET-B share standard, material and diameter but differ in their parts.
		m_db.Execute(@"INSERT INTO [SetOfBolts] VALUES ('HV', 'S1', '10.9', 16, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0);
			INSERT INTO [SetOfBolts] VALUES ('HV', 'S1', '10.9', 24, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0, '', 0);
			INSERT INTO [SetOfBolts] VALUES ('HV', 'S1', '10.9', 20, 'NUT-HV', 20, '10', 1, 'WASHER-HV', 21, '300HV', 2, 'WASHER-HV', 21, '300HV', 3, '', 0, '', 0);
			INSERT INTO [SetBolts] VALUES ('HV', '10.9', 20, 34, 13);
			INSERT INTO [SetNutsBolts] VALUES ('NUT-HV', '10', 20, 32, 16, 1);
			INSERT INTO [SetNutsBolts] VALUES ('WASHER-HV', '300HV', 21, 37, 4, 2);
			INSERT INTO [AnchorsName] ([Standard], [MaterialKey], [SetName], [Diameter], [DIN1], [Diameter1], [Material1], [Position1], [DIN2], [Diameter2], [Material2], [Position2])
				VALUES ('AN', '4.6', 'SET-A', 24, 'NUT-A', 24, '5', 1, 'WASHER-A', 25, 'St', 2);
			INSERT INTO [AnchorsName] ([Standard], [MaterialKey], [SetName], [Diameter], [DIN1], [Diameter1], [Material1], [Position1])
				VALUES ('AN', '4.6', 'SET-B', 24, 'WASHER-B', 25, 'St', 1);
			INSERT INTO [SetNutsBolts] VALUES ('NUT-A', '5', 24, 36, 19, 1);
			INSERT INTO [SetNutsBolts] VALUES ('WASHER-A', 'St', 25, 44, 5, 2);
			INSERT INTO [SetNutsBolts] VALUES ('WASHER-B', 'St', 25, 50, 8, 2);");
	}

	[Fact]
	public void BoltsAndAnchors()
	{
		InsertBolts();
		// 24 is stored before 20, and the next size up is still 20.
		Assert.Equal(20.0, Db.getNextAvailableBoltDiameter("HV", "S1", "10.9", 16, out bool found));
		// Asking for 16 gives the next stored size, 20, with found true.
		Assert.True(found);
		// Asking for 24, the largest size, gives 24 itself with found false, since there is no
		// larger size.
		Assert.Equal(24.0, Db.getNextAvailableBoltDiameter("HV", "S1", "10.9", 24, out found));
		Assert.False(found);
		// 34 is the width stored in the SetBolts row for HV 10.9 size 20.
		Assert.Equal(34.0, Db.getBoltHeadWidth("HV", "10.9", 20));
		// The nut has the lowest position in the set.
		Assert.Equal(32.0, Db.getNutHeadWidth("HV", "10.9", 20));
		// HV has rows only in the bolt tables and gives kBolt; AN has a row in AnchorsName and
		// gives kAnchor.
		Assert.Equal(AstorBase.AnchorType.kBolt, Db.getAnchorType("HV", "10.9", 20));
		Assert.Equal(AstorBase.AnchorType.kAnchor, Db.getAnchorType("AN", "4.6", 24));

		// Two washers and a nut, and the bolt's head.
		Db.getBoltThicknesses("HV", "10.9", "", 20, out double washers, out double nuts, out double head);
		// The washers are 4 + 4 = 8 because WASHER-HV appears twice in the set, the nut is 16, and
		// the head is 13 from SetBolts.
		Assert.Equal((8.0, 16.0, 13.0), (washers, nuts, head));
		Db.getBoltThicknesses("AN", "4.6", "SET-A", 24, out washers, out nuts, out head);
		// SET-A has a 5 washer and a 19 nut; the head is 0 because the anchor has no SetBolts row.
		Assert.Equal((5.0, 19.0, 0.0), (washers, nuts, head));
		// Another assembly of the same anchor is not answered from the first one's cache entry.
		Db.getBoltThicknesses("AN", "4.6", "SET-B", 24, out washers, out nuts, out head);
		// SET-B has only its 8 washer, so nuts and head are 0.
		Assert.Equal((8.0, 0.0, 0.0), (washers, nuts, head));
	}

	[Fact]
	public void AuthorsAreWrittenAndDeletedAndTheTableFollows()
	{
		// Counted against the rows already there, since the table is not empty to begin with; each
		// fresh getAuthorsTable call reflects the write and then the delete.
		int before = Db.getAuthorsTable().Rows.Count;
		Db.writeToAuthorsTable("ACME", "Acme Steel");
		DataTable authors = Db.getAuthorsTable();
		Assert.Equal(before + 1, authors.Rows.Count);
		Assert.Equal("Acme Steel", authors.Select("[CompanyText] = 'ACME'")[0]["CompanyName"]);
		Db.deleteFromAuthorsTable("ACME");
		Assert.Empty(Db.getAuthorsTable().Select("[CompanyText] = 'ACME'"));
	}

	[Fact]
	public void ReferenceTablesAreReadOnceAndCached()
	{
		string[] quantities = ReferenceDatabase.Quantities;
		DataTable[] tables = { Db.UnitsOfDistanceTable, Db.UnitsOfWeightTable, Db.UnitsOfAreaTable, Db.UnitsOfDensityTable, Db.UnitsOfAngleTable, Db.UnitsOfVolumeTable, Db.UnitsOfForceTable, Db.UnitsOfMomentTable, Db.UnitsOfWeightPerDistanceTable, Db.UnitsOfAreaPerDistanceTable, Db.UnitsOfStressTable, Db.UnitsOfSectionModulusTable, Db.UnitsOfMomentOfInertiaTable };
		// The key-9 row of each units table has RunName "<quantity> unit", so the tables array
		// must follow the order of ReferenceDatabase.Quantities.
		for (int i = 0; i < quantities.Length; i++)
			Assert.Equal(quantities[i] + " unit", tables[i].Select("[Key] = 9")[0]["RunName"]);
		Assert.Single(Db.UnitsTable.Select("[Key] = 9"));
		Assert.Single(Db.UnitsPrecisionTable.Select("[Key] = 9"));
		Assert.Single(Db.SetBoltsTable.Select("[Standard] = 'T'"));
		Assert.Equal(3, Db.SetOfBoltsTable.Select("[Material] = 'T'").Length);
		Assert.Single(Db.AnchorsNameTable.Select("[Standard] = 'T'"));
		Assert.Equal("T", Db.ConnectorRelationsTable.Rows[0]["AnchorStandard"]);
		Assert.Equal("Fillet", Db.WeldTypesTable.Rows[0]["RunName"]);
		Assert.Equal("Fillet and bevel", Db.CombiWeldTypesTable.Rows[0]["RunName"]);
		DataTable diameters = Db.BoltsDiametersTable;
		Assert.Single(diameters.Select("[Diameter] = 12"));
		Assert.Single(diameters.Select("[Diameter] = 30"));

		// A second weld type is added after the first read, yet the same DataTable instance comes
		// back and still holds one row.
		m_db.Execute("INSERT INTO [WeldTypes] VALUES (2, 'Bevel')");
		Assert.Same(tables[0], Db.UnitsOfDistanceTable);
		Assert.Single(Db.WeldTypesTable.Rows);
	}

	/// <summary>
	/// Inch distances in decimal form with precision 1, so 25.4 is shown as "1.0".
	/// </summary>
	private static UnitsSet Inches()
	{
		UnitsSet set = new UnitsSet();
		set.UnitOfDistance = new Unit { UnitKey = Unit.eSystemUnits.kInch, ReprKey = Unit.eSystemRepresentation.kDecimal, PrecisionKey = 1 };
		return set;
	}

	private void InsertGrips()
	{
		// OR IGNORE lets both grip tests seed the shared database, skipping a conflicting row
		// instead of failing.
		m_db.Execute(@"INSERT OR IGNORE INTO [ScrewNew] ([Standard], [Material], [Diameter], [Set], [NumberOfItems],
				[GripLengthMin1], [GripLengthMax1], [ScrewLengthBase1], [ScrewLengthDelta1], [GripLengthMin2], [GripLengthMax2], [ScrewLengthBase2], [ScrewLengthDelta2])
			VALUES ('GR', '8.8', 20, 'G1', 2, 25.4, 50.8, 76.2, 12.7, 50.8, 101.6, 127, 25.4)");
	}

	[Fact]
	public void GripLengthRulesAreShownInTheUnitsAndReadBack()
	{
		InsertGrips();
		DataTable table = Db.CreateGripLengthTable("GR", "8.8", 20, "G1", Inches(), out int items);
		Assert.Equal(2, items);
		Assert.Equal(4, table.Rows.Count);
		// The rows hold minimum, maximum, base and delta, and Rule n holds set n. For example,
		// GripLengthMin1 25.4 shows as "1.0", GripLengthMax2 101.6 as "4.0" and ScrewLengthDelta1
		// 12.7 as "0.5".
		Assert.Equal("1.0", table.Rows[0]["Rule1"]);
		Assert.Equal("4.0", table.Rows[1]["Rule2"]);
		Assert.Equal("0.5", table.Rows[3]["Rule1"]);
		// Only two rules are stored, so Rule3 is empty.
		Assert.Equal("", table.Rows[0]["Rule3"].ToString());

		// Converting back gives the stored numbers, for example row 2 of Rule2 is ScrewLengthBase2
		// 127, and empty cells become DBNull.
		DataTable values = Db.GetGripLengthsConvert(table, Inches());
		Assert.Equal(25.4, (double)values.Rows[0]["Rule1"], 9);
		Assert.Equal(127.0, (double)values.Rows[2]["Rule2"], 9);
		Assert.Equal(System.DBNull.Value, values.Rows[0]["Rule3"]);

		// Diameter 22 has no row, so the table has an empty first rule and the item count is 0.
		Assert.Equal(0, Db.CreateGripLengthTable("GR", "8.8", 22, "G1", Inches(), out items).Rows[0]["Rule1"].ToString().Length);
		Assert.Equal(0, items);
	}

	[Fact]
	public void EmptyCellsOfTheFifthRuleStayEmpty()
	{
		InsertGrips();
		DataTable table = Db.CreateGripLengthTable("GR", "8.8", 20, "G1", Inches(), out int items);
		// Only one cell of Rule5 is filled: 2.0 inches converts to 50.8, and the untouched cells
		// stay DBNull rather than zero.
		table.Rows[0]["Rule5"] = "2.0";
		DataTable values = Db.GetGripLengthsConvert(table, Inches());
		Assert.Equal(50.8, (double)values.Rows[0]["Rule5"], 9);
		Assert.Equal(System.DBNull.Value, values.Rows[1]["Rule5"]);
		Assert.Equal(System.DBNull.Value, values.Rows[3]["Rule5"]);
	}

	[Fact]
	public void GripLengthColumns()
	{
		ArrayList visible = Db.GetBoltGripLengthsColumns(out ArrayList columns);
		// Descr plus seven rule columns are visible, and every one of the eight captions is the
		// same resource key.
		Assert.Equal(new object[] { "Descr", "Rule1", "Rule2", "Rule3", "Rule4", "Rule5", "Rule6", "Rule7" }, visible.ToArray());
		Assert.Equal(8, columns.Count);
		Assert.All(columns.ToArray(), column => Assert.Equal("IDS_BOLTS_RULE", column));
	}

	[Fact]
	public void GripsAreCopiedUnderANewKeyOnce()
	{
		m_db.Execute(@"INSERT INTO [ScrewNew] ([Standard], [Material], [Diameter], [Set], [NumberOfItems], [GripLengthMin1])
			VALUES ('CP', '8.8', 16, 'C1', 1, 10)");
		Db.dupeAndSaveGripsAndHoles("CP", "8.8", 16, "C1", "CP-NEW", "", -1, "");
		// The second identical call adds no row.
		Db.dupeAndSaveGripsAndHoles("CP", "8.8", 16, "C1", "CP-NEW", "", -1, "");
		// A new material, diameter and set give a second copy. The first copy, made with "", -1
		// and "", kept the source's 8.8, 16 and C1.
		Db.dupeAndSaveGripsAndHoles("CP", "8.8", 16, "C1", "CP-NEW", "10.9", 18, "C2");

		DataTable copies = Db.ReadTable("ScrewNew", "SELECT * FROM [ScrewNew] WHERE [Standard] = 'CP-NEW' ORDER BY [Diameter]");
		Assert.Equal(2, copies.Rows.Count);
		Assert.Equal(("8.8", 16.0, "C1", 10.0), ((string)copies.Rows[0]["Material"], (double)copies.Rows[0]["Diameter"], (string)copies.Rows[0]["Set"], (double)copies.Rows[0]["GripLengthMin1"]));
		Assert.Equal(("10.9", 18.0, "C2"), ((string)copies.Rows[1]["Material"], (double)copies.Rows[1]["Diameter"], (string)copies.Rows[1]["Set"]));
	}

	[Fact]
	public void TheUnitsDialogTablesAndPrompts()
	{
		DataTable distances = Db.GetUnitsOfDistanceTable(out string error, out string success);
		Assert.Equal("", error);
		// Key 4 is Foot, with formats 2 and 3 and precision 3 named "1/16" with two rows.
		DataRow foot = distances.Select("[Key] = 4")[0];
		Assert.Equal(4, (int)foot[0]);
		DataTable formats = Db.GetUnitsFormatTable(foot, out string runName, out error);
		Assert.Equal("Foot", runName);
		Assert.Equal(new[] { 2, 3 }, new[] { (int)formats.Rows[0][0], (int)formats.Rows[1][0] });
		DataTable precisions = Db.GetUnitsPrecision(3, out runName, out error);
		Assert.Equal("1/16", runName);
		Assert.Equal(2, precisions.Rows.Count);
		// An unknown precision key reports a non-empty error.
		Db.GetUnitsPrecision(77, out runName, out error);
		Assert.NotEqual("", error);

		// The field filter UnitsTypeKey = 3 limits the read to one units type, whose second
		// precision row is "1/32".
		var fields = new System.Collections.Generic.Dictionary<string, object> { { "UnitsTypeKey", 3 } };
		DataTable weightPrecisions = Db.ReadTable("UnitsPrecision", "SELECT * FROM [UnitsPrecision]", fields, "", "");
		Assert.Equal("1/32", weightPrecisions.Rows[1]["RunName"]);

		// Texts are read by numeric id; an id with no text gives an empty string.
		Assert.Equal("Units", AstCrtlDb.Instance.readUPS_PRP(32570));
		Assert.Equal("OK", AstCrtlDb.Instance.readGUI_PRP(27122));
		Assert.Equal("", AstCrtlDb.Instance.readGUI_PRP(1));
	}
}
