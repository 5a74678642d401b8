/*
 * Converts a stored value to pound-and-ounce text and back, and switches every public method to
 * plain tons text once Factor exceeds 90000. Display divides the value by dFactorOunce2gram to get
 * ounces, lets Normalize split that into whole pounds and leftover ounces, then rounds against the
 * precision step. Parsing runs the other way: GetLbsOunces reads pounds and ounces, and
 * GetDoubleValue folds them into ounces before multiplying by dFactorOunce2gram.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  internal class UnitLbsOunces : Unit
  {
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator, bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string display = "";
      long lbs = 0;

      if (Factor > 90000)
      {
        display = GetTonsDisplayString(dValue, bTrimRight);
      }
      else
      {

        double ounces = dValue / dFactorOunce2gram;
        // The number of decimals is log10 of PrecisionDivisor, so a divisor of 100 gives 2, and a
        // zero divisor gives 0 decimals.
        long precision = (PrecisionDivisor == 0) ? 0 : (long)Math.Log10(PrecisionDivisor);
        display = PrecisionFormat((decimal)ounces, (int)precision);

        try
        {
          // A result such as -0.00 parses to zero, so its minus sign is dropped; text that fails
          // to parse is kept as it is.
          if (double.Parse(display) == 0f)
            display = display.TrimStart('-');
        }
        catch (Exception) { }

        display = " " + display;
        // lbs is 0 here, so Normalize starts from the ounces alone; it returns pounds truncated
        // toward zero and, when those are nonzero, the leftover ounces as an unsigned amount.
        Normalize(ref lbs, ref ounces);

        double divisor = PrecisionDivisor;
        // With a divisor of 100, fHalfUnit is 0.005 and fUnit is 0.01: half of one displayed step,
        // and one full step.
        double fHalfUnit = 1 / (2 * (double)divisor);
        double fUnit = 1 / (double)(divisor);

        if (lbs != 0)
        {
          // A remainder that rounds to zero shows pounds only. One within fHalfUnit + fUnit of 16
          // rolls over to the next pound away from zero: 15.992 oz at divisor 100 is 0.008 short,
          // which is under 0.015, so 3 lb shows as 4 lb.
          if (Math.Abs(ounces) < fHalfUnit)
            display = string.Format("{0} lb", lbs);
          else if (Math.Abs(16.0 - ounces) < fHalfUnit + fUnit)
            display = string.Format("{0} lb", (lbs + (lbs < 0 ? -1 : 1)));
          else
          {
            display = string.Format("{0} lb ", lbs);
            string szOunces = PrecisionFormat((decimal)ounces, (int)precision);

            try
            {
              if (double.Parse(szOunces) == 0f)
                szOunces = szOunces.TrimStart('-');
            }
            catch (Exception) { }

            display += szOunces + " oz";
          }
        }
        else
        {
          if (Math.Abs(ounces) > fHalfUnit - fUnit)
          {
            // Below one pound the same roll-over applies, so about 16 oz displays as 1 lb.
            if (Math.Abs(16.0 - ounces) < fHalfUnit + fUnit)
              display = string.Format("{0} lb", (lbs + 1));
            else
            {
              display = PrecisionFormat((decimal)ounces, (int)precision);

              try
              {
                if (double.Parse(display) == 0f)
                  display = display.TrimStart('-');
              }
              catch (Exception) { }

              display = display + "oz";
            }
          }
        }

        if (bTrimRight)
          TrimStringRight(ref display);
        return display;
      }

      return display;
    }

    //formats can be : 10lb20oz ; 10 lb 20 oz ; 10lb ; 10 lb ; 20oz ; 20 oz
    public override bool IsValid(string strVal)
    {
      if (Factor > 90000)
      {
        return IsValidTonsString(strVal);
      }

      bool retVal = true;
      if (!string.IsNullOrWhiteSpace(Symbol) && strVal.EndsWith(Symbol))
      {
        strVal = strVal.Remove(strVal.Length - Symbol.Length);
      }
      strVal = strVal.TrimStart().TrimEnd();
      int nIndexOfLbs = strVal.IndexOf(@"lb");
      int nIndexOfOunce = strVal.IndexOf(@"oz");
      // An lb marker after oz is rejected. Pounds must be an integer, and the ounces between lb
      // and oz can be any number, so 10 lb 4.5 oz passes while 10.5 lb fails.
      if ((nIndexOfOunce > -1) && (nIndexOfLbs > nIndexOfOunce))
      {
        retVal = false;
      }
      else if (nIndexOfLbs > -1)
      {
        string szlbs = strVal.Substring(0, nIndexOfLbs);
        try
        {
          long lbs = long.Parse(szlbs);
        }
        catch
        {
          retVal = false;
        }
        if (retVal && (nIndexOfOunce > -1))
        {
          // The ounce text starts after "lb" and stops before "oz".
          string szOz = strVal.Substring(nIndexOfLbs + 2, nIndexOfOunce - nIndexOfLbs - 2);
          try
          {
            double oz = double.Parse(szOz);
          }
          catch (Exception)
          {
            retVal = false;
          }
        }
      }
      else
      {
        string szOz = (nIndexOfOunce > -1) ? strVal.Substring(0, nIndexOfOunce) : strVal;
        try
        {
          double oz = double.Parse(szOz);
        }
        catch (Exception)
        {
          retVal = false;
        }
      }
      return retVal;
    }

    public override double GetDoubleValue(string str)
    {
      if (Factor > 90000)
      {
        // The tons word is removed; text that does not parse gives 0 before scaling by Factor.
        double.TryParse(str.Replace("tons", ""), out double tons);
        return tons * Factor;
      }

      double Lbs = 0, Ounces = 0;
      GetLbsOunces(str, ref Lbs, ref Ounces);
      // Everything is converted to ounces before scaling. For example, 1 lb 4 oz becomes 20 oz,
      // and -1 lb 4 oz becomes -20 oz.
      double total = (Lbs * 16 + (Lbs < 0 ? -Ounces : Ounces)) * dFactorOunce2gram;
      return total;
    }

    private void Normalize(ref long Lbs, ref double pOunces)
    {
      // Builds a signed total by carrying the ounces with the sign of the pounds, then splits it
      // again by dividing by 453.59232 and truncating toward zero.
      double ntot = ((Lbs < 0) ? (Lbs * 16 - Math.Abs(pOunces)) : (Lbs * 16 + pOunces)) * dFactorOunce2gram;
      Lbs = (long)(ntot / 453.59232);
      if (Lbs != 0.0)
        pOunces = Math.Abs(ntot) / dFactorOunce2gram - Math.Abs((double)Lbs) * 16;
      else
        pOunces = ntot / dFactorOunce2gram;
    }

    /// <summary>
    /// Unlike IsValid, pounds parse as a decimal number here, and any part that fails to parse
    /// quietly becomes 0; 10lb leaves empty ounce text, giving 10 lb and 0 oz.
    /// </summary>
    private void GetLbsOunces(string str, ref double Lbs, ref double Ounces)
    {
      str = str.TrimStart().TrimEnd();
      Lbs = 0; Ounces = 0;
      int nIndexOfLbs = str.IndexOf(@"lb");
      int nIndexOfOunce;
      if (nIndexOfLbs > -1)
      {
        string szlbs = str.Substring(0, nIndexOfLbs);
        try
        {
          Lbs = double.Parse(szlbs);
        }
        catch (Exception)
        {
          Lbs = 0;
        }
        str = str.Substring(nIndexOfLbs + 2, str.Length - nIndexOfLbs - 2);
      }
      nIndexOfOunce = str.IndexOf("oz");
      if (nIndexOfOunce > -1)
        str = str.Substring(0, nIndexOfOunce);
      try
      {
        Ounces = double.Parse(str);
      }
      catch (Exception)
      {
        Ounces = 0;
      }
    }

    private bool IsValidTonsString(string strVal)
    {
      bool retVal = true;
      string szTons = "tons";
      if (!string.IsNullOrWhiteSpace(szTons) && strVal.EndsWith(szTons))
      {
        strVal = strVal.Remove(strVal.Length - szTons.Length);
      }
      strVal = strVal.TrimStart().TrimEnd();

      try
      {
        double.Parse(strVal);
      }
      catch (Exception)
      {
        retVal = false;
      }

      return retVal;
    }

    private string GetTonsDisplayString(double grams, bool bTrimRight)
    {
      string display;
      long precision = (PrecisionDivisor == 0) ? 0 : (long)Math.Log10(PrecisionDivisor);
      // The value is divided by Factor; right trimming happens before the negative-zero check, and
      // the tons suffix comes last.
      display = PrecisionFormat((decimal)(grams / Factor), (int)precision);

      if (bTrimRight)
        TrimStringRight(ref display);

      try
      {
        if (double.Parse(display) == 0)
          display = display.TrimStart('-');
      }
      catch (Exception) { }

      display += " tons";
      return display;

    }
  }
}
