-- Settings.mdb: the report windows' default values (DefaultSettings): named values, default meters
-- and measurers per source, the default visual inspection list. ZALACZNIK is made by the program.
CREATE TABLE `Dane` (`DANk_1_ID` AUTOINCREMENT PRIMARY KEY, `DAN_Name` VARCHAR(255), `DAN_Value` MEMO);
CREATE TABLE `Mierniki` (`MIEk_1_ID` AUTOINCREMENT PRIMARY KEY, `MIE_Source` VARCHAR(255), `MIE_Producent` VARCHAR(255),
  `MIE_Nazwa` VARCHAR(255), `MIE_SN` VARCHAR(255));
CREATE TABLE `Osoby` (`OSOk_1_ID` AUTOINCREMENT PRIMARY KEY, `OSO_Source` VARCHAR(255), `OSO_Nazwisko` VARCHAR(255),
  `OSO_Imie` VARCHAR(255), `OSO_NrUprawnien` VARCHAR(255), `OSO_Stanowisko` VARCHAR(255), `OSO_Podpis` LONGBINARY);
CREATE TABLE `Ogledziny` (`R00k_1_ID` AUTOINCREMENT PRIMARY KEY, `R00_idLP` INTEGER, `R00_Name` MEMO, `R00_Evaluate` VARCHAR(255));
