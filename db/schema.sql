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

-- Clock hours (psincronizamarcashorario, pcalculohoras, pleecronograma, pcalcho1, pfiltraid, paplicafiltrofecha).
-- Times are hours.minutes (8.30 = 08:30; 0 = no time). Parametr row MARCAS/FCIERRE/0 (ParValorFe): closing date
-- of the marks; paplicafiltrofecha recalculates again only what falls after it.
-- Employees: group of schedules and work schedule.
CREATE TABLE [Funciona] (
  [FunId] int NOT NULL PRIMARY KEY,
  [FunApeNom] nvarchar(60) DEFAULT '',
  [FunNom1] nvarchar(30) DEFAULT '',
  [FunActEgr] nchar(1) DEFAULT '',
  [GHId] nchar(10) DEFAULT '',
  [HorTraId] smallint DEFAULT 0
);
-- psincronizamarcashorario names the employee table Funcionario: the same rows.
CREATE VIEW [Funcionario] AS SELECT [FunId], [GHId], [FunActEgr], [FunNom1] FROM [Funciona];

-- Employee's posts: work place and holiday calendar; the current one has no FunFecBaja.
CREATE TABLE [CargosFu] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [TraId] smallint,
  [FunFecBaja] datetime DEFAULT '1753-01-01',
  [CalFerId] nchar(1),
  PRIMARY KEY ([FunId], [FunAL])
);

CREATE TABLE [FunTarea] (
  [FunId] int NOT NULL,
  [TarNro] nchar(30) NOT NULL,
  PRIMARY KEY ([FunId], [TarNro])
);

CREATE TABLE [GruposHo] (
  [GHId] nchar(10) NOT NULL PRIMARY KEY,
  [GHInactivo] smallint DEFAULT 0
);

-- Work schedules (FUNCIONA.HorTraId): one line a day of the week (HMDia 1 = Sunday .. 7 = Saturday) and shift.
-- HMCantHs and HMHsExtAut are hours (decimal); the HMCon* are the concepts of each kind of hours.
CREATE TABLE [Horarios] (
  [HorId] smallint NOT NULL,
  [HMDia] smallint NOT NULL,
  [HMNroJorn] smallint NOT NULL,
  [HMHIng1] decimal(4,2) DEFAULT 0,
  [HMHSal1] decimal(4,2) DEFAULT 0,
  [HMHIng2] decimal(4,2) DEFAULT 0,
  [HMHSal2] decimal(4,2) DEFAULT 0,
  [HMCantHs] decimal(5,2) DEFAULT 0,
  [HMIniHNoc] decimal(4,2) DEFAULT 0,
  [HMFinHNoc] decimal(4,2) DEFAULT 0,
  [HMHsExtAut] decimal(5,2) DEFAULT 0,
  [HMConHNor] smallint DEFAULT 0,
  [HMConHNoc] smallint DEFAULT 0,
  [HMConHExt] smallint DEFAULT 0,
  [HMConHENoc] smallint DEFAULT 0,
  [HMConHsFal] smallint DEFAULT 0,
  [HMConDiaFa] smallint DEFAULT 0,
  [HMConJorna] smallint DEFAULT 0,
  [HMObserva] nvarchar(100) DEFAULT '',
  PRIMARY KEY ([HorId], [HMDia], [HMNroJorn])
);

-- Clock marks, one a day and shift, with the schedule copied (MH*) and the hours computed (decimal hours).
CREATE TABLE [Marcas] (
  [MarFecha] datetime NOT NULL,
  [FunId] int NOT NULL,
  [MarNroJorn] smallint NOT NULL,
  [MarHIng1] decimal(4,2) DEFAULT 0,
  [MarHSal1] decimal(4,2) DEFAULT 0,
  [MarHIng2] decimal(4,2) DEFAULT 0,
  [MarHSal2] decimal(4,2) DEFAULT 0,
  [MHMid] smallint DEFAULT 0,
  [MHExtAut] decimal(5,2) DEFAULT 0,
  [MCntHsDiar] decimal(5,2) DEFAULT 0,
  [MHEnt1] decimal(4,2) DEFAULT 0,
  [MHEnt2] decimal(4,2) DEFAULT 0,
  [MHSal1] decimal(4,2) DEFAULT 0,
  [MHSal2] decimal(4,2) DEFAULT 0,
  [MarObserva] nvarchar(100),
  [MarHsNorma] decimal(5,2) DEFAULT 0,
  [MarHsNoctu] decimal(5,2) DEFAULT 0,
  [MarHsExtra] decimal(5,2) DEFAULT 0,
  [MarHsExtNo] decimal(5,2) DEFAULT 0,
  [MarHsFalta] decimal(5,2) DEFAULT 0,
  [MarDiaFalt] smallint DEFAULT 0,
  [MarJornalT] smallint DEFAULT 0,
  [MarCntLT] smallint DEFAULT 0,
  [MarMinLT] decimal(5,0) DEFAULT 0,
  [MHTotTraba] decimal(5,2) DEFAULT 0,
  [MHDescanso] decimal(5,2) DEFAULT 0,
  [MHTrabMas] decimal(5,2) DEFAULT 0,
  [MHTrabMeno] decimal(5,2) DEFAULT 0,
  [MHLTarde] decimal(5,2) DEFAULT 0,
  [MHRetAnter] decimal(5,2) DEFAULT 0,
  [MCntLTarde] smallint DEFAULT 0,
  [MCntRAnter] smallint DEFAULT 0,
  [MarHsDPT] decimal(5,2) DEFAULT 0,
  [MarHsHDE] decimal(5,2) DEFAULT 0,
  PRIMARY KEY ([MarFecha], [FunId], [MarNroJorn])
);
