-- PlanCapacitacion's database, in the SQL Server forms that SQLite also accepts.
-- Create it with: sqlite3 data/PlanCapacitacion.db < db/schema.sql

-- Holiday calendars (pesferiado).
CREATE TABLE [CalFer1] (
  [CalFerId] nchar(1) NOT NULL,
  [CalFerFch] datetime NOT NULL,
  [CalFchDesc] nchar(30),
  PRIMARY KEY ([CalFerId], [CalFerFch])
);

-- Parameters by table, name and index: numeric, character and date values (pparamlee, pparlnd, ppargnd, pparlf).
CREATE TABLE [Parametr] (
  [ParTabla] nchar(10) NOT NULL,
  [ParParamet] nchar(10) NOT NULL,
  [ParIndice] smallint NOT NULL,
  [ParValorCa] nvarchar(100) DEFAULT '',
  [ParValorNu] decimal(15,4) DEFAULT 0,
  [ParValorFe] datetime DEFAULT '1753-01-01',
  [ParBinario] varbinary(1),
  PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice])
);

-- The company's configuration, one row (pcfredlicencia, pwelteto).
CREATE TABLE [Configur] (
  [CfId] smallint NOT NULL PRIMARY KEY,
  [CfEmpresa] nchar(50) DEFAULT '',
  [CfRedLicen] decimal(5,2) DEFAULT 0,
  [CfBSE1] smallint DEFAULT 0,
  [CfBSE2] smallint DEFAULT 0,
  [CfBSE3] smallint DEFAULT 0,
  [CfBSE4] smallint DEFAULT 0,
  [CfBSE5] smallint DEFAULT 0,
  [CfBSE6] smallint DEFAULT 0,
  [CfBSE7] smallint DEFAULT 0,
  [CfBSE8] smallint DEFAULT 0
);

-- Employee access check (paccesofuncionarios, pcargacargofu, pgetvalatradicional, pcargafunatr).
-- Data the program needs: the fields a permission's "F" section may filter on are listed in Parametr
-- under ParTabla = 'Permisos', ParParamet = 'CampoFiltr', one row per ParIndice with the field's code in
-- ParValorNu (an attribute's FunAId, or 9990-9998 for the employee's and post's own columns); a value
-- typed into a field not listed there is always accepted.
CREATE TABLE [Funciona] (
  [FunId] int NOT NULL PRIMARY KEY,
  [FunFicto] nchar(1),
  [FunActEgr] nchar(1),
  [FunNom1] nchar(30),
  [LocId] smallint,
  [HorTraId] smallint,
  [CobId] smallint,
  [GHId] nchar(10)
);

-- The employee's posts, one per FunAL; FunFecBaja empty (1753-01-01) while the post lasts; BSE group
-- (0 = none) and kind of BPS contribution (0 = none), which pwelteto puts in #GenInf01.
CREATE TABLE [CargosFu] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [FunFecIngr] datetime,
  [FunFecBaja] datetime DEFAULT '1753-01-01',
  [FunMenJor] nchar(1),
  [FunAdmObr] nchar(1),
  [TraId] smallint,
  [FunCarId] smallint,
  [FunCatId] smallint,
  [FunBSE] smallint DEFAULT 0,
  [FunApoBPS] smallint DEFAULT 0,
  [FunHrsDiar] decimal(5,2) DEFAULT 0,
  PRIMARY KEY ([FunId], [FunAL])
);

-- Additional employee attributes: type FE/NU/AN/CH, table F (employee) or C (post).
CREATE TABLE [FunAtrib] (
  [FunAId] smallint NOT NULL PRIMARY KEY,
  [FunATipo] nchar(2),
  [FunATabla] nchar(1),
  [FunAObliga] nchar(1),
  [FunALongit] smallint,
  [FunADecima] smallint,
  [FunAValida] nvarchar(100),
  [FunAAyuda] nvarchar(200),
  [FunAMayusc] nchar(1),
  [FunADescri] nchar(50),
  [FunAClasif] nchar(20),
  [FunACod] nchar(1) DEFAULT ''
);

