/*
 * Checks that IsStdDecimal accepts only plain decimals, and that RoundOff gives the shortest text
 * for the same single and throws on bad or null input.
 */
using System;
using Xunit;

namespace Precisely_single
{
  public class PreciseTests
  {
    [Fact]
    public void IsStdDecimalTakesOnlyPlainDecimals ()
    {
      // A sign, or a missing integer or fraction part, is accepted; exponents and spaces are not.
      Assert.True (Precise.IsStdDecimal ("-.5"));
      Assert.True (Precise.IsStdDecimal ("12."));
      Assert.False (Precise.IsStdDecimal ("1e5"));
      Assert.False (Precise.IsStdDecimal (" 1"));
      Assert.False (Precise.IsStdDecimal (null));
    }

    [Fact]
    public void RoundOffKeepsTheSameSingle ()
    {
      Assert.Equal ("123", Precise.RoundOff ("123", false));
      // Rounding can carry into a new digit, and negative zero keeps its sign.
      Assert.Equal ("10", Precise.RoundOff ("9.9999999999", false));
      Assert.Equal ("-0", Precise.RoundOff ("-.0", false));
      Assert.Equal ("2.5", Precise.RoundOff ("2.50", false));
      Assert.Throws<ArgumentException> (() => Precise.RoundOff ("abc", false));
      Assert.Throws<ArgumentNullException> (() => Precise.RoundOff (null, false));
    }
  }
}
