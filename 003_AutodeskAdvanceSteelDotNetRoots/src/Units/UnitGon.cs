using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  internal class UnitGon : Unit
  {
    public UnitGon()
    {
      // A full turn is 400 gon against 360 degrees.
      Factor = 400.0;
    }

    /// <summary> Returns a displayable string from the double value supplied.</summary>
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string sVal = "";

      // Degrees to gon, for example 90 degrees becomes 100.
      double dMultY = (dValue * Factor)/360.0;

      // Wraps to one turn, so 450 gon shows as 50; a negative value keeps its sign.
      double fRem = Fmod(dMultY, Factor);

      // Get precision settings
      long ePrecisionRange = PrecisionDivisor == 0 ? 0 : (long)Math.Log10(PrecisionDivisor);

      sVal = PrecisionFormat((decimal)fRem, (int)ePrecisionRange);
      try
      {
        if (double.Parse(sVal) == 0.0)
          sVal = sVal.TrimStart('-');
      }
      catch (Exception) { }

      SetInternationalNumberFormat(ref sVal);

      if (bTrimRight)
        TrimStringRight(ref sVal);

      if (bIncludeUnitSymbol)
      {
        string strSymbol = this.Symbol;
        if (strSymbol.Length > 0)
          sVal = $"{sVal} {strSymbol}";
      }

      return sVal;
    }

    /// <summary> Returns itnernal value from a double string.</summary>
    public override double GetDoubleValue(string str)
    {
      double dVal = 0;
      try
      {
        dVal = double.Parse(RemoveSymbol(str));
      }
      catch (Exception) { dVal = 0; }
      // Gon back to degrees, with or without the symbol; unparsable text yields 0.
      return dVal * 360.0 / Factor;
    }
  }
}
