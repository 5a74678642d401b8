/*
 * Formats and parses values through the Unit classes. Values are held internally in millimetres,
 * degrees and grams: 1676.4 mm shows as 5'6", 90 shows as 100 gon, and Unit.dFactorOunce2gram
 * converts ounces. The helpers put keys into a fresh UnitsSet and read the unit back, because the
 * set returns a subclass chosen by the keys. Tests check display strings, parsing back within a
 * tolerance, and IsValid on accepted and rejected input.
 */
using Autodesk.AdvanceSteel.DotNetRoots.Units;
using Xunit;

public class UnitsTests
{
	/// <summary>
	/// Holds just the three keys. It becomes a working unit only once it is assigned into a
	/// UnitsSet.
	/// </summary>
	private static Unit Keys(Unit.eSystemUnits unit, Unit.eSystemRepresentation repr, int precision)
	{
		return new Unit { UnitKey = unit, ReprKey = repr, PrecisionKey = precision };
	}

	/// <summary>
	/// Reads the unit back from the set instead of returning Keys' result, so the caller gets the
	/// subclass the keys select.
	/// </summary>
	private static Unit Distance(Unit.eSystemUnits unit, Unit.eSystemRepresentation repr, int precision)
	{
		UnitsSet set = new UnitsSet();
		set.UnitOfDistance = Keys(unit, repr, precision);
		return set.UnitOfDistance;
	}

	private static Unit Angle(Unit.eSystemRepresentation repr, int precision)
	{
		UnitsSet set = new UnitsSet();
		set.UnitOfAngle = Keys(Unit.eSystemUnits.kDegree, repr, precision);
		return set.UnitOfAngle;
	}

	private static Unit Weight(Unit.eSystemUnits unit, int precision)
	{
		UnitsSet set = new UnitsSet();
		// Weights are always tested with the pounds-and-ounces representation.
		set.UnitOfWeight = Keys(unit, Unit.eSystemRepresentation.kLbsOunces, precision);
		return set.UnitOfWeight;
	}

	[Fact]
	public void FeetAndDecimalInches()
	{
		Unit unit = Distance(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kFeetAndDecimalInch, 2);
		// 5'6" is 66 inches, 1676.4 mm.
		Assert.Equal("5' 6.00\"", unit.GetDisplayString(1676.4));
		// This overload, with its first flag set and '-' as separator, gives the short form
		// without decimals.
		Assert.Equal("5'-6\"", unit.GetDisplayString(1676.4, true, false, false, false, '-'));
		Assert.Equal(1676.4, unit.GetDoubleValue("5' 6.00\""), 9);
		Assert.Equal(-1676.4, unit.GetDoubleValue("-5'-6\""), 9);
		Assert.True(unit.IsValid("5'-6\""));
		Assert.False(unit.IsValid("5'-six\""));

		UnitsSet set = new UnitsSet();
		set.UnitOfArea = Keys(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kFeetAndDecimalInch, 2);
		Unit area = set.UnitOfArea;
		// One square foot and 72 square inches: 216 square inches.
		string text = area.GetDisplayString(216 * 645.16);
		Assert.Equal("1' 72.00\" ²", text);
		// Parsing the displayed area text returns the same square millimetres.
		Assert.Equal(216 * 645.16, area.GetDoubleValue(text), 6);
		Assert.True(area.IsValid(text));
	}

	[Fact]
	public void FeetAndDecimalInchesSlips()
	{
		Unit unit = Distance(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kFeetAndDecimalInch, 2);
		// A missing inch mark still parses: 5 ft and 6 in make 66 in, times 25.4.
		Assert.Equal(66 * 25.4, unit.GetDoubleValue("5'6"), 9);
		Assert.True(unit.IsValid("5'"));
		Assert.False(unit.IsValid(""));
		// -23.999 inches rounds to two feet, below zero.
		Assert.Equal("-2'", unit.GetDisplayString(-23.999 * 25.4));
		// Same rounding without the sign: the zero inches are left out.
		Assert.Equal("2'", unit.GetDisplayString(23.999 * 25.4));
	}

