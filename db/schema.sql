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
-- pwelteto's own SQL reads FunNacim (field 68, age) and FunCauBaja (186, leaving cause).
CREATE TABLE [Funciona] (
  [FunId] int NOT NULL PRIMARY KEY,
  [FunFicto] nchar(1),
  [FunActEgr] nchar(1),
  [LocId] smallint,
  [HorTraId] smallint,
  [CobId] smallint,
  [GHId] nchar(10),
  [FunApeNom] nvarchar(60) DEFAULT '',
  [FunNom1] nvarchar(30) DEFAULT '',
  [FunTopeMon] nchar(1) DEFAULT '',
  [FunNacim] datetime,
  [FunCauBaja] smallint DEFAULT 0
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
  [CalFerId] nchar(1),
  [FunHrsDiar] decimal(5,2) DEFAULT 0,
  [DiLId] smallint DEFAULT 0,
  [FunDiasTra] smallint DEFAULT 0,
  [FunFecReco] datetime DEFAULT '1753-01-01',
  [AumId] smallint DEFAULT 0,
  PRIMARY KEY ([FunId], [FunAL])
);

-- The posts' history by month (pwelteto: fields 183-184 join it, 185 reads the latest CHMovFijo up to the
-- emission month, 127 reads CHSegSalud).
CREATE TABLE [CargosHi] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [CHAnio] smallint NOT NULL,
  [CHMes] smallint NOT NULL,
  [CHMovFijo] smallint DEFAULT 0,
  [CHSegSalud] smallint DEFAULT 0,
  PRIMARY KEY ([FunId], [FunAL], [CHAnio], [CHMes])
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
-- (Historia: see the historic accumulators below.)

-- Historic accumulators (pcargaach, pusarach, papoimponibles, pdescach, prencolach).
-- Accumulators: type 'H' = historic; content C quantity, I amount, E foreign-currency amount,
-- A / 1-9 / J-Z amount with raises; period C previous/current civil year, L months back, A bonus period.
CREATE TABLE [AcumHL] (
  [AcuTipo] nchar(1) NOT NULL,
  [AcuId] smallint NOT NULL,
  [AcuDesc] nchar(28),
  [AcuConteni] nchar(1),
  [AcuPeriodo] nchar(1),
  [AcuDesde] smallint,
  [AcuHasta] smallint,
  [AcuTLId] nchar(1),
  [AcuExAdela] nchar(1),
  [AcuExLiqAc] nchar(1),
  PRIMARY KEY ([AcuTipo], [AcuId])
);

-- Payroll concepts; AporId: the contribution the concept is.
CREATE TABLE [Concept] (
  [ConId] smallint NOT NULL PRIMARY KEY,
  [ConClase] nchar(1),
  [ConMonExt] nchar(1),
  [ConPorGra] decimal(5,2),
  [ConAcuHis] nchar(1),
  [AporId] smallint,
  [ConGrupo] nchar(10) DEFAULT ''
);

-- The accumulators each concept feeds: ConAcuOpe R subtracts, G takes the taxed share; ConAcuMult multiplies.
CREATE TABLE [Concept1] (
  [ConId] smallint NOT NULL,
  [AcuTipo] nchar(1) NOT NULL,
  [AcuId] smallint NOT NULL,
  [ConAcuOpe] nchar(1),
  [ConAcuMult] decimal(9,4),
  PRIMARY KEY ([ConId], [AcuTipo], [AcuId])
);

-- Liquidation types.
CREATE TABLE [TipLiqui] (
  [TLId] nchar(1) NOT NULL PRIMARY KEY,
  [TLAdelanto] nchar(1),
  [TLNoAcCant] smallint DEFAULT 0
);

-- Payroll history, one row per liquidated concept.
CREATE TABLE [Historia] (
  [FunId] int NOT NULL,
  [HPLFch] datetime NOT NULL,
  [HCorLiq] int NOT NULL DEFAULT 0,
  [HCorLin] smallint NOT NULL DEFAULT 0,
  [TLId] nchar(1) NOT NULL DEFAULT '',
  [HConId] smallint NOT NULL,
  [HMovCantS] decimal(12,3) DEFAULT 0,
  [HMovImp] decimal(14,2) DEFAULT 0,
  [HImpME] decimal(14,2) DEFAULT 0,
  [HMovImpGra] decimal(14,2) DEFAULT 0,
  [HMovRefAux] nchar(10) DEFAULT '',
  [MovCarId] smallint DEFAULT 0,
  [MovCCId] nchar(10) DEFAULT '',
  [HAL] smallint NOT NULL DEFAULT 0,
  [HConTipo] smallint DEFAULT 0,
  PRIMARY KEY ([FunId], [HPLFch], [HCorLiq], [HCorLin])
);

-- Liquidations in the history and their type.
CREATE TABLE [HisLiq] (
  [HLCorLiq] int NOT NULL PRIMARY KEY,
  [HLTLId] nchar(1) NOT NULL
);

-- Concepts taxed by each contribution, with the taxed percentage.
CREATE TABLE [Aporte1] (
  [AporId] smallint NOT NULL,
  [AporConId] smallint NOT NULL,
  [AporPorGra] decimal(5,2),
  PRIMARY KEY ([AporId], [AporConId])
);

-- General raises (percentage from a date).
CREATE TABLE [Aumento1] (
  [AumId] smallint NOT NULL,
  [AumFch] datetime NOT NULL,
  [AumPor] decimal(7,4),
  PRIMARY KEY ([AumId], [AumFch])
);

-- Each employee's own raises, by job (FunAL).
CREATE TABLE [AumentF] (
  [FunId] int NOT NULL,
  [FunAL] smallint NOT NULL,
  [AufFch] datetime NOT NULL,
  [AufPor] decimal(7,4),
  PRIMARY KEY ([FunId], [FunAL], [AufFch])
);

-- Work table of the liquidation in progress, one row per calculated line.
CREATE TABLE [WLiquida] (
  [WId] smallint NOT NULL PRIMARY KEY,
  [WPrioridad] smallint DEFAULT 0,
  [WConId] smallint NOT NULL,
  [WConTipo] smallint DEFAULT 0,
  [WConFracc] decimal(5,2) DEFAULT 0,
  [WCant] decimal(12,3) DEFAULT 0,
  [WImp] decimal(14,2) DEFAULT 0,
  [WImpME] decimal(14,2) DEFAULT 0,
  [WConMonExt] nchar(1) DEFAULT 'N',
  [WConPorGra] decimal(5,2) DEFAULT 0,
  [WConAcuHis] nchar(1) DEFAULT '',
  [WAporId] smallint DEFAULT 0,
  [WMovTipo] nchar(1) DEFAULT '',
  [WFunRefAux] nchar(10) DEFAULT '',
  [WMovRefAux] nchar(10) DEFAULT '',
  [WMovCarId] smallint DEFAULT 0,
  [WMovCCId] nchar(10) DEFAULT '',
  [WTLId] nchar(1) DEFAULT ''
);

-- Clock hours (psincronizamarcashorario, pcalculohoras, pleecronograma, pcalcho1, pfiltraid, paplicafiltrofecha).
-- Times are hours.minutes (8.30 = 08:30; 0 = no time). Parametr row MARCAS/FCIERRE/0 (ParValorFe): closing date
-- of the marks; paplicafiltrofecha recalculates only what falls after it.
-- psincronizamarcashorario names the employee table Funcionario: the same rows.
CREATE VIEW [Funcionario] AS SELECT [FunId], [GHId], [FunActEgr], [FunNom1] FROM [Funciona];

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
