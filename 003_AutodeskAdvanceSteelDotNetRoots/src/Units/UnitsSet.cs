using System;
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary>
  /// The units of each quantity. A unit is kept as its keys; each read hands out a new instance of
  /// the representation class that the keys select, with its factor, symbol and precision.
  /// </summary>
  public class UnitsSet
  {
    private readonly Dictionary<Unit.eUnitType, Unit> m_keys = new Dictionary<Unit.eUnitType, Unit>();
    private Unit m_distanceGUI;

    /// <summary> Metric: millimetres, decimal degrees, square metres, kilograms. </summary>
    public UnitsSet()
    {
      m_keys[Unit.eUnitType.kDistance] = Keys(Unit.eSystemUnits.kMillimeter, Unit.eSystemRepresentation.kDecimal, 2);
      m_keys[Unit.eUnitType.kAngle] = Keys(Unit.eSystemUnits.kDegree, Unit.eSystemRepresentation.kDecimal, 2);
      m_keys[Unit.eUnitType.kArea] = Keys(Unit.eSystemUnits.kMeter, Unit.eSystemRepresentation.kDecimal, 3);
      m_keys[Unit.eUnitType.kAreaPerDistance] = Keys(Unit.eSystemUnits.kMeter, Unit.eSystemRepresentation.kDecimal, 3);
      m_keys[Unit.eUnitType.kWeight] = Keys(Unit.eSystemUnits.kKilogram, Unit.eSystemRepresentation.kDecimal, 2);
      m_keys[Unit.eUnitType.kWeightPerDistance] = Keys(Unit.eSystemUnits.kKilogram, Unit.eSystemRepresentation.kDecimal, 2);
      m_keys[Unit.eUnitType.kDensity] = Keys(Unit.eSystemUnits.kKilogram, Unit.eSystemRepresentation.kDecimal, 0);
      m_distanceGUI = m_keys[Unit.eUnitType.kDistance];
    }

    /// <summary> A quantity that the set does not hold is shown in internal units. </summary>
    public Unit GetUnit(Unit.eUnitType type)
    {
      return m_keys.TryGetValue(type, out Unit keys) ? Create(type, keys) : new Unit();
    }

    private void SetUnit(Unit.eUnitType type, Unit unit)
    {
      m_keys[type] = Keys(unit.UnitKey, unit.ReprKey, unit.PrecisionKey);
    }

    public Unit UnitOfDistance
    {
      get { return GetUnit(Unit.eUnitType.kDistance); }
      set { SetUnit(Unit.eUnitType.kDistance, value); }
    }

    /// <summary> The distance unit of the dialogs, which may differ from the model's. </summary>
    public Unit UnitOfDistanceGUI
    {
      get { return Create(Unit.eUnitType.kDistance, m_distanceGUI); }
      set { m_distanceGUI = Keys(value.UnitKey, value.ReprKey, value.PrecisionKey); }
    }

    public Unit UnitOfAngle
    {
      get { return GetUnit(Unit.eUnitType.kAngle); }
      set { SetUnit(Unit.eUnitType.kAngle, value); }
    }

    public Unit UnitOfArea
    {
      get { return GetUnit(Unit.eUnitType.kArea); }
      set { SetUnit(Unit.eUnitType.kArea, value); }
    }

    public Unit UnitOfAreaPerDistance
    {
      get { return GetUnit(Unit.eUnitType.kAreaPerDistance); }
      set { SetUnit(Unit.eUnitType.kAreaPerDistance, value); }
    }

    public Unit UnitOfWeight
    {
      get { return GetUnit(Unit.eUnitType.kWeight); }
      set { SetUnit(Unit.eUnitType.kWeight, value); }
    }

    public Unit UnitOfWeightPerDistance
    {
      get { return GetUnit(Unit.eUnitType.kWeightPerDistance); }
      set { SetUnit(Unit.eUnitType.kWeightPerDistance, value); }
    }

    public Unit UnitOfDensity
    {
      get { return GetUnit(Unit.eUnitType.kDensity); }
      set { SetUnit(Unit.eUnitType.kDensity, value); }
    }

    private static Unit Keys(Unit.eSystemUnits unitKey, Unit.eSystemRepresentation reprKey, int precisionKey)
    {
      return new Unit { UnitKey = unitKey, ReprKey = reprKey, PrecisionKey = precisionKey };
    }

    /// <summary>
    /// The representation class of the keys. The precision key counts decimals for decimal
    /// texts, halvings (1/2^n) for fractions, and for degrees, minutes and seconds the steps of
    /// 60 (0 degrees, 1 minutes, 2 seconds, each more a decimal of the seconds).
    /// </summary>
    private static Unit Create(Unit.eUnitType type, Unit keys)
    {
      Unit unit;
      double basis = 10;
      switch (keys.ReprKey)
      {
        case Unit.eSystemRepresentation.kFractional:
          unit = new UnitFractionalDecimal();
          basis = 2;
          break;
        case Unit.eSystemRepresentation.kFeetAndDecimalInch:
          unit = new UnitInch();
          break;
        case Unit.eSystemRepresentation.kFeetAndFractionalInch:
          unit = new UnitFractionalInch();
          basis = 2;
          break;
        case Unit.eSystemRepresentation.kDegMinSec:
          unit = new UnitGradMinSec();
          basis = 60;
          break;
        case Unit.eSystemRepresentation.kGon:
          unit = new UnitGon();
          break;
        case Unit.eSystemRepresentation.kRadian:
          unit = new UnitRadian();
          break;
        case Unit.eSystemRepresentation.kLbsOunces:
          unit = new UnitLbsOunces();
          break;
        default:
          unit = new Unit();
          break;
      }
      unit.UnitKey = keys.UnitKey;
      unit.ReprKey = keys.ReprKey;
      unit.PrecisionKey = keys.PrecisionKey;
      unit.PrecisionDivisor = (basis == 60 && keys.PrecisionKey == 0) ? 0 : (long)Math.Pow(basis, keys.PrecisionKey);
      unit.Power = type == Unit.eUnitType.kArea ? 2 : 1;

      if (unit is UnitGon)
        unit.Symbol = "gon";
      else if (unit is UnitRadian)
        unit.Symbol = "rad";
      else
      {
        unit.Factor = GetFactor(type, keys.UnitKey, out string symbol);
        // Degrees, minutes and seconds, and pounds and ounces, write their own marks.
        unit.Symbol = (unit is UnitGradMinSec || unit is UnitLbsOunces) ? "" : symbol;
      }
      return unit;
    }

    /// <summary>
    /// Internal units per unit of the key, and its symbol. Areas and lengths take the key as a
    /// length, weights as a mass; per distance means per metre, or per foot for imperial keys, and
    /// density per cubic metre or cubic foot.
    /// </summary>
    private static double GetFactor(Unit.eUnitType type, Unit.eSystemUnits key, out string symbol)
    {
      bool bImperial = key == Unit.eSystemUnits.kInch || key == Unit.eSystemUnits.kFoot || key == Unit.eSystemUnits.kPound || key == Unit.eSystemUnits.kShortTon;
      double dLength = bImperial ? 304.8 : 1000.0;
      string strLength = bImperial ? "ft" : "m";
      double dFactor;
      switch (key)
      {
        case Unit.eSystemUnits.kCentimeter:
          dFactor = 10.0;
          symbol = "cm";
          break;
        case Unit.eSystemUnits.kMeter:
          dFactor = 1000.0;
          symbol = "m";
          break;
        case Unit.eSystemUnits.kInch:
          dFactor = Unit.dFactorInch2mm;
          symbol = "in";
          break;
        case Unit.eSystemUnits.kFoot:
          dFactor = 304.8;
          symbol = "ft";
          break;
        case Unit.eSystemUnits.kDegree:
          dFactor = 1.0;
          symbol = "°";
          break;
        case Unit.eSystemUnits.kGram:
          dFactor = 1.0;
          symbol = "g";
          break;
        case Unit.eSystemUnits.kKilogram:
          dFactor = 1000.0;
          symbol = "kg";
          break;
        case Unit.eSystemUnits.kTonne:
          dFactor = 1.0e6;
          symbol = "t";
          break;
        case Unit.eSystemUnits.kPound:
          dFactor = 16 * Unit.dFactorOunce2gram;
          symbol = "lb";
          break;
        case Unit.eSystemUnits.kShortTon:
          dFactor = 32000 * Unit.dFactorOunce2gram;
          symbol = "tons";
          break;
        default:
          dFactor = 1.0;
          symbol = "mm";
          break;
      }
      switch (type)
      {
        case Unit.eUnitType.kArea:
          symbol += "²";
          return dFactor * dFactor;
        case Unit.eUnitType.kAreaPerDistance:
          symbol = $"{symbol}²/{symbol}";
          return dFactor;
        case Unit.eUnitType.kWeightPerDistance:
          symbol = $"{symbol}/{strLength}";
          return dFactor / dLength;
        case Unit.eUnitType.kDensity:
          symbol = $"{symbol}/{strLength}³";
          return dFactor / (dLength * dLength * dLength);
        default:
          return dFactor;
      }
    }
  }
}
