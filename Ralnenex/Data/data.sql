-- data.mdb: owners, measurement places, measurers, meters, measurement points, insulation and Kg
-- dictionaries, test schedule (BazaDataMDB). Jet SQL, made into the .mdb at build time.
CREATE TABLE `Version` (`VERk_1_ID` AUTOINCREMENT PRIMARY KEY, `VER_Key` VARCHAR(255), `VER_Value` VARCHAR(255));
INSERT INTO `Version` (`VER_Key`, `VER_Value`) VALUES ('Version', '1');

CREATE TABLE `Wlasciciele` (`WLAk_1_ID` AUTOINCREMENT PRIMARY KEY, `WLA_Nazwa` VARCHAR(255), `WLA_ShortNazwa` VARCHAR(255),
  `WLA_Adres` VARCHAR(255), `WLA_MiastoIKod` VARCHAR(255), `WLA_Telefon` VARCHAR(255), `WLA_FAX` VARCHAR(255),
  `WLA_Email` VARCHAR(255), `WLA_WWW` VARCHAR(255), `WLA_Opis` VARCHAR(255));

CREATE TABLE `MiejscaPomiarowe` (`MIEk_1_ID` AUTOINCREMENT PRIMARY KEY, `WLA_ID` INTEGER, `MIE_Nazwa` VARCHAR(255),
  `MIE_ShortNazwa` VARCHAR(255), `MIE_Adres` VARCHAR(255), `MIE_MiastoIKod` VARCHAR(255), `MIE_Telefon` VARCHAR(255),
  `MIE_FAX` VARCHAR(255), `MIE_Email` VARCHAR(255), `MIE_WWW` VARCHAR(255), `MIE_Opis` VARCHAR(255));

CREATE TABLE `Osoby` (`OSOk_1_ID` AUTOINCREMENT PRIMARY KEY, `OSO_Nazwisko` VARCHAR(255), `OSO_Imie` VARCHAR(255),
  `OSO_NrUprawnien` VARCHAR(255), `OSO_Stanowisko` VARCHAR(255), `OSO_Podpis` LONGBINARY);

CREATE TABLE `MIERNIKI` (`MIEk_1_ID` AUTOINCREMENT PRIMARY KEY, `MIE_Producent` VARCHAR(255), `MIE_Nazwa` VARCHAR(255),
  `MIE_SN` VARCHAR(255), `MIE_PIN` VARCHAR(255));

CREATE TABLE `Items` (`ITEk_1_ID` AUTOINCREMENT PRIMARY KEY, `ITE_Nazwa` VARCHAR(255), `ITE_Typ` VARCHAR(255), `ITE_Grupa` VARCHAR(255));
CREATE TABLE `Typ` (`TYPk_1_ID` AUTOINCREMENT PRIMARY KEY, `TYP_Nazwa` VARCHAR(255));
CREATE TABLE `Grupa` (`GRUk_1_ID` AUTOINCREMENT PRIMARY KEY, `GRU_Nazwa` VARCHAR(255), `GRU_AddHeader` YESNO);
CREATE TABLE `GrupaItemsRelation` (`GIRk_1_ID` AUTOINCREMENT PRIMARY KEY, `GRU_ID` INTEGER, `ITE_ID` INTEGER);

CREATE TABLE `Izolacja` (`IZOk_1_ID` AUTOINCREMENT PRIMARY KEY, `IZO_Nazwa` VARCHAR(255), `IZO_Wartosc` DOUBLE);
CREATE TABLE `IzolacjaParametr` (`IPAk_1_ID` AUTOINCREMENT PRIMARY KEY, `IPA_Izolacja` INTEGER, `IPA_T` DOUBLE, `IPA_Xt` DOUBLE);
-- Cable insulations (OknoPomiaryKabla): IZO_Wartosc the required insulation resistance Rdop in MΩ
-- for 1 km at 20 °C; IPA_Xt the factor k20 that turns a resistance measured at IPA_T (°C) into one at 20 °C.
INSERT INTO `Izolacja` (`IZO_Nazwa`, `IZO_Wartosc`) VALUES ('PVC', 20);
INSERT INTO `Izolacja` (`IZO_Nazwa`, `IZO_Wartosc`) VALUES ('XLPE', 100);
INSERT INTO `Izolacja` (`IZO_Nazwa`, `IZO_Wartosc`) VALUES ('Guma', 75);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (1, 10, 0.4);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (1, 15, 0.63);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (1, 20, 1);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (1, 25, 1.58);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (1, 30, 2.51);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (2, 10, 0.69);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (2, 15, 0.83);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (2, 20, 1);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (2, 25, 1.2);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (2, 30, 1.44);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (3, 10, 0.55);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (3, 15, 0.74);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (3, 20, 1);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (3, 25, 1.35);
INSERT INTO `IzolacjaParametr` (`IPA_Izolacja`, `IPA_T`, `IPA_Xt`) VALUES (3, 30, 1.82);

CREATE TABLE `Kg` (`KGk_1_ID` AUTOINCREMENT PRIMARY KEY, `KG_Value` VARCHAR(255), `KG_Name` VARCHAR(255));

CREATE TABLE `Harmonogram` (`HARk_1_ID` AUTOINCREMENT PRIMARY KEY, `HAR_Date` DATETIME, `WLA_Name` VARCHAR(255),
  `MIE_Name` VARCHAR(255), `RAP_Name` VARCHAR(255), `HAR_File` MEMO, `HAR_Group` VARCHAR(255), `RAP_Desc` VARCHAR(255),
  `HAR_Warnings` MEMO);

CREATE TABLE `Raport` (`RAPk_1_ID` AUTOINCREMENT PRIMARY KEY, `RAP_Nazwa` VARCHAR(255));
