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
-- MPI-510/511 (xmlParse.xml, Mierniki/MPI): one row per memory cell; its logger (results mapped to
-- LOGGERMPI51X) one row per logger cell (LOG_Cell). The views are the functions of the tree
-- (Wyniki.StworzDrzewoFunkcji); the logger views show the cell as Komorka, for the window's sorting.
CREATE TABLE `MPI51X` (`ID` AUTOINCREMENT PRIMARY KEY, `Bank` VARCHAR(255), `Komorka` VARCHAR(255), `Funkcja` VARCHAR(255),
  `Z` VARCHAR(255), `RISO_RISO` VARCHAR(255), `RISO_UN` VARCHAR(255), `R` VARCHAR(255), `Data` DATETIME);
CREATE VIEW `_MPI510_Z_LNL` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Z L-N';
CREATE VIEW `_MPI510_Z_LPE` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Z L-PE';
CREATE VIEW `_MPI510_ZLPERCD` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Z L-PE RCD';
CREATE VIEW `MPI510_Re` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Re';
CREATE VIEW `MPI510_RCD` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='RCD';
CREATE VIEW `MPI510_Riso1` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso';
CREATE VIEW `MPI510_RisoNPE` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso N-PE';
CREATE VIEW `MPI510_RisoL1N` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L1-N';
CREATE VIEW `MPI510_RisoL2N` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L2-N';
CREATE VIEW `MPI510_RisoL3N` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L3-N';
CREATE VIEW `MPI510_RisoL1L2` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L1-L2';
CREATE VIEW `MPI510_RisoL3L1` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L3-L1';
CREATE VIEW `MPI510_RisoL2L3` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L2-L3';
CREATE VIEW `MPI510_RisoL1PE` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L1-PE';
CREATE VIEW `MPI510_RisoL2PE` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L2-PE';
CREATE VIEW `MPI510_RisoL3PE` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='Riso L3-PE';
CREATE VIEW `MPI510_R200` AS SELECT * FROM `MPI51X` WHERE `Funkcja`='R 200mA';
CREATE TABLE `LOGGERMPI51X` (`ID` AUTOINCREMENT PRIMARY KEY, `LOG_Cell` VARCHAR(255), `LOG_TIME_SAMPLE` DATETIME,
  `LOG_U` DOUBLE, `LOG_I` DOUBLE, `LOG_P` DOUBLE, `LOG_Q` DOUBLE, `LOG_S` DOUBLE, `LOG_COSFI` DOUBLE);
CREATE VIEW `_MPI51X_Logger` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_U`, `LOG_I`, `LOG_P`, `LOG_Q`, `LOG_S`, `LOG_COSFI` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_U` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_U` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_I` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_I` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_P` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_P` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_Q` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_Q` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_S` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_S` FROM `LOGGERMPI51X`;
CREATE VIEW `_MPI51X_Logger_cosFi` AS SELECT `ID`, '' AS `Bank`, `LOG_Cell` AS `Komorka`, `LOG_TIME_SAMPLE`, `LOG_COSFI` FROM `LOGGERMPI51X`;
