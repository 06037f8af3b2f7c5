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

-- Leave days (pcargadiaslicencia, pcalclicencia)
-- The leave-days scale: from DiLAnios years of seniority on, DiLDias days of leave a year.
CREATE TABLE [DiasLic] (
  [DiLId] smallint NOT NULL,
  [DiLAnios] smallint NOT NULL,
  [DiLDias] smallint DEFAULT 0,
  PRIMARY KEY ([DiLId], [DiLAnios])
);

-- Payroll history: the leave taken and paid are the quantities (HMovCantS) of the concepts whose ConId
-- Parametr ('LICENCIA', 'ConGozada', 0) and ('LICENCIA', 'ConLiquida', 0) hold in ParValorNu;
-- TLId '@' (provisional liquidation) is left out, as pwelteto does.
CREATE TABLE [Historia] (
  [FunId] int NOT NULL,
  [HConId] smallint NOT NULL,
  [HPLFch] datetime NOT NULL,
  [TLId] nchar(1) DEFAULT '',
  [HMovCantS] decimal(9,2) DEFAULT 0
);
