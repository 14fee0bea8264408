/*
 * Holds the program's registration state in static fields and fills the owner details from the
 * reg.Reg object. Initialise must run first, because every other method calls into the object it
 * creates. Before each call that reads or shows registration data, the shared hash string and call
 * counter are passed by ref to a7. When no valid record of at least eight newline-separated fields
 * comes back, placeholder demo details are used. The results fill the public fields read by
 * GetFullInfo and the main window title.
 */
using System;
using System.Windows.Forms;

internal static class Registration
{
  static string dopisek = "";
  static reg.Reg Rejestracja = null;
  static uint programID = 0;
  static string haszWywolania = "";
  static int NumerWywolania = 1;

  /// <summary>
  /// Suffix shown after the product name; set only in beta mode and returned trimmed.
  /// </summary>
  internal static string Dopisek { get { return dopisek.Trim(); } }

  internal static string UserName = null;
  internal static string Address = null;
  internal static string _adres = null;
  internal static string _zipCode = null;
  internal static string _city = null;
  internal static string PhoneNumber = null;
  internal static string Fax = null;
  internal static string Mail = null;
  /// <summary>
  /// Starts as true; it becomes false only after a valid registration record has been read.
  /// </summary>
  static bool isDemo=true;
  internal static bool IsDemo { get { return isDemo; } }

  internal static bool Beta = false;

  internal static void Initialise(uint ProgramID, bool IsBeta, string langName)
  {
    Rejestracja = new reg.Reg();
    Beta = IsBeta;
    if (Beta)
    {
      dopisek = " (beta!) ";
    }

    programID = ProgramID;
    string iv = Rejestracja.a5(programID);
    string key = Rejestracja.a8();

    // Fills haszWywolania by ref; later calls take it from here.
    Rejestracja.a1_fast(key, langName, iv, programID, Application.ProductVersion, ref haszWywolania);

  }

  internal static void CheckRegisterData(string headerText)
  {
    if (Beta)
    {
      dopisek = " (beta!) ";
    }
    // The hash is passed through a7 again before each later use, and the counter is updated with
    // it.
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    if (Rejestracja.a3(haszWywolania))
    {
      Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
      string str = Rejestracja.a4(haszWywolania);
      string[] Dane = str.Split('\n');
      // Fields: 0 name, 1 street, 2 zip code, 3 city, 5 phone, 6 fax, 7 mail; field 4 is not read.
      if (Dane != null && Dane.Length >= 8)
      {
        UserName = Dane[0];
        Address = Dane[1] + "\n" + Dane[2] + " " + Dane[3];
        PhoneNumber = Dane[5];
        Fax = Dane[6];
        Mail = Dane[7];

        if (Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
        {
          // Title template placeholders: %1% becomes the product name plus the beta suffix, %2%
          // the version and %3% the user name.
          Application.OpenForms[0].Text = headerText.Replace("%1%", Application.ProductName + dopisek).Replace("%2%", Application.ProductVersion).Replace("%3%", UserName);
          isDemo = false;
        }
        return;
      }
    }

    // Dane puste - wystaw rejestrację jako wersja DEMO!
    isDemo = true;
    string nazwaFirmy = "EFNP";
    // er! odschifrowanie!
    string nazwaFirmyPo = "";
    // Each character is moved down by one code point to build the placeholder name.
    for (int i = 0; i < nazwaFirmy.Length; i++)
    {
      nazwaFirmyPo += Convert.ToChar(Convert.ToInt32(nazwaFirmy[i]) - 1);
    }

    UserName = nazwaFirmyPo;
    Address = "ul." + nazwaFirmyPo + " 1\n00-00 " + nazwaFirmyPo;
    PhoneNumber = "+00 00 000 000";
    Fax = "+00 00 000 000";
    Mail = nazwaFirmyPo + "@" + nazwaFirmyPo + ".pl";
    if (Application.OpenForms.Count > 0 && !string.IsNullOrEmpty(headerText))
    {
      Application.OpenForms[0].Text = headerText.Replace("%1%", Application.ProductName + dopisek).Replace("%2%", Application.ProductVersion).Replace("%3%", UserName);
    }
  }

  /// <summary>
  /// Returns IsDemo, so true means unregistered. Unlike CheckRegisterData it also fills the
  /// separate street, zip and city fields and does not change the window title.
  /// </summary>
  internal static bool CheckRegistration()
  {
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    if (Rejestracja.a3(haszWywolania))
    {
      Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
      string str = Rejestracja.a4(haszWywolania);
      string[] Dane = str.Split('\n');
      if (Dane != null && Dane.Length >= 8)
      {
        UserName = Dane[0];
        Address = Dane[1] + "\n" + Dane[2] + " " + Dane[3];
        _adres = Dane[1];
        _zipCode = Dane[2];
        _city = Dane[3];
        PhoneNumber = Dane[5];
        Fax = Dane[6];
        Mail = Dane[7];

        isDemo = false;
        return isDemo;
      }
    }

    // Dane puste - wystaw rejestrację jako wersja DEMO!
    isDemo = true;
    string nazwaFirmy = "EFNP";
    // er! odschifrowanie!
    string nazwaFirmyPo = "";
    for (int i = 0; i < nazwaFirmy.Length; i++)
    {
      nazwaFirmyPo += Convert.ToChar(Convert.ToInt32(nazwaFirmy[i]) - 1);
    }

    UserName = nazwaFirmyPo;
    Address = "ul." + nazwaFirmyPo + " 1\n00-00 " + nazwaFirmyPo;
    PhoneNumber = "+00 00 000 000";
    Fax = "+00 00 000 000";
    Mail = nazwaFirmyPo + "@" + nazwaFirmyPo + ".pl";

    return isDemo;
  }


  internal static void ShowRegistrationForm()
  {
    Rejestracja.a7(ref haszWywolania, ref NumerWywolania);
    Rejestracja.a2(haszWywolania);

    // Reads the registration again after the form, so the fields show what was entered.
    CheckRegistration();
  }



  internal static string GetFullInfo()
  {
    string s = "";
    s += UserName;
    s += "\n" + Address;
    if (!string.IsNullOrEmpty(PhoneNumber))
    {
      // On systems with a major version below 6, a text label is used in place of the telephone
      // symbol.
      if (Environment.OSVersion.Version.Major < 6)
      {
        s += "\n" + "tel.:" + PhoneNumber;
      }
      else
      {
        s += "\n" + "☎" + PhoneNumber;
      }
    }
    // Empty fax and mail are skipped; UserName and Address are always appended, even if null.
    if (!string.IsNullOrEmpty(Fax))
      s += "\n" + "Fax:" + Fax;
    if (!string.IsNullOrEmpty(Mail))
      s += "\n" + "e-mail:" + Mail;

    return s;
  }
}
