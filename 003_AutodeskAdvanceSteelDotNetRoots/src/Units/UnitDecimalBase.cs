namespace Autodesk.AdvanceSteel.DotNetRoots.Units
{
  /// <summary>
  /// A decimal unit whose text may also be a fraction, "n/d" or "w n/d", with a sign in front.
  /// </summary>
  internal class UnitDecimalBase : Unit
  {
    public override double GetDoubleValue(string str)
    {
      str = RemoveSymbol(str);
      bool bNeg = str.StartsWith("-");
      if (bNeg)
        str = str.Substring(1);

      if (!GetFractionalValues(str, out double fNumerator, out double fDenominator))
        return 0;
      double dVal = fNumerator / fDenominator * Factor;
      return bNeg ? -dVal : dVal;
    }
  }
}
