-- PlanCapacitacion's database, in the SQL Server forms that SQLite also accepts.
-- Create it with: sqlite3 data/PlanCapacitacion.db < db/schema.sql

-- Holiday calendars (pesferiado).
CREATE TABLE [CalFer1] (
  [CalFerId] nchar(1) NOT NULL,
  [CalFerFch] datetime NOT NULL,
  [CalFchDesc] nchar(30),
  PRIMARY KEY ([CalFerId], [CalFerFch])
);
