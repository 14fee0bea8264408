/*
 * Text helpers: turning key events into characters, MD5 hex digests and splitting strings into
 * separator-delimited words by 1-based position.
 */
using System;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;

public class Tekstowe
{
  public static char GetCharFromKeyEventArgs(System.Windows.Forms.KeyEventArgs aa)
  {
    char ch=GetCharFromKeys(aa.KeyData);
    
    // Without Shift the letter is lowered, for example Keys.A (65) becomes 'a'.
    if (!aa.Shift)
    {
      ch=Char.ToLower(ch);
    }
    return ch;
  }
  public static char GetCharFromKeys(System.Windows.Forms.Keys keyData)
  {
    char ch = '\0';
    switch (keyData)
    {
      case System.Windows.Forms.Keys.Add:
      case System.Windows.Forms.Keys.Oemplus:
        ch = '+';
        break;

      case System.Windows.Forms.Keys.Subtract:
      case System.Windows.Forms.Keys.OemMinus:
        ch = '-';
        break;

      case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.OemQuestion:
        ch = '?';
        break;

      case System.Windows.Forms.Keys.Divide:
      case System.Windows.Forms.Keys.OemQuestion:
        ch = '/';
        break;

      case System.Windows.Forms.Keys.Decimal:
      case System.Windows.Forms.Keys.Oemcomma:
        // The first character of the current culture's currency decimal separator, not the number
        // decimal separator.
        ch = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0];
        break;
      case System.Windows.Forms.Keys.F2:
      ch = '\0';
      break;
      default:
        // Numpad digits are 96–105; subtracting 48 gives '0'–'9', for example NumPad5 101 → 53
        // '5'. Other keys are cast straight to a char.
        if (96 <= (int)keyData && 105 >= (int)keyData)
        {
          ch = (char)((int)keyData - 48);
        }
        else
        {
          ch = (char)((int)keyData);
        }
        break;

    }
    return ch;
  }

  public static string CalculateMD5(string text)
  {
    MD5CryptoServiceProvider MD5CSP =
                    new MD5CryptoServiceProvider();
    Byte[] bytesToHash = System.Text.Encoding.UTF8.GetBytes(text);
    bytesToHash = MD5CSP.ComputeHash(bytesToHash);
    StringBuilder strResult = new StringBuilder();
    foreach (byte Byte in bytesToHash)
    {
      // Two lowercase hex digits per byte give a 32-character digest of the UTF-8 text.
      strResult.Append(Byte.ToString("x2").ToLower());
    }
    return ((strResult.ToString()));
  }

public static string DajWyraz(string s, int nrw, char sep)
{
    // Separators are added at both ends. Example: "a;b;c", 2, ';' becomes ";a;b;c;"; start is the
    // second separator at index 2 and end is at 4, so "b" is returned. A word number beyond the
    // count gives empty, and values 0 or below act like 1.
    s = sep.ToString() + s + sep.ToString();
    int start = SearchForSeparator(s, sep, 0, nrw);
    if (start == 0 && nrw > 1)
        return string.Empty;
    int end = SearchForSeparator(s, sep, start + 1, 1);
    if (end == 0)
        return string.Empty;
    return s.Substring(start + 1, end - start - 1);

}
private static int SearchForSeparator(string s, char sep, int start, int nr_sep)
{
    int count_separator = 0;
    for (int i = start; i < s.Length; i++)
    {
        if (s[i] == sep)
        {
            count_separator++;
            if (count_separator == nr_sep) return i;
        }
    }
    // 0 means not found; this works because index 0 can only be a valid answer for the first
    // separator.
    return 0;
}


public static int DajLiczbeWyrazow(string s, char sep)
{
    int n = 0;
    if (s == null)
        return 0;
    if (s == "")
        return 0;
    // Counts separators from index 1, plus one unless the string ends with a separator: "a;b;c" →
    // 3, "a;b;" → 2, "a;;b" → 3, ";a" → 1.
    for (int i = 1; i < s.Length; i++)
    {
        if (s[i] == sep) n++;

    }
    if (s[s.Length - 1] != sep)
        n++;
    return n;
}
}
