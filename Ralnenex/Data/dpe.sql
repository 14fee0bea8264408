-- dpe.mdb: the template of a PAT meter-data file (.dpe), embedded in Ralnenex.exe as
-- SelroVo.LangXML.dpe.mdb (SelroVo.GenerateDPEFile, xmlParse in PAT mode): results go to `Wyniki`
-- with the columns xmlParse names; the other result columns follow the meter mapping (xmlParse.xml).
-- Bank and Komorka stay empty (xmlParse writes them as POM_NR_BADANIA "bank/cell"); the
-- meter-data window sorts every table by them (Wyniki.PokazFunkcje).
CREATE TABLE `Wyniki` (`ID` AUTOINCREMENT PRIMARY KEY, `Bank` VARCHAR(255), `Komorka` VARCHAR(255), `POM_MIERNIK` VARCHAR(255), `POM_NR_BADANIA` VARCHAR(255),
  `POM_Norma` VARCHAR(255), `POM_DataPomiaru` VARCHAR(255), `POM_DataPomiaru2` VARCHAR(255),
  `POM_CzasPomiarow` VARCHAR(255), `POM_CzasPomiaru2` VARCHAR(255), `POM_TF_TUZWP` VARCHAR(255), `POM_MW_RLN` VARCHAR(255),
  `POM_MW_RSL_INOM` VARCHAR(255), `POM_TF_TFUP` VARCHAR(255), `POM_TF_LNSWAP` VARCHAR(255), `POM_TF_NOPEN` VARCHAR(255));
