using System;

namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary> Base class for displaying arc values base on dms metrics. </summary>
  internal class UnitGradMinSec : Unit
  {
    /// <summary> Returns a displayable string from the double value supplied.</summary>
    public override string GetDisplayString(double dValue, bool bTrimRight, bool bTrimStart, bool bSupressZeroFeet, bool bSupressZeroInch, char cSeparator,
        bool bIncludeUnitSymbol = false, bool bConvertFeetToInch = false)
    {
      string sVal = "";

      // Store value and get fractional (min, sec) m
      double m = Fmod(dValue, 360);
      bool bNeg = (m < 0.0);
      double deg = Math.Abs(m);
      // Worked example: 12.5125 gives 12 degrees, 0.5125*60 = 30.75 minutes, so 30 minutes and
      // 0.75*60 = 45 seconds.
      double fMod = Fmod(deg, 1.0);
      deg = deg - fMod;
      double fMin = fMod * 60.0;
      fMod = Fmod(fMin, 1.0);
      fMin = fMin - fMod;
      double fSec = fMod * 60.0;

      // The divisor selects the output: 0 shows degrees only, 60 adds minutes, 3600 adds seconds,
      // larger values add decimals to seconds.
      long iMinSecPrecision = PrecisionDivisor;

      // No precision specified with number of digits after the decimal place.
      if (iMinSecPrecision == 0)
      {
        // Degrees-only output rounds the wrapped value rather than the truncated degrees.
        sVal = $"{m:F0}";
        try
        {
          if (double.Parse(sVal) == 0.0)
            sVal = sVal.TrimStart('-');
        }
        catch (Exception) { }

        sVal += "°";
      }
      else if (iMinSecPrecision == 60)
      {
        sVal = $"{deg:F0}";

        string strMin = $"{fMin:F0}";
        try
        {
          if (double.Parse(strMin) == 0.0)
            strMin = strMin.TrimStart('-');
        }
        catch (Exception) { }

        sVal = $"{sVal}°{strMin}'";
      }
      else if (iMinSecPrecision == 3600)
      {
        // Seconds that round to 60 carry into the minutes, and 60 minutes into the degrees.
        if (Math.Round(fSec) >= 60)
        {
          fSec = 0;
          fMin++;
        }
        if (fMin >= 60)
        {
          fMin = 0;
          deg++;
        }
        sVal = $"{deg:F0}";

        string strMin = $"{fMin:F0}";
        try
        {
          if (double.Parse(strMin) == 0.0)
            strMin = strMin.TrimStart('-');
        }
        catch (Exception) { }

        string strSec = $"{fSec:F0}";
        try
        {
          if (double.Parse(strSec) == 0.0)
            strSec = strSec.TrimStart('-');
        }
        catch (Exception) { }

        sVal = $"{sVal}°{strMin}'{strSec}\"";
      }
      else
      {
        // Counts the number of divisions by 60; beyond seconds each extra step adds one decimal
        // place to the seconds.
        int dFrtnL = 0;
        while (iMinSecPrecision > 1)
        {
          iMinSecPrecision /= 60;
          dFrtnL++;
        }
        dFrtnL = (dFrtnL > 2) ? dFrtnL - 2 : 0;

        sVal = $"{deg:F0}";

        string strMin = $"{fMin:F0}";
        try
        {
          if (double.Parse(strMin) == 0.0)
            strMin = strMin.TrimStart('-');
        }
        catch (Exception) { }

        string strFraction = string.Format("{0:F" + dFrtnL.ToString() + "}", fSec);
        try
        {
          if (double.Parse(strFraction) == 0.0)
            strFraction = strFraction.TrimStart('-');
        }
        catch (Exception) { }

        sVal = $"{sVal}°{strMin}'{strFraction}\"";
      }

      // With minutes the sign goes before the whole text, so that -0.5 shows as -0°30'; a text
      // that shows only zeros has none.
      if (bNeg && PrecisionDivisor != 0 && sVal.IndexOfAny("123456789".ToCharArray()) > -1)
        sVal = "-" + sVal;

      if (bTrimRight)
        TrimStringRight(ref sVal);

      return sVal;
    }

    /// <summary> Returns the internal value of the string supplied. </summary>
    public override double GetDoubleValue(string str)
    {
      str = str.TrimStart();
      str = str.TrimEnd();

      int nDeg = 0;
      int nMin = 0;
      double nSec = 0;
      GetDegMinSec(str, out nDeg, out nMin, out nSec);

      // Whole degrees and minutes are read, and seconds with their fraction; a negative sign
      // applies to all of them.
      double dReturn = (double)nDeg + (double)nMin / 60.0 + nSec / 3600.0;

      return dReturn;
    }

    /// <summary> Returns whether the string value provided is valid. </summary>
    public override bool IsValid(string strVal)
    {
      // Remove symbol from end of string if included
      if (!string.IsNullOrWhiteSpace(Symbol) && strVal.EndsWith(Symbol))
        strVal = strVal.Remove(strVal.Length - Symbol.Length);

      // Remove heading and training spaces;
      strVal = strVal.TrimStart();
      strVal = strVal.TrimEnd();

      int nDegPos = strVal.IndexOf('°');
      int nMinPos = strVal.IndexOf('\'');
      int nSecPos = strVal.IndexOf('"');

      if (nDegPos > -1)
      {
        // The marks that are there must be in the order degrees, minutes, seconds.
        if ((nMinPos > -1 && nDegPos > nMinPos) || (nSecPos > -1 && nDegPos > nSecPos))
          return false;
      }
      if (nMinPos > -1)
      {
        if (nSecPos > -1 && nMinPos > nSecPos)
          return false;
      }

      // Degrees and minutes must be integers; seconds may be decimal.
      if (nDegPos > -1)
      {
        string strDeg = strVal.Substring(0, nDegPos);
        if (strDeg == "")
          return false;
        try
        {
          int.Parse(strDeg);
        }
        catch (Exception)
        {
          return false;
        }

        if (nMinPos > -1)
        {
          string strMin = strVal.Substring(nDegPos + 1, nMinPos - nDegPos - 1);
          try
          {
            int.Parse(strMin);
          }
          catch (Exception)
          {
            return false;
          }

          if (nSecPos > -1)
          {
            string strSec = strVal.Substring(nMinPos + 1, nSecPos - nMinPos - 1);
            try
            {
              double.Parse(strSec);
            }
            catch (Exception)
            {
              return false;
            }
          }
        }
        else if (nSecPos > -1)
        {
          string strSec = strVal.Substring(nDegPos + 1, nSecPos - nDegPos - 1);
          try
          {
            double.Parse(strSec);
          }
          catch (Exception)
          {
            return false;
          }
        }
      }
      else if (nMinPos > -1)
      {
        string strMin = strVal.Substring(0, nMinPos);
        try
        {
          int.Parse(strMin);
        }
        catch (Exception)
        {
          return false;
        }
        if (nSecPos > -1)
        {
          string strSec = strVal.Substring(nMinPos + 1, nSecPos - nMinPos - 1);
          try
          {
            double.Parse(strSec);
          }
          catch (Exception)
          {
            return false;
          }
        }
      }
      else if (nSecPos > -1)
      {
        string strSec = strVal.Substring(0, nSecPos);
        try
        {
          double.Parse(strSec);
        }
        catch (Exception)
        {
          return false;
        }
      }

      return true;
    }

    private void GetDegMinSec(string str, out int nDeg, out int nMin, out double nSec)
    {
      bool bNeg = false;
      nDeg = 0;
      nMin = 0;
      nSec = 0;

      str = str.TrimStart();
      if (str.Length > 0 && str[0] == '-')
      {
        bNeg = true;
        str = str.TrimStart('-');
      }

      string strDeg = "";
      string strMin = "";
      string strSec = "";
      int nDegPos = str.IndexOf('°');
      // A lowercase 'd' is accepted as the degree mark when '°' is absent.
      if (nDegPos < 0)
        nDegPos = str.IndexOf('d');
      int nMinPos = str.IndexOf('\'');
      int nSecPos = str.IndexOf('"');
      // A degree mark with no number before it leaves all parts zero.
      if (nDegPos == 0)
        return;
      if (nDegPos < 0)
      {
        // no deg in the string.
        // check for minutes etc
        if (nMinPos < 0)
        {
          // there is no min, check secs
          if (nSecPos < 0)
          {
            // no symbols at all
            try
            {
              nDeg = (int)double.Parse(str);
            }
            catch (Exception) { }
          }
          else
          {
            // it is easier to assume it is seconds.
            try
            {
              nSec = double.Parse(str);
            }
            catch (Exception) { }
          }
        }
        else
        {
          // there is a min. check secs
          strMin = str.Substring(0, nMinPos);
          strMin = strMin.TrimStart();
          try
          {
            nMin = (int)double.Parse(strMin);
          }
          catch (Exception) { }
          // Without a seconds mark the seconds text runs to the end.
          if (nSecPos < 0)
            nSecPos = str.Length;
          if (nSecPos > nMinPos)
          {
            strSec = str.Substring(nMinPos + 1, nSecPos - nMinPos - 1);
            strSec = strSec.TrimStart();
            try
            {
              nSec = double.Parse(strSec);
            }
            catch (Exception) { }
          }
        }
      }
      else
      {
        // is a degree
        // no min move on to secs
        if (nMinPos < 0)
        {
          strDeg = str.Substring(0, nDegPos);
          strDeg = strDeg.TrimStart();
          try
          {
            nDeg = (int)double.Parse(strDeg);
          }
          catch (Exception) { }
          if (nSecPos > nDegPos)
          {
            strSec = str.Substring(nDegPos + 1, nSecPos - nDegPos - 1);
            strSec = strSec.TrimStart();
            try
            {
              nSec = double.Parse(strSec);
            }
            catch (Exception) { }
          }
        }
        else
        {
          strDeg = str.Substring(0, nDegPos);
          strDeg.TrimStart();
          try
          {
            nDeg = (int)double.Parse(strDeg);
          }
          catch (Exception) { }
          if (nSecPos < 0)
            nSecPos = str.Length;
          // there is a min. check secs
          if (nMinPos > nDegPos)
          {
            strMin = str.Substring(nDegPos + 1, nMinPos - nDegPos - 1);
            strMin = strMin.TrimStart();
            try
            {
              nMin = (int)double.Parse(strMin);
            }
            catch (Exception) { }
            if (nSecPos > nMinPos)
            {
              strSec = str.Substring(nMinPos + 1, nSecPos - nMinPos - 1);
              strSec = strSec.TrimStart();
              try
              {
                nSec = double.Parse(strSec);
              }
              catch (Exception) { }
            }
          }
        }
      }
      // Negation is applied to every part after all parts are parsed, so -12°30' is -12.5.
      if (bNeg)
      {
        nDeg = nDeg * -1;
        nMin = nMin * -1;
        nSec = nSec * -1;
      }
    }
  }
}
