internal enum EnumStyliTekstu
{
    Spis_Tresci_Naglowek,
    Spis_Tresci_Details,
    Tabela_Details,
    Tabela_Header,
    Tabela_DetailsTitle,
    Title_Rectangle_Header,
    Title_Rectangle_Header_BIG,
    Title_Rectangle_Details,
    Title_Rectangle_NrRaportu,
    Text_Bez_Ramki,
    Title_Tabela_Details,
    Title_Tabela_Details_Title,
    Legenda_Header,
    Legenda_Details,
    Naglowek_Naglowek,
    Naglowek_Tekst,
    Uwagi_Tabela_Details,
    Uwagi_Tekst_Pod_Tabela,
    Informacje_Dodatkowe_Details,
    Schemat_Obrazek,
    Normal,
    Tabela_Osoby,
    InfoTextRectangle,
    CheckBox_Kolumna,
    Rectangle_InvisibleBorders
}

internal enum EnumOrientacja
{
    Pionowa,
    Pozioma
}
