/// <summary>
/// Defines two enums: EnumOrientacja with two members, and EnumStyliTekstu with explicit values 0
/// to 24.
/// </summary>
public enum EnumOrientacja
{
    Pionowa,
    Pozioma
}

/// <summary>
/// Values are set explicitly and run from 0 to 24 without gaps, so each member keeps its number if
/// the list is reordered.
/// </summary>
public enum EnumStyliTekstu
{
    Spis_Tresci_Naglowek = 0,
    Spis_Tresci_Details = 1,
    Tabela_Details = 2,
    Tabela_Header = 3,
    Tabela_DetailsTitle = 4,
    Title_Rectangle_Header = 5,
    Title_Rectangle_Header_BIG = 6,
    Title_Rectangle_Details = 7,
    Title_Rectangle_NrRaportu = 8,
    Text_Bez_Ramki = 9,
    Title_Tabela_Details = 10,
    Title_Tabela_Details_Title = 11,
    Legenda_Header = 12,
    Legenda_Details = 13,
    Naglowek_Naglowek = 14,
    Naglowek_Tekst = 15,
    Uwagi_Tabela_Details = 16,
    Uwagi_Tekst_Pod_Tabela = 17,
    Informacje_Dodatkowe_Details = 18,
    Schemat_Obrazek = 19,
    Normal = 20,
    Tabela_Osoby = 21,
    InfoTextRectangle = 22,
    CheckBox_Kolumna = 23,
    Rectangle_InvisibleBorders = 24
}