	[Fact]
	public void FeetAndFractionalInches()
	{
		// Precision 4 means sixteenths, the divisor 16 checked in the last test.
		Unit unit = Distance(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kFeetAndFractionalInch, 4);
		// 5'6 1/2" is 66.5 inches.
		Assert.Equal("5' 6 1/2\"", unit.GetDisplayString(66.5 * 25.4));
		// 12.7 mm is half an inch. With these flags, the zero feet are left out.
		Assert.Equal("1/2\"", unit.GetDisplayString(12.7, false, false, true, false, '-'));
		Assert.Equal(66.5 * 25.4, unit.GetDoubleValue("5' 6 1/2\""), 9);
		Assert.Equal(-66.5 * 25.4, unit.GetDoubleValue("-5'-6 1/2\""), 9);
		Assert.True(unit.IsValid("5'-6 1/2\""));
		// A bare fraction is accepted, but a fraction with no denominator is not.
		Assert.True(unit.IsValid("3/4"));
		Assert.False(unit.IsValid("5'-6 1/\""));
		Assert.False(unit.IsValid(""));
		// A thousandth of an inch is below the 1/48 that a sixteenth's fraction shows.
		Assert.Equal("0\"", unit.GetDisplayString(0.0254, false, false, true, true, '-'));
	}

	[Fact]
	public void FractionalDecimals()
	{
		// Inches with a fractional representation select the UnitFractionalDecimal subclass.
		Unit unit = Distance(Unit.eSystemUnits.kInch, Unit.eSystemRepresentation.kFractional, 4);
		Assert.Equal("UnitFractionalDecimal", unit.GetType().Name);
		// 38.1 mm is 1.5 in. The last flag appends " in" and the dash joins the whole and the
		// fraction.
		Assert.Equal("1 1/2", unit.GetDisplayString(38.1));
		Assert.Equal("-1-1/2 in", unit.GetDisplayString(-38.1, false, false, false, false, '-', true));
		Assert.Equal(38.1, unit.GetDoubleValue("1 1/2"), 9);
		Assert.Equal(-38.1, unit.GetDoubleValue("-1 1/2 in"), 9);
		// Decimal input is accepted as well: 0.5 in is 12.7 mm.
		Assert.Equal(12.7, unit.GetDoubleValue("0.5"), 9);
		Assert.True(unit.IsValid("1 1/2 in"));
		// This class takes "in" as the suffix but rejects the inch mark. Two bare integers are
		// also invalid.
		Assert.False(unit.IsValid("1 1/2\""));
		Assert.False(unit.IsValid("1 2"));
		// Too small for a sixteenth's fraction.
		Assert.Equal("0", unit.GetDisplayString(0.001 * 25.4));
	}

	[Fact]
	public void GonAndRadians()
	{
		Unit gon = Angle(Unit.eSystemRepresentation.kGon, 2);
		// 400 gon make a full turn, so 90 degrees is 100 gon.
		Assert.Equal("100.00", gon.GetDisplayString(90));
		// 405 degrees wraps to 45 degrees, which is 50 gon. With these flags the decimals are
		// trimmed.
		Assert.Equal("50 gon", gon.GetDisplayString(405, true, false, false, false, ' ', true));
		Assert.Equal(90.0, gon.GetDoubleValue("100"), 9);
		Assert.True(gon.IsValid("100.00 gon"));
		Assert.Equal(180.0, gon.GetDoubleValue("200 gon"), 9);
		Assert.False(gon.IsValid("100g"));

		Unit radian = Angle(Unit.eSystemRepresentation.kRadian, 2);
		// 180 degrees is pi radians, shown with two decimals as 3.14.
		Assert.Equal("3.14", radian.GetDisplayString(180));
		Assert.Equal("1.57 rad", radian.GetDisplayString(90, true, false, false, false, ' ', true));
		Assert.Equal(180.0, radian.GetDoubleValue("3.14159265358979"), 9);
		Assert.True(radian.IsValid("1.57 rad"));
		Assert.Equal(90.0, radian.GetDoubleValue("1.5707963267949 rad"), 9);
		Assert.False(radian.IsValid("pi"));
	}

