/*
 * Shortens a plain decimal string one trailing digit at a time, with rounding, for as long as the
 * shorter string still parses to the same single-precision float. The original is parsed once with
 * the invariant culture, and every candidate is compared against that value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Precisely_single
{
  public static class Precise
  {
    /// <summary>
    /// Accepts an optional sign and digits with at most one point, such as "12", "12.", ".5" or
    /// "-3.25". It rejects null, "", "." and exponents.
    /// </summary>
    public static bool IsStdDecimal (string number)
    {
      if (!Object.ReferenceEquals (number, null))
      {
        if (Regex.IsMatch (number, @"^[+-]?(?:\d+(?:\.\d*)?|\.?\d+)$"))
        {
          return true;
        }
      }
      return false;
    }

    public static string RoundOff (string number, bool fiveDown)
    {
      if (! IsStdDecimal (number))
      {
        if (! Object.ReferenceEquals (number, null))
        {
          throw new ArgumentException ();
        }
        throw new ArgumentNullException ();
      }
      NumberFormatInfo fmt = CultureInfo.InvariantCulture.NumberFormat;
      float theNum = float.Parse (number, fmt);

      // check for decimal point
      if (number.IndexOf ('.') < 0)
        // no decimal digits, return unchanged
        return number;

      // a decimal point exists
      Regex isZero = new Regex (@"^[+-]?$");
      bool overFlow = false;
      do
      {
        int   lastDig = number.Length - 1;
        char dig = number[lastDig];
        string origNum = number;
        number = number.Remove (lastDig);
        if (dig == '.')
        {
          if (isZero.IsMatch (number))
          {
            number += '0';
          }
          return number;
        }
        // Rounds half up unless fiveDown is set. After a 4 is rounded up to 5, fiveDown keeps that
        // 5 from rounding up again, so for "0.45" the 5 in "0.5" is later dropped without a carry.
        bool roundUp = dig > '5' || (dig == '5' && ! fiveDown);
        if (! roundUp)
        {
          // no rounding is required
          fiveDown = false;
        }
        else
        {
          // Rounding is to be done
          do
          {
            dig = number[--lastDig];
          } while (dig == '9');
          // When the carry reaches the point, integer 9s also become 0s, and an empty or sign-only
          // prefix gains a 1: "9.96" yields "10". The result is an integer, so the loop stops
          // after this candidate.
          if (dig == '.')
          {
            // carry to/thru decimal point
            int decPt = lastDig;
            do
            {
              if (--lastDig < 0)
              {
                break;
              }
              dig = number[lastDig];
            } while (dig == '9');
            number = number.Remove (lastDig + 1);
            if (! isZero.IsMatch (number))
            {
              number = number.Remove (lastDig) + (char)(dig + 1);
            }
            else
            {
              number += '1';
            }
            // restore zeros
            number += new string ('0', decPt - (lastDig + 1));
            overFlow = true;
          }
          else
          {
            number = number.Remove (lastDig) + (char)(dig + 1);
            fiveDown = (dig == '4');
          }
        }
        float theNewNum;
        try
        {
          theNewNum = float.Parse (number, fmt);
        }
        catch (FormatException)
        {
          theNewNum = 0;
        }
        // A candidate that changes the value ends the search with the previous string; one that
        // float.Parse rejects counts as 0.
        if (theNum != theNewNum)
        {
          return origNum;
        }
      } while (! overFlow);
      return number;
    }
  }
}
