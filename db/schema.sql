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

-- Calculated and liquidation-history columns (leeinforme4, pefectuacalculos, prencalliqff; the columns pwelteto builds for
-- fields 600-619 and 701-799 read Ficha, Basicos1 and the payroll history Historia with its concepts).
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

CREATE TABLE [Ficha] (
  [FunId] int NOT NULL,
  [FicCod] nchar(10) NOT NULL,
  [FicFec] datetime NOT NULL,
  [FicNumero] decimal(15,2) DEFAULT 0,
  PRIMARY KEY ([FunId], [FicCod], [FicFec])
);

CREATE TABLE [Basicos1] (
  [BasId] smallint NOT NULL,
  [CarId] int NOT NULL,
  [CCId] nchar(10) NOT NULL,
  [BasImp] decimal(15,2) DEFAULT 0,
  PRIMARY KEY ([BasId], [CarId], [CCId])
);

CREATE TABLE [Historia] (
  [FunId] int NOT NULL,
  [HAL] smallint NOT NULL,
  [HPLFch] datetime NOT NULL,
  [TLId] nchar(1) NOT NULL,
  [HConId] smallint NOT NULL,
  [HConTipo] smallint DEFAULT 0,
  [HMovCantS] decimal(15,2) DEFAULT 0,
  [HMovImp] decimal(15,2) DEFAULT 0,
  [HImpME] decimal(15,2) DEFAULT 0
);

CREATE TABLE [Concept] (
  [ConId] smallint NOT NULL PRIMARY KEY,
  [ConGrupo] nchar(10) DEFAULT ''
);