	[Fact]
	public void DegreesMinutesAndSeconds()
	{
		// Precision 1 shows minutes: 12.5 degrees is 12 degrees and 30 minutes.
		Unit minutes = Angle(Unit.eSystemRepresentation.kDegMinSec, 1);
		Assert.Equal("12°30'", minutes.GetDisplayString(12.5));
		Assert.Equal(12.5, minutes.GetDoubleValue("12°30'"), 9);
		Assert.True(minutes.IsValid("12°30'"));
		Assert.Equal("-12°30'", minutes.GetDisplayString(-12.5));
		Assert.Equal(-12.5, minutes.GetDoubleValue("-12°30'"), 9);
		// A negative value under one degree keeps its minus sign on the 0.
		Assert.Equal("-0°30'", minutes.GetDisplayString(-0.5));

		Unit degrees = Angle(Unit.eSystemRepresentation.kDegMinSec, 0);
		// Precision 0 shows whole degrees: 45.2 becomes 45.
		Assert.Equal("45°", degrees.GetDisplayString(45.2, false, false, false, false, ' '));
		Assert.True(degrees.IsValid("45°"));
		Assert.Equal(45.0, degrees.GetDoubleValue("45°"), 9);

		Unit seconds = Angle(Unit.eSystemRepresentation.kDegMinSec, 2);
		// Precision 2 adds seconds: the 0.5125 degree is 30.75 minutes, shown as 30 minutes and 45
		// seconds.
		Assert.Equal("12°30'45\"", seconds.GetDisplayString(12.5125));
		Assert.Equal(12.5125, seconds.GetDoubleValue("12°30'45\""), 9);
		Assert.True(seconds.IsValid("12°30'45\""));
		// Minutes may be skipped: 5 degrees 20 seconds reads as 5 + 20/3600.
		Assert.True(seconds.IsValid("12°45\""));
		Assert.Equal(5 + 20 / 3600.0, seconds.GetDoubleValue("5°20\""), 9);
		// Marks out of order: the seconds are not read.
		Assert.Equal(12.0, seconds.GetDoubleValue("12°30\"15'"), 9);
		Unit tenths = Angle(Unit.eSystemRepresentation.kDegMinSec, 3);
		Assert.Equal("12°30'45.0\"", tenths.GetDisplayString(12.5125));
		// Precision 3 adds tenths of a second. 12.51264 degrees is 30 minutes and 45.504 seconds,
		// shown as 45.5, so it reads back as 12.5 + 45.5/3600.
		Assert.Equal(12.5 + 45.5 / 3600, tenths.GetDoubleValue(tenths.GetDisplayString(12.51264)), 9);
		// Marks in the wrong order, or a decimal degree followed by minutes, are invalid.
		Assert.False(seconds.IsValid("30'12°"));
		Assert.False(seconds.IsValid("12.5°30'"));
	}

	[Fact]
	public void PoundsOuncesAndTons()
	{
		Unit pounds = Weight(Unit.eSystemUnits.kPound, 2);
		double twentyOunces = 20 * Unit.dFactorOunce2gram;
		// 20 ounces is 1 pound and 4 ounces.
		Assert.Equal("1 lb 4.00 oz", pounds.GetDisplayString(twentyOunces));
		// Below one pound only the ounces are shown.
		Assert.Equal("4.00oz", pounds.GetDisplayString(4 * Unit.dFactorOunce2gram, false, false, false, false, ' '));
		Assert.Equal(twentyOunces, pounds.GetDoubleValue("1 lb 4.00 oz"), 9);
		Assert.Equal(twentyOunces, pounds.GetDoubleValue("20oz"), 9);
		Assert.True(pounds.IsValid("1 lb 4.00 oz"));
		// Ounces before pounds, or a fractional pound, are rejected.
		Assert.False(pounds.IsValid("4 oz 1 lb"));
		Assert.False(pounds.IsValid("1.5 lb"));

		Unit tons = Weight(Unit.eSystemUnits.kShortTon, 2);
		// 64000 oz is 4000 lb, which is two short tons of 2000 lb.
		double twoTons = 64000 * Unit.dFactorOunce2gram;
		Assert.Equal("2.00 tons", tons.GetDisplayString(twoTons));
		Assert.Equal(twoTons, tons.GetDoubleValue("2.00 tons"), 6);
		Assert.True(tons.IsValid("2.00 tons"));
		Assert.False(tons.IsValid("2 lb"));
	}

	[Fact]
	public void PoundsAndOuncesSlips()
	{
		Unit pounds = Weight(Unit.eSystemUnits.kPound, 2);
		// Pounds and ounces parse without spaces: 10 lb and 5 oz make 165 oz.
		Assert.True(pounds.IsValid("10lb5oz"));
		Assert.Equal(165 * Unit.dFactorOunce2gram, pounds.GetDoubleValue("10lb5oz"), 9);
		Assert.Equal("-1 lb 4.00 oz", pounds.GetDisplayString(-20 * Unit.dFactorOunce2gram));
		Assert.Equal(-20 * Unit.dFactorOunce2gram, pounds.GetDoubleValue("-1 lb 4 oz"), 9);
		// -31.999 oz is 1 lb 15.999 oz. At two decimals it rounds to 16 oz, which carries to 2 lb,
		// and the zero ounces are left out.
		Assert.Equal("-2 lb", pounds.GetDisplayString(-31.999 * Unit.dFactorOunce2gram));
	}

