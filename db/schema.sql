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

-- BSE and BPS columns (pcargabse, pcaltasbse, pparbse, pcargabps, pparlnd).
-- Parametr rows they read (ParValorNu): ('Configur', 'TASABSE', n) the BSE premium percentage of group n
-- (FunBSE 1..8; pparbse, beside the groups' numbers Configur.CfBSE1..CfBSE8); ('Configur', 'TASABPS' |
-- 'TASAFONASA' | 'TASAFRL' | 'TASAMONGRA', FunApoBPS) the employer rates of each kind of BPS contribution.
-- The employee's post: BSE group (0 = none) and kind of BPS contribution (0 = none), which pwelteto puts in #GenInf01.
CREATE TABLE [CargosFu] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [FunBSE] smallint DEFAULT 0,
  [FunApoBPS] smallint DEFAULT 0,
  PRIMARY KEY ([FunId], [FunAL])
);
