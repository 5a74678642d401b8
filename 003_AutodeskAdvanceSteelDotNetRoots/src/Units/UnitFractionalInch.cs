/*
 * Formats an internal value as feet, whole inches and a reduced inch fraction over
 * PrecisionDivisor, and checks typed text for that shape. When Power is 2, a foot counts 144
 * inches and the text ends in " ²". GetDisplayString converts by dFactorInch2mm raised to Power
 * and sets the sign aside. Unless bConvertFeetToInch is set, Normalize from UnitInchBase splits
 * off whole feet. The fraction is rounded to the nearest 1/PrecisionDivisor, full fractions carry
 * into inches and 12^Power inches carry into feet, and the zero-suppression flags pick the layout.
 * IsValid checks syntax only.
 */
using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary> Base class for displaying fractional inch units. </summary>
  internal class UnitFractionalInch : UnitInchBase
  {
    /// <summary> Returns a displayable string from the double value supplied.</summary>
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string sVal = "";
      long lFeet = 0;
      string strHyphen = "";
      // The hyphen separates feet from inches, as in 2'-6" or 2' 6". Whole inches and their
      // fraction are always separated by a space.
      if (cSeparator == ' ')
        strHyphen = " ";
      else
        strHyphen = "-";

      // Converts the internal value to inches, or to square inches when Power is 2.
      double dRemain = dValue / Math.Pow(dFactorInch2mm, Power);

      // Get pos or neg
      bool bWasNeg = false;
      // The minus is added last, in front of everything including the " ²" mark, as in -2'-6".
      if (dRemain < 0.0)
      {
        bWasNeg = true;
        dRemain = Math.Abs(dRemain);
      }

      long ePrecisionRange = PrecisionDivisor == 0 ? 0 : (long)Math.Log(PrecisionDivisor, 2);
      sVal = PrecisionFormat((decimal)dRemain, (int)ePrecisionRange);

      try
      {
        if (double.Parse(sVal) == 0.0)
          sVal = sVal.TrimStart('-');
      }
      catch (Exception) { }

      sVal = " " + sVal + "\"";

      // Without conversion Normalize moves whole feet out of dRemain, so 30.5 becomes lFeet 2 and
      // dRemain 6.5. With bConvertFeetToInch set, lFeet stays 0 and all 30.5 inches stay in
      // dRemain.
      if(!bConvertFeetToInch)
        Normalize(ref lFeet, ref dRemain);


      // Is value too small
      // If value is too small, don't bother with fractions.
      if (Math.Abs(dRemain) > Math.Abs(1.0 / (PrecisionDivisor*3)) || !bSupressZeroInch)
      {
        // This branch runs when the inches exceed a third of the smallest step (1/48 at divisor
        // 16) or when zero inches must still show. Otherwise only feet or "0"" is written.
        double dRemain1;
        double fMod = Fmod(dRemain, 1.0);
        // Rounds half up through multiples of fDiv to get the numerator in steps of
        // 1/PrecisionDivisor. Suppose GetBasis10 gives 10, the value is 0.7 inch and the divisor
        // is 4. The product is 27 or 28, the remainder is at least 5, so it rounds to 30 and gives
        // 3/4.
        double fDiv = GetBasis10(fMod, PrecisionDivisor);
        dRemain1 = (long)(fMod * PrecisionDivisor * fDiv);
        long lRem = (long)Fmod(dRemain1, fDiv);
        if (Math.Abs(lRem) >= fDiv / 2.0)
          dRemain1 += ((fMod > 0.0 ? 1 : -1) * fDiv) - lRem;
        else
          dRemain1 -= lRem;
        dRemain1 /= fDiv;

        double denom = Math.Abs((double)PrecisionDivisor);
        // Whole inches are truncated from dRemain, which Normalize normally leaves below 12^Power
        // unless feet were converted to inches.
        long iInch = (long)dRemain;
        long lNumer = (long)dRemain1;
        long lDenom = (long)denom;
        if (lDenom != 0 && Math.Abs(lNumer) == Math.Abs(lDenom))
        {
          // A numerator equal to the denominator becomes one more whole inch. Zeroing lDenom stops
          // the fraction from being written.
          lDenom = 0;
          lNumer = 0;
          iInch += iInch >= 0 ? 1 : -1;
          // Made big enough formatting to match 1/1 to 1
          // 12 inch is 1 foot (144 square inches a square foot), since down in Normalize step
          if (iInch == Math.Pow(12.0, Power) && !bConvertFeetToInch)
          {
            // For example, 11.99 inches at divisor 16 rounds to 16/16, then becomes 12 inches,
            // then 1 foot and 0 inches.
            lFeet++;
            iInch = 0;
          }
        }

        // Reduces 4/16 to 1/4. The gcd != 0 test keeps this from dividing by zero.
        long gcd = GCD(lNumer, lDenom);
        if (gcd != 0)
        {
          lNumer /= gcd;
          lDenom /= gcd;
        }

        // Feet are written when nonzero or when zero feet are not suppressed. When zero inches are
        // not suppressed, "0" stands before a lone fraction, as in 2'-0 1/4". When they are
        // suppressed, the fraction follows the hyphen directly, as in 2'-1/4".
        if (lFeet != 0 || !bSupressZeroFeet)   // Check if we need to skip feet
        {
          lNumer = Math.Abs(lNumer);
          if (iInch != 0 || !bSupressZeroInch) // Check if we need to skip inches
          {
            if (lNumer != 0 && lDenom != 0)
            {
              if (iInch != 0)
              {
                sVal = $"{lFeet}'{strHyphen}{iInch} ";
                sVal = $"{sVal}{lNumer}/{lDenom}\"";
              }
              else
              {
                sVal = $"{lFeet}'{strHyphen}0 {lNumer}/";
                sVal = $"{sVal}{lDenom}\"";
              }
            }
            else
              sVal = $"{lFeet}'{strHyphen}{iInch}\"";
          }
          else if (lNumer != 0 && lDenom != 0)
          {
            sVal = $"{lFeet}'{strHyphen}{lNumer}/";
            sVal = $"{sVal}{lDenom}\"";
          }
          else
            sVal = $"{lFeet}'";
        }
        else
        {
          // Without feet, a zero whole inch is dropped before a fraction even when zero inches are
          // not suppressed, so the text reads 1/4" or 6 1/2".
          if (iInch != 0 || !bSupressZeroInch)
          {
            lNumer = Math.Abs(lNumer);
            if (lNumer != 0 && lDenom != 0)
            {
              if (iInch != 0)
                sVal = $"{iInch} {lNumer}/{lDenom}\"";
              else
                sVal = $"{lNumer}/{lDenom}\"";
            }
            else
              sVal = $"{iInch}\"";
          }
          else if (lNumer != 0)
            sVal = $"{lNumer}/{lDenom}\"";
          else
          {
            // This runs when inches are zero and suppressed, and the value is above the threshold
            // but rounds to a zero numerator. For example, 0.025 inch at divisor 16 scales to 0.4,
            // which rounds to 0 and is written in fixed-point "F" format.
            sVal = $"{dRemain:F}";
            try
            {
              if (double.Parse(sVal) == 0.0)
                sVal = sVal.TrimStart('-');
            }
            catch (Exception) { }

            sVal += "\"";
          }
        }
      }
      else if (lFeet != 0 || !bSupressZeroFeet)
        sVal = $"{lFeet}'";
      else
      {
        // dRemain is at most 1/3 here, because the divisor is at least 1, so this writes 0".
        sVal = $"{dRemain:F0}";
        try
        {
          if (double.Parse(sVal) == 0.0)
            sVal = sVal.TrimStart('-');
        }
        catch (Exception) { }

        sVal += "\"";
      }

      // Trimming runs before the square mark and the minus are added.
      if (bTrimRight)
        TrimStringRight(ref sVal);

      // Add power symbol for square units
      if (2 == Power)
        sVal += " ²";

      if (bWasNeg)
        sVal = "-" + sVal;

      return sVal;
    }

    /// <summary> Returns whether the string value provided is valid. </summary>
    public override bool IsValid(string strVal)
    {
      double dVal = 0;

      // Remove symbol from string
      if (!string.IsNullOrWhiteSpace(Symbol) && strVal.EndsWith(Symbol))
        strVal = strVal.Remove(strVal.Length - Symbol.Length);
      // Remove the heading and training space
      strVal = strVal.TrimStart();
      strVal = strVal.TrimEnd();

      // For square units the last two characters are dropped, where GetDisplayString puts " ²".
      // This happens to any text longer than two characters.
      if (strVal.Length > 2 && 2 == Power)
        strVal = strVal.Substring(0, strVal.Length - 2);

      int nLen = strVal.Length;
      // A bare number is treated as inches by appending an inch mark.
      if (!strVal.EndsWith("\"") && !strVal.EndsWith("'"))
        strVal += '\"';

      nLen = strVal.Length;

      int nFeetPos = strVal.IndexOf("'");
      int nInchPos = strVal.IndexOf("\"");

      // With both marks, the inches must come after the feet and the feet must parse. The inch
      // part may be a number, a fraction, or a whole number and a fraction split by a space. In
      // 5'-6 1/2" the parts are "5", then "-6" (minus stripped) and " 1/2".
      if (nFeetPos > -1 && nInchPos > -1)
      {
        if (nInchPos < nFeetPos)
          return false;

        string strVal1 = strVal.Substring(0, nFeetPos);
        string strVal2 = strVal.Substring(nFeetPos + 1, nInchPos - nFeetPos - 1);

        strVal1 = strVal1.TrimStart();
        strVal2 = strVal2.TrimStart();

        // value sign
        if (strVal1 != "" && '-' == strVal1[0])
          strVal1 = strVal1.Substring(1, strVal1.Length - 1);

        // value sign
        if (!double.TryParse(strVal1, out dVal))
          return false;

        int nSpacePos = strVal2.IndexOf(' ');
        if (-1 != nSpacePos)
        {
          string strValSpace = strVal2.Substring(0, nSpacePos);
          // This part keeps its leading space, which double.TryParse accepts as leading white
          // space under its default number style.
          string strValSlash = strVal2.Substring(nSpacePos, strVal2.Length - nSpacePos);

          // value sign
          if (strValSpace != "" && '-' == strValSpace[0])
            strValSpace = strValSpace.Substring(1, strValSpace.Length - 1);
          if (!double.TryParse(strValSpace, out dVal))
            return false;

          int nSlashPos1 = strValSlash.IndexOf('/');
          if (-1 == nSlashPos1)
          {
            if (!double.TryParse(strValSlash, out dVal))
              return false;
          }
          else
          {
            // A slash at the start or end of the fraction fails.
            if (nSlashPos1 == 0 || nSlashPos1 == strValSlash.Length - 1)
              return false;

            string strVal11 = strValSlash.Substring(0, nSlashPos1);
            string strVal12 = strValSlash.Substring(nSlashPos1 + 1, strValSlash.Length - nSlashPos1 - 1);

            // value sign
            if (strVal11 != "" && '-' == strVal11[0])
              strVal11 = strVal11.Substring(1, strVal11.Length - 1);
            if (!double.TryParse(strVal11, out dVal) || !double.TryParse(strVal12, out dVal))
              return false;
          }
        }
        else
        {
          int nSlashPos = strVal2.IndexOf('/');
          if (-1 == nSlashPos)
          {
            // value sign
            if (!double.TryParse(strVal2, out dVal))
              return false;
          }
          else
          {
            if (nSlashPos == 0 || nSlashPos == strVal2.Length - 1)
              return false;

            string strVal11 = strVal2.Substring(0, nSlashPos);
            string strVal12 = strVal2.Substring(nSlashPos + 1, strVal2.Length - nSlashPos - 1);

            // value sign
            if (strVal11 != "" && '-' == strVal11[0])
              strVal11 = strVal11.Substring(1, strVal11.Length - 1);
            if (!double.TryParse(strVal11, out dVal) || !double.TryParse(strVal12, out dVal))
              return false;
          }
        }
      }
      else if (-1 == nInchPos && nFeetPos > -1)
      {
        // Feet only, as in "5'". The foot mark must be the last character.
        string strVal1 = strVal.Substring(0, nFeetPos);

        // value sign
        strVal1 = strVal1.TrimStart();
        if (strVal1 != "" && '-' == strVal1[0])
          strVal1 = strVal1.Substring(1, strVal1.Length - 1);

        if (nFeetPos != nLen - 1 || !double.TryParse(strVal1, out dVal))
          return false;
      }
      else if (-1 == nFeetPos && nInchPos > -1)
      {
        // Inches only, which includes a bare number that was given an inch mark above. The mark
        // must be last.
        if (nInchPos != nLen - 1)
          return false;

        string strVal1 = strVal.Substring(0, nInchPos);
        strVal1 = strVal1.TrimStart();

        // The space position is found in strVal but used on strVal1. Both start at the same place
        // because strVal is already trimmed, so "6 1/2"" splits into "6" and "1/2".
        int nSpacePos = strVal.IndexOf(' ');
        if (-1 != nSpacePos)
        {
          string strValSpace = strVal1.Substring(0, nSpacePos);
          string strValSlash = strVal1.Substring(nSpacePos + 1, strVal1.Length - nSpacePos - 1);

          // value sign
          if (strValSpace != "" && '-' == strValSpace[0])
            strValSpace = strValSpace.Substring(1, strValSpace.Length - 1);
          if (!double.TryParse(strValSpace, out dVal))
            return false;

          int nSlashPos1 = strValSlash.IndexOf('/');
          if (-1 == nSlashPos1)
          {
            // value sign
            if (strValSlash != "" && '-' == strValSlash[0])
              strValSlash = strValSlash.Substring(1, strValSlash.Length - 1);
            if (!double.TryParse(strValSlash, out dVal))
              return false;
          }
          else
          {
            if (nSlashPos1 == 0 || nSlashPos1 == strValSlash.Length - 1)
              return false;

            string strVal11 = strValSlash.Substring(0, nSlashPos1);
            string strVal12 = strValSlash.Substring(nSlashPos1 + 1, strValSlash.Length - nSlashPos1 - 1);

            // value sign
            if (strVal11 != "" && '-' == strVal11[0])
              strVal11 = strVal11.Substring(1, strVal11.Length - 1);
            if (!double.TryParse(strVal11, out dVal) || !double.TryParse(strVal12, out dVal))
              return false;
          }
        }
        else
        {
          int nSlashPos = strVal.IndexOf('/');
          if (-1 == nSlashPos)
          {
            // value sign
            if (strVal1 != "" && '-' == strVal1[0])
              strVal1 = strVal1.Substring(1, strVal1.Length - 1);
            if (!double.TryParse(strVal1, out dVal))
              return false;
          }
          else
          {
            if (nSlashPos == 0 || nSlashPos == strVal1.Length - 1)
              return false;

            string strVal11 = strVal1.Substring(0, nSlashPos);
            // value sign
            if (strVal11 != "" && '-' == strVal11[0])
              strVal11 = strVal11.Substring(1, strVal11.Length - 1);
            string strVal12 = strVal1.Substring(nSlashPos + 1, strVal1.Length - nSlashPos - 1);
            if (!double.TryParse(strVal11, out dVal) || !double.TryParse(strVal12, out dVal))
              return false;
          }
        }
      }

      return true;
    }

    /// <summary> Gets/Sets the precision value to be used when formating strings. </summary>
    public override long PrecisionDivisor
    {
      get { return m_nPrecisionDivisor; }
      // Zero or negative becomes 1, which keeps the display threshold finite.
      set { m_nPrecisionDivisor = (value <= 0) ? 1 : value; }
    }
  }
}
