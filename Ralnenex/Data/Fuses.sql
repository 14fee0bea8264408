-- Fuses.mdb: protective devices (BazaFusesMDBv2, mergeUpdateClass). A fuse (Fuse) has names or
-- characteristics (Name) through Merge; Characteristic holds the rated current Cha_In and the
-- tripping current multipliers for the times 0,1 s ... 5 s (Cha_100 ... Cha_5000, as text like the meter gives).
CREATE TABLE `Version` (`VERk_1_ID` AUTOINCREMENT PRIMARY KEY, `VER_Key` VARCHAR(255), `VER_Value` VARCHAR(255));
CREATE TABLE `Fuse` (`Fusk_1_ID` AUTOINCREMENT PRIMARY KEY, `Fus_Name` VARCHAR(255), `Fus_Lock` YESNO);
CREATE TABLE `Name` (`Namk_1_ID` AUTOINCREMENT PRIMARY KEY, `Nam_Char` VARCHAR(255), `Nam_Lock` YESNO, `Nam_RCD` YESNO);
CREATE TABLE `Merge` (`Merk_1_ID` AUTOINCREMENT PRIMARY KEY, `Fus_ID` INTEGER, `Nam_ID` INTEGER);
CREATE TABLE `Characteristic` (`Chak_1_ID` AUTOINCREMENT PRIMARY KEY, `Nam_ID` INTEGER, `Cha_In` DOUBLE,
  `Cha_100` VARCHAR(255), `Cha_200` VARCHAR(255), `Cha_400` VARCHAR(255), `Cha_500` VARCHAR(255),
  `Cha_1000` VARCHAR(255), `Cha_5000` VARCHAR(255));
-- The shipped catalogue: miniature circuit-breaker characteristics B, C, D (tripping current
-- k x In at every time up to 5 s: 5, 10, 20) and residual current devices AC, A (rated IΔn).
INSERT INTO `Name` (`Nam_Char`, `Nam_Lock`, `Nam_RCD`) VALUES ('B', 0, 0);
INSERT INTO `Name` (`Nam_Char`, `Nam_Lock`, `Nam_RCD`) VALUES ('C', 0, 0);
INSERT INTO `Name` (`Nam_Char`, `Nam_Lock`, `Nam_RCD`) VALUES ('D', 0, 0);
INSERT INTO `Name` (`Nam_Char`, `Nam_Lock`, `Nam_RCD`) VALUES ('AC', 0, 1);
INSERT INTO `Name` (`Nam_Char`, `Nam_Lock`, `Nam_RCD`) VALUES ('A', 0, 1);
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 6, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 10, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 13, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 16, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 20, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 25, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 32, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 40, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 50, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (1, 63, '5', '5', '5', '5', '5', '5');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 6, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 10, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 13, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 16, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 20, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 25, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 32, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 40, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 50, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (2, 63, '10', '10', '10', '10', '10', '10');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 6, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 10, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 13, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 16, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 20, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 25, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 32, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 40, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 50, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (3, 63, '20', '20', '20', '20', '20', '20');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 0.01, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 0.03, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 0.3, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 0.5, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 1, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (4, 3, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 0.01, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 0.03, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 0.3, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 0.5, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 1, '', '', '', '', '', '');
INSERT INTO `Characteristic` (`Nam_ID`, `Cha_In`, `Cha_100`, `Cha_200`, `Cha_400`, `Cha_500`, `Cha_1000`, `Cha_5000`) VALUES (5, 3, '', '', '', '', '', '');
