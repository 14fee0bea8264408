-- val4.mdb: the template of a meter-data file (.val4), embedded in Ralnenex.exe as
-- SelroVo.LangXML.val4.mdb (SelroVo.GenerateVAL4File, xmlParse.ParseToVAL4). _Tester lists the
-- meters read into the file. The per-meter result tables follow the meter mapping (xmlParse.xml).
CREATE TABLE `_Tester` (`ID` AUTOINCREMENT PRIMARY KEY, `Company` VARCHAR(255), `Tester` VARCHAR(255), `Serial` VARCHAR(255));
