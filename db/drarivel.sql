-- Drarivel schema (MariaDB, utf8mb4_general_ci): the tables and views the program names, with the columns it uses.
CREATE TABLE tabusers (
  IDUsers INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Meno VARCHAR(50) NOT NULL DEFAULT '',
  Priezvisko VARCHAR(50) NOT NULL DEFAULT '',
  Titul VARCHAR(30) NULL,
  Heslo VARCHAR(100) NULL,
  OnlineStatus VARCHAR(10) NOT NULL DEFAULT 'Offline',
  PristupovePrava INT NOT NULL DEFAULT 0,
  Status VARCHAR(20) NOT NULL DEFAULT 'Neaktívny',
  Zaradenie VARCHAR(30) NOT NULL DEFAULT 'Administratíva'
);
CREATE TABLE tabvyrobok (
  IDVyrobok INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  NazovVyrobku VARCHAR(200) NOT NULL DEFAULT '',
  RozmerTvar VARCHAR(50) NULL,
  Rozmer1 VARCHAR(30) NULL,
  Rozmer2 VARCHAR(30) NULL,
  Rozmer3 VARCHAR(30) NULL,
  SpojeneRozmery VARCHAR(100) NULL,
  Zakaznik VARCHAR(200) NULL,
  InyNazov VARCHAR(200) NULL,
  RozlisZnakKonecnaOp VARCHAR(100) NULL,
  Alias VARCHAR(100) NULL,
  PocetSegmentov INT NOT NULL DEFAULT 0
);
CREATE TABLE tabdopyt (
  IDCPOBJ INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TypDopytu VARCHAR(50) NOT NULL DEFAULT '',
  StatusDopytu VARCHAR(50) NOT NULL DEFAULT '',
  ZakCislo VARCHAR(50) NULL,
  NazovKontraktu VARCHAR(100) NOT NULL DEFAULT '',
  CisloOBJ VARCHAR(100) NULL,
  Material VARCHAR(100) NULL,
  UpravaMaterialu VARCHAR(100) NOT NULL DEFAULT '',
  DatumPrijatiaOBJ DATE NULL,
  DatumPotvrdeny DATE NULL,
  IDVyrobok INT NULL,
  PocetDoVyroby INT NOT NULL DEFAULT 0,
  PocetZoSkladu INT NOT NULL DEFAULT 0,
  CenaOBJ DECIMAL(12,2) NULL,
  PociatStavKontraktu INT NOT NULL DEFAULT 0,
  PocetKusov INT NOT NULL DEFAULT 0,
  PoznamkaOBJ TEXT NULL,
  `VytlacenyKL-PS` TINYINT(1) NOT NULL DEFAULT 0,
  `VytlacenyKL-ZS` TINYINT(1) NOT NULL DEFAULT 0,
  -- a 'Cenová ponuka' row points to its pricing record (pohladdopyty Status/IDNacenovanie)
  IDNacenovanie INT NULL,
  KEY (IDVyrobok), KEY (NazovKontraktu)
);
CREATE TABLE tabvyroba (
  IDVyroba INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDDopyt INT NOT NULL,
  IDUsers INT NULL,
  DatumPrijatiaDoVyr DATE NULL,
  DatumVydMat DATE NULL,
  DatumOdosNaKontr DATE NULL,
  PocetVydKusov INT NULL,
  UNIQUE KEY (IDDopyt)
);
CREATE TABLE tabexpedicia (
  IDExpedicia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDDopyt INT NOT NULL,
  PocetVyrDobrychKusov INT NOT NULL DEFAULT 0,
  PocetOdoslanychKusov INT NOT NULL DEFAULT 0,
  PocetKusovNaSklad INT NOT NULL DEFAULT 0,
  DatumOperacie DATE NULL,
  KEY (IDDopyt)
);
CREATE TABLE tabskladvyrobkov (
  IDOperacia INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  SkladOperacia VARCHAR(30) NOT NULL,
  StatusSkladOperacie VARCHAR(30) NOT NULL DEFAULT 'Nevybavený',
  IDvyr INT NOT NULL,
  IDExpedicia INT NOT NULL DEFAULT 0,
  IDDopyt INT NOT NULL DEFAULT 0,
  MaterialSUpravouMat VARCHAR(200) NOT NULL DEFAULT '',
  Pocet INT NOT NULL DEFAULT 0,
  DatumVytvorenia DATE NULL,
  DatumVykonania DATE NULL,
  KEY (IDvyr), KEY (IDDopyt)
);
CREATE TABLE tabfirmy (
  IDFirma INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FirmaMeno VARCHAR(200) NOT NULL DEFAULT '',
  FirmaPopisneCislo VARCHAR(20) NULL,
  FirmaUlica VARCHAR(100) NULL,
  FirmaMesto VARCHAR(100) NULL,
  FirmaCisloDomu VARCHAR(20) NULL,
  FirmaPSC VARCHAR(20) NULL,
  FirmaKrajina VARCHAR(60) NULL,
  FirmaICO VARCHAR(20) NULL,
  FirmaDIC VARCHAR(20) NULL,
  FirmaPoznamka TEXT NULL,
  FirmaEmail VARCHAR(100) NULL,
  FirmaWEB VARCHAR(200) NULL,
  Lat DOUBLE NULL,
  `Long` DOUBLE NULL,
  Info1 VARCHAR(255) NULL,
  Info2 VARCHAR(255) NULL,
  Info3 VARCHAR(255) NULL
);
CREATE TABLE tabziadanka (
  IDZiadanka INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Dátum zadania` DATE NULL,
  `Status žiadanky` VARCHAR(30) NOT NULL DEFAULT 'Prijatá',
  -- 'True'/'False' text: the code writes bool.ToString() and compares = 'True'
  Status VARCHAR(5) NOT NULL DEFAULT 'True',
  `Názov` VARCHAR(200) NOT NULL DEFAULT '',
  Typ VARCHAR(200) NOT NULL DEFAULT '',
  -- IDFirma as text: the code writes '' when there is no company
  Firma VARCHAR(11) NOT NULL DEFAULT '',
  `Poznámka` TEXT NULL,
  `Termín` DATE NOT NULL,
  `Počet kusov` INT NOT NULL DEFAULT 0,
  IDUser INT NOT NULL,
  `Množstvo` DECIMAL(10,2) NOT NULL DEFAULT 0,
  Jednotka VARCHAR(30) NOT NULL DEFAULT '',
  Cena DECIMAL(12,2) NOT NULL DEFAULT 0,
  `Schválil(a)` VARCHAR(100) NULL,
  `Dátum schválenia` DATE NULL,
  `Dátum odoslania` DATE NULL,
  `Potvrdený dátum` DATE NULL,
  `Dátum prijatia` DATE NULL,
  `Dátum vybavenia` DATE NULL,
  `Faktúra` VARCHAR(100) NULL,
  `Číslo objednávky` VARCHAR(100) NULL,
  KEY (IDUser)
);
CREATE TABLE tabziadankanakres (
  IDZiadanka INT NOT NULL PRIMARY KEY,
  NakresData MEDIUMBLOB NULL
);
CREATE TABLE tabkalendar (
  IDPoznamky INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDuser INT NOT NULL,
  DatumPoznamky DATE NOT NULL,
  DatumPridania DATE NULL,
  StatusPoznamky VARCHAR(20) NOT NULL DEFAULT 'Neprečítaná',
  TextPoznamky TEXT NULL,
  KEY (IDuser, DatumPoznamky)
);
CREATE TABLE tabchat (
  IDSpravy INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Od INT NOT NULL,
  Komu INT NOT NULL,
  Sprava TEXT NULL,
  Datum DATETIME NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Neprečítaná',
  KEY (Komu)
);
CREATE TABLE tabformular (
  IDFormulara INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  NazovSuboru VARCHAR(255) NOT NULL,
  -- LONGBLOB: holds the installer too
  DataSuboru LONGBLOB NULL,
  PoznamkaFormulara VARCHAR(255) NULL
);
CREATE TABLE tabvykres (
  IDVykres INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDVyrobok INT NOT NULL,
  IndexVykresu INT NOT NULL DEFAULT 0,
  VykresData MEDIUMBLOB NULL,
  KEY (IDVyrobok)
);
CREATE TABLE tabpoziadavky (
  IDPoziadavka INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Poziadavka TEXT NULL,
  StatusPoziadavky VARCHAR(30) NOT NULL DEFAULT 'Zadaná',
  DatumZadania DATE NULL,
  Uzivatel VARCHAR(100) NULL,
  Poznamka TEXT NULL
);
CREATE TABLE tabpomocnychudajov (
  IDPomUdaj INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Kategoria VARCHAR(50) NOT NULL,
  Hodnota VARCHAR(200) NOT NULL,
  KEY (Kategoria)
);
CREATE TABLE tabstroje (
  IDStroj INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Vyrobca VARCHAR(100) NOT NULL DEFAULT '',
  ModelStroja VARCHAR(100) NOT NULL DEFAULT '',
  TypStroja VARCHAR(100) NULL,
  DatumZaradenia DATE NULL,
  Dielna VARCHAR(100) NULL,
  Poznamka TEXT NULL,
  INVCislo VARCHAR(50) NULL
);
CREATE TABLE tabzaradeniestrojov (
  IDZaradenie INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDStroj INT NOT NULL,
  IDUser INT NOT NULL,
  UNIQUE KEY (IDStroj, IDUser)
);
CREATE TABLE tabudrzba (
  IDUdrzba INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDStroja INT NOT NULL,
  PeriodaPU VARCHAR(20) NOT NULL DEFAULT '',
  MesiacPU VARCHAR(100) NOT NULL DEFAULT '',
  PopisPU TEXT NULL,
  KEY (IDStroja)
);
CREATE TABLE tabudrzbyaopravy (
  IDPUOPR INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Datum DATE NULL,
  Operacia VARCHAR(100) NOT NULL DEFAULT '',
  IDUdrzba INT NULL,
  IDStroja INT NOT NULL,
  NazovFirmy VARCHAR(200) NULL,
  CasZacatia DATETIME NOT NULL,
  CasUkoncenia DATETIME NULL,
  -- free text from a TextBox (may be '')
  Cena VARCHAR(50) NULL,
  Poznamka TEXT NULL,
  CisloDokladu VARCHAR(100) NULL,
  KEY (IDStroja), KEY (IDUdrzba)
);
CREATE TABLE `tab-nacenovanie` (
  IDNacenovanie INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDVyrobokNac INT NOT NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Prijatá',
  `Dátum prijatia` DATE NULL,
  `Materiál č.1` VARCHAR(100) NULL,
  `Materiál č.2` VARCHAR(100) NULL,
  `Materiál č.3` VARCHAR(100) NULL,
  `Materiál č.4` VARCHAR(100) NULL,
  `Počet naceňovaných kusov` INT NOT NULL DEFAULT 0,
  `Poznámka` TEXT NULL,
  IDUser INT NULL,
  -- pricing inputs and the price per piece (frmNacenovanie); Cena NULL until priced
  CenaMaterialu DECIMAL(12,2) NOT NULL DEFAULT 0,
  CasVyroby DECIMAL(10,2) NOT NULL DEFAULT 0,
  HodinovaSadzba DECIMAL(10,2) NOT NULL DEFAULT 0,
  Marza DECIMAL(6,2) NOT NULL DEFAULT 0,
  Cena DECIMAL(12,2) NULL,
  KEY (IDVyrobokNac)
);
CREATE TABLE `tab-evidenciabruseni` (
  `Index brusenie` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Číslo nástroja` INT NULL,
  Typ VARCHAR(100) NOT NULL DEFAULT '',
  `Počet brúsení` INT NOT NULL DEFAULT 0,
  `Dátum` DATE NULL,
  `Poznámka` VARCHAR(255) NULL,
  Status VARCHAR(20) NOT NULL DEFAULT 'Na sklade',
  `Dátum zaradenia do výroby` DATE NULL
);
CREATE TABLE tabnastroje (
  `IDNástroj` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Dátum zaradenia` DATE NOT NULL,
  Status VARCHAR(30) NOT NULL DEFAULT '',
  `Poradové číslo` VARCHAR(50) NULL,
  `Kategória` VARCHAR(100) NULL,
  `Výrobné číslo` VARCHAR(100) NULL,
  `Poznámka` TEXT NULL,
  `Dôvod vyradenia` VARCHAR(255) NULL,
  `Počet použití` INT NOT NULL DEFAULT 0,
  `Počet brúsení` INT NOT NULL DEFAULT 0,
  `Dátum vyradenia` DATE NULL
);
CREATE TABLE `tabnastroje-spec` (
  IDSpec INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `IDNástrojSpec` INT NOT NULL,
  `Názov špecifikácie` VARCHAR(100) NOT NULL DEFAULT '',
  `Dáta špecifikácie` VARCHAR(100) NOT NULL DEFAULT '',
  -- INT, not TINYINT(1): read with Field<int>
  `Brúsiteľný` INT NOT NULL DEFAULT 0,
  KEY (`IDNástrojSpec`)
);
CREATE TABLE tabzmatky (
  IDZmatky INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IDDopyt INT NOT NULL,
  PocetZmatkov INT NOT NULL DEFAULT 0,
  DatumZaznamu DATE NULL,
  StatusZaznamu VARCHAR(30) NOT NULL DEFAULT 'Údaje vyplnené',
  Rezanie INT NOT NULL DEFAULT 0,
  Klasika INT NOT NULL DEFAULT 0,
  Impregnacia INT NOT NULL DEFAULT 0,
  CNC INT NOT NULL DEFAULT 0,
  KontrolaLapovanie INT NOT NULL DEFAULT 0,
  ChybyMaterialu INT NOT NULL DEFAULT 0,
  UNIQUE KEY (IDDopyt)
);

-- the key column first: the grids hide it, and their column search skips column 0
CREATE VIEW pohladdopyty AS SELECT d.IDCPOBJ, d.TypDopytu, d.StatusDopytu, d.ZakCislo, d.NazovKontraktu, d.CisloOBJ, d.Material, d.UpravaMaterialu,
  d.DatumPrijatiaOBJ, d.DatumPotvrdeny, v.Zakaznik, d.IDVyrobok, r.DatumOdosNaKontr, d.PocetDoVyroby, d.PocetZoSkladu, d.CenaOBJ,
  d.PociatStavKontraktu, d.PocetKusov, d.PoznamkaOBJ, v.NazovVyrobku, v.SpojeneRozmery, v.RozlisZnakKonecnaOp, v.Alias, v.InyNazov,
  d.`VytlacenyKL-PS`, d.`VytlacenyKL-ZS`, n.Status, d.IDNacenovanie
  FROM tabdopyt d LEFT JOIN tabvyrobok v ON v.IDVyrobok = d.IDVyrobok LEFT JOIN tabvyroba r ON r.IDDopyt = d.IDCPOBJ
  LEFT JOIN `tab-nacenovanie` n ON n.IDNacenovanie = d.IDNacenovanie;
CREATE VIEW pohladvyroba AS SELECT d.IDCPOBJ, d.TypDopytu, d.StatusDopytu, d.ZakCislo, d.NazovKontraktu, d.CisloOBJ, d.Material, d.UpravaMaterialu,
  d.DatumPrijatiaOBJ, d.DatumPotvrdeny, v.Zakaznik, d.IDVyrobok, d.PoznamkaOBJ, d.PocetDoVyroby, d.CenaOBJ, r.IDUsers,
  r.DatumPrijatiaDoVyr, r.DatumVydMat, r.PocetVydKusov, r.DatumOdosNaKontr, r.IDDopyt, r.IDVyroba, v.NazovVyrobku, v.SpojeneRozmery
  FROM tabvyroba r JOIN tabdopyt d ON d.IDCPOBJ = r.IDDopyt LEFT JOIN tabvyrobok v ON v.IDVyrobok = d.IDVyrobok;
CREATE VIEW pohladvyrobok AS SELECT v.IDVyrobok, v.NazovVyrobku, v.RozmerTvar, v.Rozmer1, v.Rozmer2, v.Rozmer3, v.SpojeneRozmery, v.Zakaznik,
  v.InyNazov, v.RozlisZnakKonecnaOp, v.Alias, v.PocetSegmentov,
  (SELECT COUNT(*) FROM `tab-nacenovanie` n WHERE n.IDVyrobokNac = v.IDVyrobok) AS `Počet naceňovaní`
  FROM tabvyrobok v;
CREATE VIEW pohladexpedicia AS SELECT d.IDCPOBJ, d.IDVyrobok, d.StatusDopytu, d.TypDopytu AS `Typ dopytu`, d.DatumPotvrdeny AS `Potvrdený dátum`,
  v.Zakaznik AS `Zákazník`, d.CisloOBJ AS `Číslo objednávky`, v.NazovVyrobku AS `Názov výrobku`, v.SpojeneRozmery AS `Rozmery`,
  d.ZakCislo AS `Zákazkové číslo`, d.NazovKontraktu AS `Kontrakt`, d.PocetKusov AS `Objednaný počet kusov`, d.CenaOBJ AS `Cena za kus`,
  d.Material AS `Materiál`, d.UpravaMaterialu AS `Úprava materiálu`, d.PocetDoVyroby AS `Počet kusov do výroby`, d.PocetZoSkladu AS `Počet zo skladu`,
  r.PocetVydKusov AS `Počet vydaných kusov`, IFNULL(e.Dobre, 0) AS `Počet vyrobených dobrých kusov`, IFNULL(e.Odoslane, 0) AS `Počet odoslaných kusov`,
  IFNULL(e.NaSklad, 0) AS `Počet kusov na sklad`, e.Datum AS `Dátum expedície`, d.DatumPrijatiaOBJ AS `Dátum prijatia objenávky`, d.PoznamkaOBJ AS `Poznámka`,
  IFNULL((SELECT s.StatusSkladOperacie FROM tabskladvyrobkov s WHERE s.IDDopyt = d.IDCPOBJ ORDER BY s.IDOperacia DESC LIMIT 1), 'Bez skladovej operácie') AS `Výdaj zo skladu`
  FROM tabdopyt d LEFT JOIN tabvyrobok v ON v.IDVyrobok = d.IDVyrobok LEFT JOIN tabvyroba r ON r.IDDopyt = d.IDCPOBJ
  LEFT JOIN (SELECT IDDopyt, CAST(SUM(PocetVyrDobrychKusov) AS SIGNED) AS Dobre, CAST(SUM(PocetOdoslanychKusov) AS SIGNED) AS Odoslane,
    CAST(SUM(PocetKusovNaSklad) AS SIGNED) AS NaSklad, MAX(DatumOperacie) AS Datum FROM tabexpedicia GROUP BY IDDopyt) e ON e.IDDopyt = d.IDCPOBJ;
CREATE VIEW pohladskladprijem AS SELECT s.IDOperacia, s.SkladOperacia, s.StatusSkladOperacie, d.ZakCislo AS ZAKCIS, s.IDvyr, v.NazovVyrobku AS NazovVyrobku2,
  v.SpojeneRozmery, s.IDExpedicia, s.IDDopyt, s.MaterialSUpravouMat, s.Pocet, s.DatumVytvorenia, s.DatumVykonania, d.DatumPotvrdeny
  FROM tabskladvyrobkov s LEFT JOIN tabvyrobok v ON v.IDVyrobok = s.IDvyr LEFT JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia
  LEFT JOIN tabdopyt d ON d.IDCPOBJ = IF(s.IDDopyt > 0, s.IDDopyt, e.IDDopyt)
  WHERE s.SkladOperacia IN ('Príjem', 'Inventárny príjem');
CREATE VIEW pohladskladvydaj AS SELECT s.IDOperacia, s.SkladOperacia, s.StatusSkladOperacie, d.ZakCislo AS ZAKCIS, s.IDvyr, v.NazovVyrobku AS NazovVyrobku2,
  v.SpojeneRozmery, s.IDExpedicia, s.IDDopyt, s.MaterialSUpravouMat, s.Pocet, s.DatumVytvorenia, s.DatumVykonania, d.DatumPotvrdeny
  FROM tabskladvyrobkov s LEFT JOIN tabvyrobok v ON v.IDVyrobok = s.IDvyr LEFT JOIN tabexpedicia e ON e.IDExpedicia = s.IDExpedicia
  LEFT JOIN tabdopyt d ON d.IDCPOBJ = IF(s.IDDopyt > 0, s.IDDopyt, e.IDDopyt)
  WHERE s.SkladOperacia IN ('Výdaj', 'Inventárny výdaj', 'Rezervovaný výdaj');
-- every order gets a row; orders without a defect record show StatusZaznamu 'Bez záznamu'
CREATE VIEW pohladzmatkovitost AS SELECT z.IDZmatky, x.IDCPOBJ, x.IDVyrobok, x.StatusDopytu, x.`Zákazkové číslo`, x.`Názov výrobku`,
  x.Rozmery AS `Spojené rozmery`, x.`Materiál`, x.`Úprava materiálu`, x.`Zákazník`, x.`Objednaný počet kusov`, x.`Počet kusov do výroby`,
  IFNULL(x.`Počet vydaných kusov`, 0) AS `Počet vydaných kusov`, x.`Počet vyrobených dobrých kusov`, x.`Počet odoslaných kusov`, x.`Počet kusov na sklad`,
  IFNULL(z.PocetZmatkov, 0) AS PocetZmatkov, z.DatumZaznamu, IFNULL(z.StatusZaznamu, 'Bez záznamu') AS StatusZaznamu,
  z.Rezanie, z.Klasika, z.Impregnacia, z.CNC, z.KontrolaLapovanie, z.ChybyMaterialu, x.`Dátum expedície`
  FROM pohladexpedicia x LEFT JOIN tabzmatky z ON z.IDDopyt = x.IDCPOBJ;
-- Obdobie = YYYYMM of the expedition date (numeric: the code filters it unquoted and by 1/3/12 periods)
CREATE VIEW `pohladzmetkovitost-export` AS SELECT YEAR(m.`Dátum expedície`) * 100 + MONTH(m.`Dátum expedície`) AS Obdobie,
  CAST(IF(m.`Počet vydaných kusov` > 0, m.PocetZmatkov * 100 / m.`Počet vydaných kusov`, 0) AS DECIMAL(10,3)) AS Percento,
  m.StatusZaznamu, m.`Objednaný počet kusov` AS `ObjednanýPočetKusov`, m.`Počet vydaných kusov`, m.PocetZmatkov, m.`Zákazkové číslo`, m.`Zákazník`,
  m.IDVyrobok, m.`Spojené rozmery`, m.`Materiál`, m.`Úprava materiálu`, m.Rezanie, m.Klasika, m.Impregnacia, m.CNC, m.KontrolaLapovanie, m.ChybyMaterialu
  FROM pohladzmatkovitost m WHERE m.StatusDopytu = 'Odoslaná' AND m.`Dátum expedície` IS NOT NULL;
CREATE VIEW pohladnacenovanie AS SELECT n.IDNacenovanie, n.IDVyrobokNac, v.NazovVyrobku AS `Názov výrobku`, v.Zakaznik AS `Zákazník`, v.InyNazov AS `Iný názov`,
  n.Status, n.`Dátum prijatia`, n.`Materiál č.1`, n.`Materiál č.2`, n.`Materiál č.3`, n.`Materiál č.4`, n.`Počet naceňovaných kusov`, n.`Poznámka`,
  CONCAT_WS(' ', u.Priezvisko, u.Meno) AS Meno, v.Alias, v.RozlisZnakKonecnaOp AS `Rozlišovací znak`, v.PocetSegmentov AS `Počet segmentov`
  FROM `tab-nacenovanie` n LEFT JOIN tabvyrobok v ON v.IDVyrobok = n.IDVyrobokNac LEFT JOIN tabusers u ON u.IDUsers = n.IDUser;
CREATE VIEW `pohlad-ziadanka` AS SELECT CONCAT(f.FirmaMeno, '   (', f.IDFirma, ')') AS FirmaMenoID, z.IDZiadanka, f.IDFirma, z.`Dátum zadania`,
  z.`Dátum schválenia`, z.`Dátum odoslania`, z.`Potvrdený dátum`, z.`Dátum prijatia`, z.`Dátum vybavenia`, z.`Status žiadanky`, z.`Schválil(a)`,
  z.Status, z.`Názov`, z.Typ, f.FirmaMeno AS Firma, z.`Poznámka`, z.`Termín`, z.`Počet kusov`, z.`Množstvo`, z.Jednotka, z.`Faktúra`, z.Cena, z.IDUser,
  CONCAT_WS(' ', u.Priezvisko, u.Meno) AS Meno, IF(k.IDZiadanka IS NULL, 'Nie', 'Áno') AS `Nákres`, z.`Číslo objednávky`
  FROM tabziadanka z LEFT JOIN tabfirmy f ON CAST(f.IDFirma AS CHAR) = z.Firma LEFT JOIN tabusers u ON u.IDUsers = z.IDUser
  LEFT JOIN tabziadankanakres k ON k.IDZiadanka = z.IDZiadanka;
CREATE VIEW `pohladnastroje-zoznam` AS SELECT t.`IDNástroj`, t.`Dátum zaradenia`, t.Status, t.`Poradové číslo`, t.`Kategória`, t.`Výrobné číslo`,
  t.`Poznámka`, t.`Dôvod vyradenia`, t.`Počet použití`, t.`Počet brúsení`, t.`Dátum vyradenia` FROM tabnastroje t;
CREATE VIEW pohladudrzby AS SELECT o.IDPUOPR, o.CasZacatia, o.CasUkoncenia, s.Dielna, CONCAT(s.Vyrobca, ' - ', s.ModelStroja) AS Stroj, o.Operacia, o.Poznamka
  FROM tabudrzbyaopravy o LEFT JOIN tabstroje s ON s.IDStroj = o.IDStroja;
-- days until the next planned maintenance: last one done (tabudrzbyaopravy) + period - today; 0 when never done
CREATE VIEW pohladudrzbyplanovanie AS SELECT u.IDStroja, u.IDUdrzba, u.PeriodaPU AS `Perióda plánovanej údržby`,
  CAST(IFNULL(DATEDIFF(CASE u.PeriodaPU WHEN 'Denne' THEN o.Posledna + INTERVAL 1 DAY WHEN 'Týždenne' THEN o.Posledna + INTERVAL 7 DAY
    WHEN 'Mesačne' THEN o.Posledna + INTERVAL 1 MONTH WHEN 'Štvrťročne' THEN o.Posledna + INTERVAL 3 MONTH WHEN 'Ročne' THEN o.Posledna + INTERVAL 1 YEAR
    WHEN '5-ročne' THEN o.Posledna + INTERVAL 5 YEAR END, CURDATE()), 0) AS SIGNED) AS `Počet dní do ďaľšej údržby`, u.PopisPU AS `Popis plánovanej údržby`
  FROM tabudrzba u LEFT JOIN (SELECT IDUdrzba, MAX(DATE(CasZacatia)) AS Posledna FROM tabudrzbyaopravy WHERE IDUdrzba IS NOT NULL GROUP BY IDUdrzba) o
  ON o.IDUdrzba = u.IDUdrzba;
CREATE VIEW `pohladstroje-zaradenie` AS SELECT z.IDUser AS iduser, z.IDStroj AS IDStrojZaradenie, CONCAT(s.Vyrobca, ' - ', s.ModelStroja) AS Stroj
  FROM tabzaradeniestrojov z JOIN tabstroje s ON s.IDStroj = z.IDStroj;
-- Seed: the administrator who starts the program (password 'admin', stored as classGlobal.HashHesla makes it: salt:PBKDF2, Base64);
-- PristupovePrava 1048575 = bits 0-19, every tab page
INSERT INTO tabusers (IDUsers, Meno, Priezvisko, Titul, Heslo, OnlineStatus, PristupovePrava, Status, Zaradenie)
  VALUES (1, 'Admin', 'Drarivel', '', '2owrMM6RF2ZxfnrySuK8Bg==:0E2IzYI8t7ZxaKfwkrgblqlbhJYVmyKsYKu9Os9l2Bw=', 'Offline', 1048575, 'Aktívny', 'Administratíva');
-- IDs 1 and 2 belong to the administrators (the users list shows IDUsers > 2): the first user added gets ID 3
ALTER TABLE tabusers AUTO_INCREMENT = 3;
