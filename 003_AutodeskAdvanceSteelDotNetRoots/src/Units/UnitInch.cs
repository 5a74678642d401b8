using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary> Class for displaying decimal inch units. </summary>
  internal class UnitInch : UnitInchBase
  {
    /// <summary> Returns a displayable string from the double value supplied.</summary>
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string sVal = "";

      string strHyphen = "";
      if (cSeparator == ' ')
        strHyphen = " ";
      else
        strHyphen = "-";

      long lFeet = 0;
      // Convert from internal units to inches, or square inches when Power is 2.
      double dInches = dValue / Math.Pow(dFactorInch2mm, Power);

      // Decimal precision: a divisor of 100 gives 2 digits.
      long ePrecisionRange = PrecisionDivisor == 0 ? 0 : (long)Math.Log10(PrecisionDivisor);
      sVal = PrecisionFormat((decimal)dInches, (int)ePrecisionRange);

      try
      {
        if (double.Parse(sVal) == 0.0)
          sVal = sVal.TrimStart('-');
      }
      catch (Exception){}

      // Fallback text, used only when no branch below replaces it.
      sVal = " " + sVal + "\"";

      if (!bConvertFeetToInch)
        Normalize(ref lFeet, ref dInches);

      if (lFeet != 0)
      {
        double dApproxVal = PrecisionDivisor != 0 ? PrecisionDivisor : 1;
        // Smallest inch amount shown, for example 0.01 with a divisor of 100.
        double dApprox = 1d / dApproxVal;

        // Under X decimal inches, don't bother displaying the value.
        if (Math.Abs(dInches) < dApprox)
          sVal = $"{lFeet}'";
        // No need to show fractional value because it is too close to zero.
        else if (Math.Abs(Math.Pow(12.0, Power) - dInches) < dApprox)
          sVal = $"{lFeet + (lFeet < 0 ? -1 : 1)}'";
        else
        {
          sVal = $"{lFeet}'";

          if (dInches != 0 || !bSupressZeroInch)
            sVal += strHyphen;

          string strRemain = "";
          strRemain = PrecisionFormat((decimal)dInches, (int)ePrecisionRange);

          try
          {
            if (double.Parse(strRemain) == 0.0)
            {
              if(!bSupressZeroInch)
                sVal = $"{sVal}{strRemain}\"";
            }
            else
              sVal = $"{sVal}{strRemain}\"";
          }
          catch (Exception)
          {
            sVal = $"{sVal}{strRemain}\"";
          }
        }
      }
      else
      {
        // If value under X inches, don't display it
        if (Math.Abs(dInches) > 0.001)
        {
          if (!bSupressZeroFeet)
          {
            sVal = "0'";
            sVal += strHyphen;
          }
          // With zero feet suppressed, zero inches below stand alone instead of the fallback.
          else if (!bSupressZeroInch)
            sVal = "";

          string strRemain = "";
          strRemain = PrecisionFormat((decimal)dInches, (int)ePrecisionRange);

          try
          {
            if (double.Parse(strRemain) == 0.0)
            {
              if (bSupressZeroInch)
                strRemain = "";
              else
                strRemain = "0.0\"";
            }
            else
            {
              // A non-zero inch value is shown alone, dropping any "0'-" prefix built above.
              sVal = "";
              strRemain = $"{strRemain}\"";
            }
          }
          catch (Exception)
          {
            sVal = "";
          }
          
          sVal = $"{sVal}{strRemain}";
        }
        else
        {
          if (bSupressZeroFeet)
          {
            if (bSupressZeroInch)
              sVal = "0\"";
            else
              sVal = "0.0\"";
          }
          else
          {
            if (bSupressZeroInch)
              sVal = "0'";
            else
            {
              sVal = "0.0'";
              sVal += strHyphen;
              sVal += "0.0\"";
            }
          }
        }
      }

      if (bTrimRight)
        TrimStringRight(ref sVal);

      if (2 == Power)
        sVal += " ²";

      return sVal;
    }

    /// <summary> Returns whether the string value provided is valid. </summary>
    public override bool IsValid(string strVal)
    {
      // Remove symbol from string
      if (!string.IsNullOrWhiteSpace(Symbol) && strVal.EndsWith(Symbol))
        strVal = strVal.Remove(strVal.Length - Symbol.Length);
      // Remove the heading and training space
      strVal = strVal.TrimStart();
      strVal = strVal.TrimEnd();

      // For square units the trailing space and superscript are cut off before parsing.
      if (strVal.Length > 2 && 2 == Power)
        strVal = strVal.Substring(0, strVal.Length - 2);

      // case 1: Feet ' with or without inches
      // or Inches with or without Feet " or '
      int nFeetTick = strVal.IndexOf('\'');
      int nInchTick = strVal.IndexOf('"');

      if (nFeetTick > -1)
      {
        string strFeet = strVal.Substring(0, nFeetTick);
        if (strFeet != "" && '-' == strFeet[0])
          strFeet = strFeet.Substring(1, strFeet.Length - 1);
        if (strFeet != "" && !double.TryParse(strFeet, out double dVal))
          return false;

        // Whole feet, as in 5', need no inches.
        string strInch = strVal.Substring(nFeetTick + 1, strVal.Length - nFeetTick - 1);

        if (strInch.EndsWith("\""))
          strInch = strInch.Substring(0, strInch.Length - 1);

        if (strInch.Trim() != "" && !double.TryParse(strInch, out double dValInch))
          return false;
      }
      else
      {
        string strInch = "";
        // Without a trailing inch mark the inch text stays empty and validation fails.
        if (strVal.EndsWith("\""))
          strInch = strVal.Substring(0, strVal.Length - 1);

        if (!double.TryParse(strInch, out double dValInch))
          return false;
      }

      return true;
    }
  }
}