	[Fact]
	public void PlainDecimalUnits()
	{
		Unit metres = Distance(Unit.eSystemUnits.kMeter, Unit.eSystemRepresentation.kDecimal, 3);
		// 1234.5 mm is 1.2345 m, rounded to three decimals.
		Assert.Equal("1.235", metres.GetDisplayString(1234.5));
		// With the first flag set, trailing zeros are trimmed, and the last flag appends " m".
		Assert.Equal("1.5 m", metres.GetDisplayString(1500, true, false, false, false, ' ', true));
		// A value that rounds to zero is shown without a minus sign.
		Assert.Equal("0.000", metres.GetDisplayString(-0.0001));
		Assert.Equal(1500.0, metres.GetDoubleValue("1.5 m"), 9);
		Assert.True(metres.IsValid("1.5 m"));
		Assert.False(metres.IsValid("1.5x"));

		UnitsSet set = new UnitsSet();
		// A fresh set shows areas in square metres with three decimals: 2.5e6 mm² is 2.5 m².
		Unit area = set.UnitOfArea;
		Assert.Equal("2.500 m²", area.GetDisplayString(2.5e6, false, false, false, false, ' ', true));
		Assert.Equal(2.5e6, area.GetDoubleValue("2.5 m²"), 6);
		Assert.True(area.IsValid("2.5 m²"));
		Unit millimetres = set.UnitOfDistance;
		// The default distance unit is millimetres with two decimals.
		Assert.Equal("12.35", millimetres.GetDisplayString(12.345));
	}

	[Fact]
	public void UnitsSetHandsOutTheClassItsKeysSelect()
	{
		UnitsSet set = new UnitsSet();
		// Default keys give the plain Unit class.
		Assert.Equal("Unit", set.GetUnit(Unit.eUnitType.kDistance).GetType().Name);
		set.UnitOfDistance = Keys(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kFeetAndFractionalInch, 4);
		Unit distance = set.GetUnit(Unit.eUnitType.kDistance);
		Assert.Equal("UnitFractionalInch", distance.GetType().Name);
		Assert.Equal(16, distance.PrecisionDivisor);
		// The GUI distance unit stays in millimetres: 66.5 in is 1689.1 mm.
		Assert.Equal("1689.10", set.UnitOfDistanceGUI.GetDisplayString(66.5 * 25.4));

		set.UnitOfAngle = Keys(Unit.eSystemUnits.kDegree, Unit.eSystemRepresentation.kDegMinSec, 2);
		Assert.Equal("UnitGradMinSec", set.UnitOfAngle.GetType().Name);
		// Degrees, minutes and seconds at precision 2 divide by 3600, the number of seconds in a
		// degree.
		Assert.Equal(3600, set.UnitOfAngle.PrecisionDivisor);
		set.UnitOfWeight = Keys(Unit.eSystemUnits.kPound, Unit.eSystemRepresentation.kLbsOunces, 2);
		Assert.Equal("UnitLbsOunces", set.UnitOfWeight.GetType().Name);
		set.UnitOfAreaPerDistance = Keys(Unit.eSystemUnits.kFoot, Unit.eSystemRepresentation.kDecimal, 2);
		// One square foot per foot is one foot, which is 304.8 mm.
		Assert.Equal("1.00 ft²/ft", set.UnitOfAreaPerDistance.GetDisplayString(304.8, false, false, false, false, ' ', true));
		set.UnitOfWeightPerDistance = Keys(Unit.eSystemUnits.kPound, Unit.eSystemRepresentation.kDecimal, 2);
		// One pound is 453.59237 g, so g/mm of 453.59237/304.8 is 1 lb/ft.
		Assert.Equal("1.00 lb/ft", set.UnitOfWeightPerDistance.GetDisplayString(453.59237 / 304.8, false, false, false, false, ' ', true));
		// Steel: 7.85 grams per cubic centimetre.
		Assert.Equal("7850 kg/m³", set.UnitOfDensity.GetDisplayString(7.85e-3, false, false, false, false, ' ', true));
		// The default force unit shows 12 as plain "12".
		Assert.Equal("12", set.GetUnit(Unit.eUnitType.kForce).GetDisplayString(12));
	}
}
