using System;
using System.Globalization;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary>
  /// A unit of one physical quantity and its representation as text. Values are held in internal
  /// units (millimetres, square millimetres, degrees, grams); this base class shows them as plain
  /// decimals: the value divided by Factor, with the digits that PrecisionDivisor gives.
  /// </summary>
  public class Unit
  {
    /// <summary> The quantities that a units set and the units tables name. </summary>
    public enum eUnitType
    {
      kDistance,
      kAngle,
      kArea,
      kAreaPerDistance,
      kWeight,
      kWeightPerDistance,
      kDensity,
      kVolume,
      kForce,
      kMoment,
      kStress,
      kSectionModulus,
      kMomentOfInertia
    }

    /// <summary> The unit a quantity is shown in (its UnitKey). </summary>
    public enum eSystemUnits
    {
      kMillimeter,
      kCentimeter,
      kMeter,
      kInch,
      kFoot,
      kDegree,
      kGram,
      kKilogram,
      kTonne,
      kPound,
      kShortTon
    }

    /// <summary> The way a value is written (its ReprKey). </summary>
    public enum eSystemRepresentation
    {
      kDecimal,
      kFractional,
      kFeetAndDecimalInch,
      kFeetAndFractionalInch,
      kDegMinSec,
      kGon,
      kRadian,
      kLbsOunces
    }

    public const double dFactorInch2mm = 25.4;
    public const double dFactorOunce2gram = 28.349523125;

    protected long m_nPrecisionDivisor = 1;

    /// <summary> Internal units per displayed unit, for example 1000 for metres. </summary>
    public double Factor { get; set; } = 1.0;

    /// <summary> 2 for areas, 1 otherwise. </summary>
    public int Power { get; set; } = 1;

    public string Symbol { get; set; } = "";

    public eSystemUnits UnitKey { get; set; }

    public eSystemRepresentation ReprKey { get; set; }

    public int PrecisionKey { get; set; }

    /// <summary>
    /// Decimal units show log10 of it as digits; fractional units show fractions of 1/divisor.
    /// </summary>
    public virtual long PrecisionDivisor
    {
      get { return m_nPrecisionDivisor; }
      set { m_nPrecisionDivisor = value; }
    }

    /// <summary> The display text with the usual options: no trimming, a space as separator. </summary>
    public string GetDisplayString(double dValue)
    {
      return GetDisplayString(dValue, false, false, false, false, ' ');
    }

    public virtual string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      long precision = (PrecisionDivisor == 0) ? 0 : (long)Math.Log10(PrecisionDivisor);
      string display = PrecisionFormat((decimal)(dValue / Factor), (int)precision);
      if (double.Parse(display) == 0.0)
        display = display.TrimStart('-');

      SetInternationalNumberFormat(ref display);

      if (bTrimRight)
        TrimStringRight(ref display);

      if (bIncludeUnitSymbol && Symbol.Length > 0)
        display = $"{display} {Symbol}";

      return display;
    }

    /// <summary> The internal value of the text; text that does not parse gives 0. </summary>
    public virtual double GetDoubleValue(string str)
    {
      double.TryParse(RemoveSymbol(str), out double dVal);
      return dVal * Factor;
    }

    public virtual bool IsValid(string strVal)
    {
      return double.TryParse(RemoveSymbol(strVal), out double dVal);
    }

    protected string RemoveSymbol(string str)
    {
      if (!string.IsNullOrWhiteSpace(Symbol) && str.EndsWith(Symbol))
        str = str.Remove(str.Length - Symbol.Length);
      return str.Trim();
    }

    /// <summary> The value rounded half away from zero to nDigits decimals, all of them shown. </summary>
    protected static string PrecisionFormat(decimal dValue, int nDigits)
    {
      return Math.Round(dValue, nDigits, MidpointRounding.AwayFromZero).ToString("F" + nDigits);
    }

    /// <summary> Writes the decimal separator of the current culture as a point. </summary>
    protected static void SetInternationalNumberFormat(ref string str)
    {
      string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
      if (separator != ".")
        str = str.Replace(separator, ".");
    }

    /// <summary>
    /// Drops the trailing zeros of the last decimal number in the text, and its point when no
    /// decimals remain; marks after the number ("\"", " lb") stay. "5'-6.50\"" becomes "5'-6.5\"".
    /// </summary>
    protected static void TrimStringRight(ref string str)
    {
      int end = str.Length;
      while (end > 0 && !char.IsDigit(str[end - 1]))
        end--;
      int start = end;
      while (start > 0 && (char.IsDigit(str[start - 1]) || str[start - 1] == '.'))
        start--;
      string number = str.Substring(start, end - start);
      if (number.IndexOf('.') < 0)
        return;
      number = number.TrimEnd('0').TrimEnd('.');
      str = str.Substring(0, start) + (number.Length > 0 ? number : "0") + str.Substring(end);
    }

    /// <summary> The remainder of x / y with the sign of x, as C's fmod. </summary>
    protected static double Fmod(double x, double y)
    {
      return x % y;
    }

    /// <summary>
    /// The power of ten above the divisor: a fraction scaled by the divisor and by it keeps one
    /// more digit than the fraction's resolution, on which it is rounded.
    /// </summary>
    protected static double GetBasis10(double fMod, long nDivisor)
    {
      double basis = 10.0;
      while (basis <= Math.Abs(nDivisor))
        basis *= 10.0;
      return basis;
    }

    /// <summary> The greatest common divisor of the magnitudes; 0 when both are 0. </summary>
    protected static long GCD(long a, long b)
    {
      a = Math.Abs(a);
      b = Math.Abs(b);
      while (b != 0)
      {
        long r = a % b;
        a = b;
        b = r;
      }
      return a;
    }

    /// <summary>
    /// Reads "n/d", "w n/d" or a plain number into a numerator and a denominator: "1 3/4" gives
    /// 7 and 4. False when the text is no such number or the denominator is 0.
    /// </summary>
    protected static bool GetFractionalValues(string str, out double fNumerator, out double fDenominator)
    {
      fNumerator = 0;
      fDenominator = 1;
      str = str.Trim();
      int nSlashPos = str.IndexOf('/');
      if (nSlashPos < 0)
        return double.TryParse(str, out fNumerator);

      string strFraction = str.Substring(0, nSlashPos).Trim();
      double dWhole = 0;
      int nSpacePos = strFraction.LastIndexOf(' ');
      if (nSpacePos > -1)
      {
        if (!double.TryParse(strFraction.Substring(0, nSpacePos), out dWhole))
          return false;
        strFraction = strFraction.Substring(nSpacePos + 1);
      }
      if (!double.TryParse(strFraction, out double dNumerator) || !double.TryParse(str.Substring(nSlashPos + 1), out fDenominator) || fDenominator == 0)
        return false;

      fNumerator = dWhole * fDenominator + dNumerator;
      return true;
    }
  }
}
