-- val4.mdb: the template of a meter-data file (.val4), embedded in Ralnenex.exe as
-- SelroVo.LangXML.val4.mdb (SelroVo.GenerateVAL4File, xmlParse.ParseToVAL4). _Tester lists the
-- meters read into the file. The per-meter result tables follow the meter mapping (xmlParse.xml).
CREATE TABLE `_Tester` (`ID` AUTOINCREMENT PRIMARY KEY, `Company` VARCHAR(255), `Tester` VARCHAR(255), `Serial` VARCHAR(255));
-- MRU-200 (xmlParse.xml, Mierniki/MRU-200): one row per memory cell. The views are the functions of
-- the meter-data window's tree (_TelbetorMeter.DajKomendeDoFunkcjiMiernika reads a view by its name).
CREATE TABLE `MRU200` (`ID` AUTOINCREMENT PRIMARY KEY, `Bank` VARCHAR(255), `Komorka` VARCHAR(255), `Funkcja` VARCHAR(255),
  `Re` VARCHAR(255), `Rh` VARCHAR(255), `Rs` VARCHAR(255), `Data` DATETIME);
CREATE VIEW `MRU200_R2P` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 2P';
CREATE VIEW `MRU200_R3P` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 3P';
CREATE VIEW `MRU200_R3PC` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 3P Clamp';
CREATE VIEW `MRU200_R4P` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 4P';
CREATE VIEW `MRU200_4PU` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 4PU';
CREATE VIEW `MRU200_2C` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R 2C';
CREATE VIEW `MRU200_Ro` AS SELECT * FROM `MRU200` WHERE `Funkcja`='R Ro';
