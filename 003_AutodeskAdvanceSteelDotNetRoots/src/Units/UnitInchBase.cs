/*
 * Turns typed feet-and-inch text into an internal value, and provides Normalize, which the inch
 * display units use to split whole feet from leftover inches. GetDoubleValue sets aside a leading
 * minus and sends text containing a slash to GetFractionalInches and other text to
 * GetDecimalInches. It then normalizes, rebuilds total inches at 12^Power per foot, multiplies by
 * dFactorInch2mm raised to Power and restores the sign. Text that does not parse gives zero parts
 * rather than an exception.
 */
using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  internal class UnitInchBase : Unit
  {
    /// <summary> Returns a the double value representing the string value supplied in mm. </summary>
    public override double GetDoubleValue(string str)
    {
      // support fractional inches
      // support decimal inches
      long iFeet = 0;
      double dInches = 0;
      double dVal = 0;
      str = str.TrimStart();
      str = str.TrimEnd();

      // Both parsers see only the magnitude, and the minus is applied once at the end, so -2'6"
      // means minus 2 feet 6 inches.
      bool bNeg = str.StartsWith("-");

      if (bNeg)
        str = str.Substring(1);

      if (str.IndexOf('/') > -1)
        GetFractionalInches(str, ref iFeet, ref dInches);
      else
        GetDecimalInches(str, ref iFeet, ref dInches);

      Normalize(ref iFeet, ref dInches);

      // For example, "2'6.5"" at Power 1 gives Feet 2 and Inches 6.5, which make 30.5 inches
      // before conversion. With negative feet the inch magnitude is subtracted, so both parts
      // point the same way.
      dVal = (iFeet < 0) ? (iFeet * Math.Pow(12.0, Power)) - Math.Abs(dInches) : iFeet * Math.Pow(12.0, Power) + dInches;

      // New logic for imperial
      dVal *= Math.Pow(dFactorInch2mm, Power);
    
      if(bNeg)
        dVal *= -1.0;

      return dVal;
    }

    // Converts to Feet, Inches, Fractional Inches
    internal void Normalize(ref long Feet, ref double Inches)
    {
      double dInchVal = (Feet < 0) ? Feet * Math.Pow(12.0, Power) - Math.Abs(Inches) : Feet * Math.Pow(12.0, Power) + Inches;
      // New logic for imperial
      double dInchFactor = Math.Pow(dFactorInch2mm, Power);

      double dVal = dInchVal * dInchFactor;

      // dAdj is 0.00001 foot, with the same sign as the value, and is added before truncating
      // toward zero. For example, 18 inches at Power 1 gives (long)(1.5 + 0.00001) = 1 foot. A
      // value within that amount below a whole foot counts as the next foot, leaving Inches
      // slightly negative.
      double dAdj = 0.00001;
      if (dVal < 0)
        dAdj *= -1.0;

      // Using a small adjustment to round the numeric conversion of inch to feet
      // when converting 1.6, it was returning 0 feet + 1.6 instead of
      // 0 feet + 1.5999999 inches.
      Feet = (long)((dVal / (dInchFactor * Math.Pow(12.0, Power))) + dAdj);

      // With feet present Inches is an unsigned remainder, so -30 inches gives Feet -2 and Inches
      // 6. With no feet it keeps its sign.
      if (Feet != 0)
        Inches = Math.Abs(dVal) / dInchFactor - Math.Abs(Feet) * Math.Pow(12.0, Power);
      else
        Inches = dVal / dInchFactor;
    }

    private void GetFractionalInches(string strVal, ref long Feet, ref double Inches)
    {
      double fNumerator = 0;
      double fDenominator = 1;
      Feet = 0;
      Inches = 0.0;
      int nDenominatorPos = strVal.IndexOf('/');

      if (nDenominatorPos < 1)  // Minimum fraction is #/#.
        return;

      int nFeetPos = strVal.IndexOf('\'');
      if (nFeetPos == 0)
        return;

      if (nFeetPos > 0)
      {
        string strFeet = strVal.Substring(0, nFeetPos);
        // A slash before the foot mark means a fraction of feet. If GetFractionalValues yields 3
        // and 2 for "3/2'", Feet becomes 1 and the leftover half foot becomes 6 inches at Power 1.
        if (nDenominatorPos < nFeetPos)
        {
          // only fraction entered.
          if (GetFractionalValues(strFeet, out fNumerator, out fDenominator))
          {
            Feet = (long)(fNumerator / fDenominator);
            fNumerator = fNumerator - (Feet * fDenominator);
            Inches = (fNumerator * Math.Pow(12, Power)) / fDenominator;
          }
        }
        else
        {
          // get feet.
          try
          {
            // Whole feet only: "2.5" fails long.Parse and leaves 0 feet.
            Feet = long.Parse(strFeet);
          }
          catch (Exception)
          {
            Feet = 0;
          }

          int nQuotePos = strVal.IndexOf('"');
          if (nQuotePos < 0)
            nQuotePos = strVal.Length;

          // The inch fraction runs from after the foot mark to the inch mark or the end, with
          // leading spaces and a minus removed, as in "-1/2" from 2'-1/2".
          string strInchFraction = strVal.Substring(nFeetPos + 1, nQuotePos - nFeetPos - 1);
          strInchFraction = strInchFraction.TrimStart();
          strInchFraction = strInchFraction.TrimStart('-');
          // get inches
          if (GetFractionalValues(strInchFraction, out fNumerator, out fDenominator))
          {
            Inches = fNumerator / fDenominator;
          }
        }
      }
      else
      {
        // if here can either end with an inch or not.

        // get inches
        int nQuotePos = strVal.IndexOf('"');
        if (nQuotePos < 0)
          nQuotePos = strVal.Length;

        string strInchFraction = strVal.Substring(0, nQuotePos);
        if (GetFractionalValues(strInchFraction, out fNumerator, out fDenominator))
        {
          Inches = fNumerator / fDenominator;
        }
      }
    }


    private void GetDecimalInches(string strVal, ref long Feet, ref double Inches)
    {
      Feet = 0;
      Inches = 0.0;

      int nDecimalPos = strVal.IndexOf('.');
      if (nDecimalPos < 0)
        nDecimalPos = strVal.IndexOf(',');
      int nFeetPos = strVal.IndexOf('\'');

      if (nFeetPos == 0)
        return;

      if (nFeetPos > 0)
      {
        string strVal1 = strVal.Substring(0, nFeetPos);

        // A decimal mark before the foot mark means decimal feet, so 0.5' at Power 1 sets Inches
        // to 6 and leaves Feet 0 for Normalize.
        if (nDecimalPos < nFeetPos && nDecimalPos > -1)
        {
          // don't trim for this option so that:
          // 0.5' is treated differently from 0'0.5"
          double dVal = 0.0;
          try
          {
            dVal = double.Parse(strVal1);
          }
          catch (Exception) { }
          Inches = dVal * Math.Pow(12, Power);
        }
        else
        {
          // get feet.
          try
          {
            Feet = long.Parse(strVal1);
          }
          catch (Exception)
          {
            Feet = 0;
          }

          string strVal2;

          int nQuotePos = strVal.IndexOf('"');
          if (nQuotePos < 0)
            nQuotePos = strVal.Length;

          // An inch mark before the foot mark, as in 6"2', sets strVal2 to "0", so no inches are
          // read.
          if (nFeetPos < nQuotePos)
          {
            strVal2 = strVal.Substring(nFeetPos + 1, nQuotePos - nFeetPos - 1);
            strVal2 = strVal2.TrimStart();
            strVal2 = strVal2.TrimStart('-');
          }
          else
            strVal2 = "0";

          // get inches
          try
          {
            Inches = double.Parse(strVal2);
          }
          catch (Exception)
          {
            Inches = 0;
          }
        }
      }
      else
      {
        int nQuotePos = strVal.IndexOf('"');
        if (nQuotePos < 0)
          nQuotePos = strVal.Length;

        // Without a foot mark all the text up to the inch mark is inches, so 18" gives 18, which
        // Normalize later splits into 1 foot 6 inches.
        string strVal2 = strVal.Substring(0, nQuotePos);
        try
        {
          Inches = double.Parse(strVal2);
        }
        catch (Exception)
        {
          Inches = 0;
        }
      }
    }
  }
}