-- Values of the additional attributes: FunAL = 0 for the employee's (F), the post's FunAL for the post's (C).
CREATE TABLE [FunAtrVa] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [FunAId] smallint NOT NULL,
  [FunAValF] datetime DEFAULT '1753-01-01',
  [FunAValN] decimal(15,4) DEFAULT 0,
  [FunAValor] nvarchar(100) DEFAULT '',
  PRIMARY KEY ([FunId], [FunAL], [FunAId])
);

-- BSE and BPS columns (pcargabse, pcaltasbse, pparbse, pcargabps, pparlnd).
-- Parametr rows they read (ParValorNu): ('Configur', 'TASABSE', n) the BSE premium percentage of group n
-- (FunBSE 1..8; pparbse, beside the groups' numbers Configur.CfBSE1..CfBSE8); ('Configur', 'TASABPS' |
-- 'TASAFONASA' | 'TASAFRL' | 'TASAMONGRA', FunApoBPS) the employer rates of each kind of BPS contribution.

-- The WelteTo report (pwelteto): report definitions and the employee tables its reports join.
-- Report header: detail 'D' or summary 'R'; InfCanEmis counts the emissions (pwelteto's last update).
CREATE TABLE [Informe] (
  [InfId] smallint NOT NULL PRIMARY KEY,
  [InfDetRes] nchar(1) DEFAULT 'D',
  [InfAltFila] decimal(5,2) DEFAULT 0,
  [InfCanEmis] int DEFAULT 0
);

-- Data columns of a report, in order.
CREATE TABLE [Informe1] (
  [InfId] smallint NOT NULL,
  [InfCorCamp] smallint NOT NULL,
  [CamId] smallint NOT NULL,
  [InfAncho] decimal(5,0) DEFAULT 0,
  PRIMARY KEY ([InfId], [InfCorCamp])
);

-- Classification levels; InfSubtot 'S': a subtotal at that level.
CREATE TABLE [Informe2] (
  [InfId] smallint NOT NULL,
  [InfCorClas] smallint NOT NULL,
  [CamId] smallint,
  [InfSubtot] nchar(1) DEFAULT '',
  PRIMARY KEY ([InfId], [InfCorClas])
);

-- Filters; InfFijoEmi 'E': the condition comes with the request; InfNot '' / 'S' (not) / 'C' (contains).
CREATE TABLE [Informe3] (
  [InfId] smallint NOT NULL,
  [InfCorFilt] smallint NOT NULL,
  [CamId] smallint,
  [InfFijoEmi] nchar(1) DEFAULT '',
  [InfCondici] nvarchar(200) DEFAULT '',
  [InfNot] nchar(1) DEFAULT '',
  PRIMARY KEY ([InfId], [InfCorFilt])
);

-- Calculated columns (600-619, 701-799) of a report.
CREATE TABLE [Informe4] (
  [InfId] smallint NOT NULL,
  [CamId] smallint NOT NULL,
  [InfConteni] smallint DEFAULT 0,
  [InfCalTitu] nchar(30) DEFAULT '',
  [InfCalForm] nvarchar(2000) DEFAULT '',
  [InfCalF1] nchar(200) DEFAULT '',
  [InfCalF2] nchar(200) DEFAULT '',
  [InfCalF3] nchar(200) DEFAULT '',
  [InfCalDesd] smallint,
  [InfCalHast] smallint,
  [InfCalMesD] nchar(1),
  PRIMARY KEY ([InfId], [CamId])
);

-- The fields a report may use: title, tables of pwelteto's join dimension (S111) and SQL expression.
CREATE TABLE [Campos] (
  [CamId] smallint NOT NULL PRIMARY KEY,
  [CamDes] nchar(30),
  [CamTabla] nvarchar(100) DEFAULT '',
  [CamAtribut] nvarchar(1000) DEFAULT '',
  [CamSumar] nchar(1) DEFAULT '',
  [CamTipo] nchar(1) DEFAULT 'C',
  [CamPLEdici] nchar(30) DEFAULT ''
);

CREATE TABLE [Cargos] (
  [CarId] smallint NOT NULL PRIMARY KEY,
  [CarDes] nchar(30)
);

CREATE TABLE [Locales] (
  [LocId] smallint NOT NULL PRIMARY KEY,
  [LocDes] nchar(30)
);
