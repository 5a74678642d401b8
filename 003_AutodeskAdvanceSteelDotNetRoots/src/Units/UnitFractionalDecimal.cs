/*
 * Formats a value as a whole number plus a reduced fraction over PrecisionDivisor, and checks
 * typed text for the same whole-and-fraction shape. GetDisplayString divides by Factor and sets
 * the sign aside. It then rounds the fractional part to the nearest 1/PrecisionDivisor, carries a
 * full fraction into the whole part and reduces by GCD. When the whole part is zero and no
 * fraction is written, it keeps the decimal text from PrecisionFormat. IsValid checks syntax only
 * and computes no value.
 */
using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary> Base class for displaying fractional decimal units. </summary>
  internal class UnitFractionalDecimal : UnitDecimalBase
  {
    /// <summary> Returns a displayable string from the double value supplied.</summary>
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimLeft, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string sVal = "";

      // A space separator puts a space between whole and fraction, and any other character puts a
      // hyphen, so 2.5 at divisor 8 shows as "2 1/2" or "2-1/2".
      string strHyphen = "";
      if (cSeparator == ' ')
        strHyphen = " ";
      else
        strHyphen = "-";

      double dRemain;
      long lNumer, lDenom, lWhole;

      bool bWasNeg = false;
      // Rounding works on the magnitude, and the minus goes back on after trimming. A value too
      // small for a fraction returns "0" without it.
      if (dValue < 0.0)
      {
        bWasNeg = true;
        dValue *= -1.0;
      }

      double dScale = dValue / Factor;
      // Decimal count for the fallback text is the base-2 log of the divisor, truncated: 16 gives
      // 4 and 10 gives 3.
      long ePrecisionRange = PrecisionDivisor == 0 ? 0 : (long)Math.Log(PrecisionDivisor, 2);

      sVal = PrecisionFormat((decimal)dScale, (int)ePrecisionRange);
      try
      {
        if (double.Parse(sVal) == 0.0)
          sVal = sVal.TrimStart('-');
      }
      catch (Exception) { }

      // Is value too small
      // If value is too small, don't bother with fractions.
      if (Math.Abs(dScale) > Math.Abs(1.0 / (PrecisionDivisor * 3)))
      {
        // This branch runs only above a third of the smallest step, about 0.0208 (1/48) for
        // divisor 16. The cast truncates the whole part toward zero.
        lWhole = (long)dScale;
        double fMod = Fmod(dScale, 1.0);

        // fMod*PrecisionDivisor is rounded half up through multiples of fDiv, which gives the
        // numerator in steps of 1/PrecisionDivisor. Suppose GetBasis10 gives 10, the value is 2.9
        // and the divisor is 4. The product is 35 or 36, the remainder is at least 5, it rounds to
        // 40 and the numerator is 4. That equals the denominator, so the result shows as "3".
        double fDiv = GetBasis10(fMod, PrecisionDivisor);
        dRemain = (long)(fMod * PrecisionDivisor * fDiv);
        long lRem = (long)Fmod(dRemain, fDiv);
        if (Math.Abs(lRem) >= fDiv / 2.0)
          dRemain += ((fMod > 0.0 ? 1 : -1) * fDiv) - lRem;
        else
          dRemain -= lRem;
        dRemain /= fDiv;

        double denom = Math.Abs((double)PrecisionDivisor);
        lNumer = (long)dRemain;
        lDenom = (long)denom;
        if (lDenom != 0 && Math.Abs(lNumer) == Math.Abs(lDenom))  // Made big enough formatting to match 1/1 to 1
        {
          // A zero denominator fails the lDenom > 0 tests below, so only the whole number is
          // written.
          lDenom = 0;
          lNumer = 0;
          lWhole += lWhole >= 0 ? 1 : -1;
        }
        // Reduces the fraction, so 4/16 becomes 1/4. The gcd != 0 test keeps this from dividing by
        // zero.
        long gcd = GCD(lNumer, lDenom);
        if (gcd != 0)
        {
          lNumer /= gcd;
          lDenom /= gcd;
        }

        if (lWhole != 0)
        {
          lNumer = Math.Abs(lNumer);
          if (lNumer != 0 && lDenom > 0)
          {
            sVal = $"{lWhole}{strHyphen}{lNumer}/";
            sVal += lDenom.ToString();
          }
          else
            sVal = lWhole.ToString();
        }
        else
        {
          // when value is 'too small' <np.125/np.125 will be blank>
          if (Math.Abs(dScale) > 0.001 && lNumer != 0 && lDenom > 0)
            sVal = $"{lNumer}/{lDenom}";
        }

        if (bTrimRight)
          TrimStringRight(ref sVal);

        if (bWasNeg)
          sVal = "-" + sVal;
      }
      else
        sVal = "0";

      if (bIncludeUnitSymbol)
      {
        string strSymbol = this.Symbol;
        if (strSymbol.Length > 0)
          sVal = $"{sVal} {strSymbol}";
      }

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

      int nFeetPos = strVal.IndexOf('\'');
      if (nFeetPos > -1)
        return false;

      int nInchPos = strVal.IndexOf('"');
      if (nInchPos > -1)
        return false;

      int nSlashPos = strVal.IndexOf('/');
      if (nSlashPos == 0)
        return false;

      // A space requires the form whole, space, numerator/denominator. nSpacePos >= nSlashPos also
      // rejects a space with no slash, because nSlashPos is then -1. In "1 3/4" only the numerator
      // "3" must be non-empty, and a single leading minus is stripped from the whole part and the
      // numerator.
      int nSpacePos = strVal.IndexOf(' ');
      if (nSpacePos > -1)
      {
        if (nSpacePos >= nSlashPos)
          return false;

        string strVal1 = strVal.Substring(0, nSpacePos);
        if (strVal1 != "" && '-' == strVal1[0])
          strVal1 = strVal1.Substring(1, strVal1.Length - 1);
        if (strVal1 != "" && !double.TryParse(strVal1, out dVal))
          return false;

        string strVal2 = strVal.Substring(nSpacePos + 1, nSlashPos - nSpacePos - 1);
        if (strVal2 != "" && '-' == strVal2[0])
          strVal2 = strVal2.Substring(1, strVal2.Length - 1);
        if (strVal2 == "" || !double.TryParse(strVal2, out dVal))
          return false;

        string strVal3 = strVal.Substring(nSlashPos + 1, strVal.Length - nSlashPos - 1);
        if (strVal3 != "" && !double.TryParse(strVal3, out dVal))
          return false;
      }
      else
      {
        if (nSlashPos == -1)
        {
          string strVal1 = strVal;
          if (!string.IsNullOrEmpty(strVal1) && '-' == strVal1[0])
            strVal1 = strVal1.Substring(1, strVal1.Length - 1);

          if (!string.IsNullOrEmpty(strVal1) && double.TryParse(strVal1, out dVal))
            return true;
          else
            return false;
        }
        else
        {
          // A bare fraction needs a numerator, but an empty denominator, as in "3/", still passes.
          string strVal1 = strVal.Substring(0, nSlashPos);
          if (strVal1 != "" && '-' == strVal1[0])
            strVal1 = strVal1.Substring(1, strVal1.Length - 1);
          if (strVal1 == "" || !double.TryParse(strVal1, out dVal))
            return false;

          string strVal2 = strVal.Substring(nSlashPos + 1, strVal.Length - nSlashPos - 1);
          if (strVal2 != "" && !double.TryParse(strVal2, out dVal))
            return false;
        }
      }

      return true;
    }

    /// <summary> Gets/Sets the precision value to be used when formating strings. </summary>
    public override long PrecisionDivisor
    {
      get { return m_nPrecisionDivisor; }
      // Zero or negative becomes 1, which keeps 1.0 / (PrecisionDivisor * 3) finite and gives zero
      // fallback decimals.
      set { m_nPrecisionDivisor = (value <= 0) ? 1 : value; }
    }
  }
}
