using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

/// <summary>
/// A database made from the shipped schema, with the rows the tests read; the settings of both
/// databases point at it while the tests of the collection run.
/// </summary>
public sealed class ReferenceDatabase : IDisposable
{
	public readonly string ConnectionString;
	private readonly string m_file;

	public ReferenceDatabase()
	{
		m_file = Path.Combine(Path.GetTempPath(), "reference-" + Guid.NewGuid() + ".sqlite");
		ConnectionString = "Data Source=" + m_file;
		Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Reference.sql")));
		// A36 is left to the default database, which the shipped script makes.
		Execute("DELETE FROM [Material] WHERE [Key] = 'A36'");
		foreach (string quantity in Quantities)
			Execute("INSERT INTO [UnitsOf" + quantity + "] VALUES (9, '" + quantity + " unit', 'u', 0)");
		// Rows of the cached tables, which the tests of the collection may read in any order.
		Execute(@"INSERT INTO [Units] VALUES (9, 'Format', 9);
			INSERT INTO [UnitsPrecision] VALUES (9, '0.1', 9);
			INSERT INTO [SetBolts] VALUES ('T', 'T', 30, 46, 19);
			INSERT INTO [SetOfBolts] ([Standard], [Set], [Material], [Diameter]) VALUES ('T', 'T', 'T', 12);
			INSERT INTO [SetOfBolts] ([Standard], [Set], [Material], [Diameter]) VALUES ('T', 'T', 'T', 30);
			INSERT INTO [SetOfBolts] ([Standard], [Set], [Material], [Diameter]) VALUES ('T2', 'T', 'T', 12);
			INSERT INTO [AnchorsName] ([Standard], [MaterialKey], [SetName], [Diameter]) VALUES ('T', 'T', 'T', 30);
			INSERT INTO [ConnectorRelations] VALUES (1, 'T', 'T');
			INSERT INTO [WeldTypes] VALUES (1, 'Fillet');
			INSERT INTO [CombiWeldTypes] VALUES (1, 'Fillet and bevel');
			INSERT INTO [UnitsOfDistance] VALUES (4, 'Foot', 'ft', 2);
			INSERT INTO [Units] VALUES (2, 'Feet and decimal inches', 4);
			INSERT INTO [Units] VALUES (3, 'Feet and fractional inches', 4);
			INSERT INTO [Units] VALUES (0, 'Decimal', 2);
			INSERT INTO [UnitsPrecision] VALUES (4, '1/16', 3);
			INSERT INTO [UnitsPrecision] VALUES (5, '1/32', 3);
			INSERT INTO [UPS_PRP] VALUES (32570, 'Units');
			INSERT INTO [GUI_PRP] VALUES (27122, 'OK');");
		PointSettingsAt(ConnectionString);
	}

	public static readonly string[] Quantities = { "Distance", "Weight", "Area", "Density", "Angle", "Volume", "Force", "Moment", "WeightPerDistance", "AreaPerDistance", "Stress", "SectionModulus", "MomentOfInertia" };

	public static void PointSettingsAt(string connectionString)
	{
		Environment.SetEnvironmentVariable("AS_DATABASE_Astor", connectionString);
		Environment.SetEnvironmentVariable("AS_DATABASE_AISC", connectionString);
	}

	public void Execute(string sql)
	{
		using (SqliteConnection connection = new SqliteConnection(ConnectionString))
		{
			connection.Open();
			using (SqliteCommand command = new SqliteCommand(sql, connection))
				command.ExecuteNonQuery();
		}
	}

	public void Dispose()
	{
		PointSettingsAt(null);
		File.Delete(m_file);
	}
}

[CollectionDefinition("Reference database")]
public class ReferenceDatabaseCollection : ICollectionFixture<ReferenceDatabase>
{
}
