-- Fuses.mdb: protective devices (BazaFusesMDBv2, mergeUpdateClass). A fuse (Fuse) has names or
-- characteristics (Name) through Merge; Characteristic holds the rated current Cha_In and the
-- tripping currents for the times 0,1 s ... 5 s (Cha_100 ... Cha_5000, as text like the meter gives).
CREATE TABLE `Version` (`VERk_1_ID` AUTOINCREMENT PRIMARY KEY, `VER_Key` VARCHAR(255), `VER_Value` VARCHAR(255));
CREATE TABLE `Fuse` (`Fusk_1_ID` AUTOINCREMENT PRIMARY KEY, `Fus_Name` VARCHAR(255), `Fus_Lock` YESNO);
CREATE TABLE `Name` (`Namk_1_ID` AUTOINCREMENT PRIMARY KEY, `Nam_Char` VARCHAR(255), `Nam_Lock` YESNO, `Nam_RCD` YESNO);
CREATE TABLE `Merge` (`Merk_1_ID` AUTOINCREMENT PRIMARY KEY, `Fus_ID` INTEGER, `Nam_ID` INTEGER);
CREATE TABLE `Characteristic` (`Chak_1_ID` AUTOINCREMENT PRIMARY KEY, `Nam_ID` INTEGER, `Cha_In` VARCHAR(255),
  `Cha_100` VARCHAR(255), `Cha_200` VARCHAR(255), `Cha_400` VARCHAR(255), `Cha_500` VARCHAR(255),
  `Cha_1000` VARCHAR(255), `Cha_5000` VARCHAR(255));
