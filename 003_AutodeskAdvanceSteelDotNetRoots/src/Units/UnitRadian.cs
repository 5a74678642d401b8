/*
 * Converts between stored values and angle text by scaling with Factor, which is set to 2π.
 * Display multiplies by Factor / 360 and parsing multiplies by 360 / Factor, so each undoes the
 * other.
 */
using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  internal class UnitRadian : Unit
  {
    public UnitRadian()
      : base()
    { Factor = 2 * Math.PI; }

    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator, bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string display = "";
      // For example, 180 becomes 180 × 2π / 360 ≈ 3.14159 before it is formatted.
      double degree = dValue * Factor / 360;
      long precision = (PrecisionDivisor == 0) ? 0 : (long)Math.Log10(PrecisionDivisor);
      display = PrecisionFormat((decimal)degree, (int)precision);

      try
      {
        if (double.Parse(display) == 0f)
          display = display.TrimStart('-');
      }
      catch (Exception) { }

      SetInternationalNumberFormat(ref display);

      if (bTrimRight)
        TrimStringRight(ref display);

      // The symbol is appended after a space only when it is requested and non-empty.
      if (bIncludeUnitSymbol)
      {
        string szUnitSymbol = Symbol;
        if (szUnitSymbol.Length > 0)
        {
          display = string.Format("{0} {1}", display, szUnitSymbol);
        }
      }

      return display;
    }

    public override double GetDoubleValue(string str)
    {
      double degree = 0;
      // The symbol is taken off; text that does not parse gives 0.
      double.TryParse(RemoveSymbol(str), out degree);
      return (degree * 360 / Factor);
    }
  }
}
