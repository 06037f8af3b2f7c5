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

-- Additional employee attributes: one FUNATRVA alias each in the join dimension.
CREATE TABLE [FunAtrib] (
  [FunAId] smallint NOT NULL PRIMARY KEY,
  [FunATabla] nchar(1) DEFAULT 'F',
  [FunACod] nchar(1) DEFAULT ''
);

CREATE TABLE [Funciona] (
  [FunId] int NOT NULL PRIMARY KEY,
  [FunNom1] nchar(30),
  [LocId] smallint
);

CREATE TABLE [CargosFu] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [FunCarId] smallint,
  [FunHrsDiar] decimal(5,2) DEFAULT 0,
  PRIMARY KEY ([FunId], [FunAL])
);

CREATE TABLE [Cargos] (
  [CarId] smallint NOT NULL PRIMARY KEY,
  [CarDes] nchar(30)
);

CREATE TABLE [Locales] (
  [LocId] smallint NOT NULL PRIMARY KEY,
  [LocDes] nchar(30)
);
