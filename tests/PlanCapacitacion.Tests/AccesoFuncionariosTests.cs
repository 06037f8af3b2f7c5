/*
 * Checks how paccesofuncionarios answers whether an employee passes a permission string, with 1
 * meaning allowed, 0 denied and 2 not restricted. The constructor stores one employee with an
 * ended post and a current post. Each test appends an F section after 200 blanks and reads the
 * result through Acceso. The tests cover the fixed field codes 9990 to 9998, lists and ranges,
 * attribute codes taken from FunAtrib, and the typed-value check that option 1 performs against
 * the filter fields listed in Parametr.
 */
using System;
using GeneXus.Programs;
using Xunit;

namespace PlanCapacitacion.Tests
{
   /* paccesofuncionarios: the "F" section of a permission string, from position 201, and up to three field conditions. */
   public class AccesoFuncionariosTests : Db
   {
      /// <summary>
      /// Two hundred blanks, so whatever is appended starts at position 201.
      /// </summary>
      static readonly string Pos201 = new string(' ', 200);

      public AccesoFuncionariosTests( )
      {
         // Employee 1: hours 2, place 3, group G1; an ended post (post 6) and the current one (post 5, workplace 7, category 4).
         Sql("INSERT INTO Funciona (FunId, FunFicto, FunActEgr, LocId, HorTraId, CobId, GHId) VALUES (1, 'N', 'A', 3, 2, 1, 'G1');" +
             "INSERT INTO CargosFu (FunId, FunAL, FunFecIngr, FunFecBaja, FunMenJor, FunAdmObr, TraId, FunCarId, FunCatId) VALUES (1, 1, '2000-01-01', '2001-01-01', 'J', 'O', 8, 6, 9);" +
             "INSERT INTO CargosFu (FunId, FunAL, FunFecIngr, FunFecBaja, FunMenJor, FunAdmObr, TraId, FunCarId, FunCatId) VALUES (1, 2, '2001-01-02', '1753-01-01', 'M', 'A', 7, 5, 4)");
      }

      /// <summary>
      /// Always passes an empty date and empty text as the typed values, so only valN can carry
      /// one. opcion defaults to 0, the value every test except the last uses.
      /// </summary>
      static short Acceso( int funId, string permisos, short opcion = 0, short campo = 0, string tipo = "", decimal valN = 0 )
      {
         short accesoOk;
         new paccesofuncionarios().execute(funId, permisos, opcion, campo, tipo, DateTime.MinValue, valN, "", out accesoOk);
         return accesoOk;
      }

      [Fact]
      public void Paccesofuncionarios_AllowsDeniesOrDoesNotRestrict( )
      {
         // 9997 is compared with FunCarId of the current post. 5 is allowed, but 6, which belongs
         // to the ended post, is denied. An empty string has no F section and gives 2.
         Assert.Equal(1, Acceso(1, Pos201 + "F 9997=5"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9997=6"));
         Assert.Equal(2, Acceso(1, ""));
      }

      [Fact]
      public void TheFlagCountsOnlyAtPosition201AndNeedsAnEmployee( )
      {
         // The F lands at position 200 when one blank is removed and at position 1 when all are
         // removed; both give 2. Employee 0 has no Funciona row and is denied even though 9997=5
         // would hold.
         Assert.Equal(2, Acceso(1, Pos201.Substring(1) + "F 9997=6"));
         Assert.Equal(2, Acceso(1, "F 9997=6"));
         Assert.Equal(0, Acceso(0, Pos201 + "F 9997=5"));
      }

      [Fact]
      public void EveryConditionMustHold( )
      {
         // Traced against the setup rows: 9990 is FunMenJor (M), 9993 is HorTraId (2), 9995 is
         // GHId (G1), 9991 is FunAdmObr (A), 9994 is LocId (3), 9996 is TraId (7), 9998 is
         // FunCatId (4) and 9992 is FunActEgr (A). Conditions are joined by |, and one false
         // condition denies access.
         Assert.Equal(1, Acceso(1, Pos201 + "F 9990=M|9993=2|9995=G1"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9990=M|9993=2|9995=G2"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9991=O|9994=3|9996=7"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 9991=A|9998=4"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9992=E|9998=4"));
      }

      [Fact]
      public void ListsAndRangesOfNumbersAndText( )
      {
         // Commas list values and a colon gives an inclusive range. A colon with no upper bound,
         // as in 3:, is open-ended. Text is compared as a range too, so G1 falls in A0:G5. In the
         // last case neither H0:Z9 nor G2 matches G1.
         Assert.Equal(1, Acceso(1, Pos201 + "F 9996=1,7,9"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9996=1,8,9"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 9994=1:3"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9994=4:9"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 9994=3:"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 9995=A0:G5"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 9995=H0:Z9,G2"));
      }

      [Fact]
      public void AttributesOfTheEmployeeAndOfTheCurrentPost( )
      {
         Sql("INSERT INTO FunAtrib (FunAId, FunATipo, FunATabla, FunADescri, FunAClasif) VALUES (10, 'FE', 'F', 'Carné de salud', 'A');" +
             "INSERT INTO FunAtrib (FunAId, FunATipo, FunATabla, FunADescri, FunAClasif) VALUES (11, 'NU', 'C', 'Turno', 'A');" +
             "INSERT INTO FunAtrVa (FunId, FunAL, FunAId, FunAValF) VALUES (1, 0, 10, '2021-03-15');" +
             "INSERT INTO FunAtrVa (FunId, FunAL, FunAId, FunAValN) VALUES (1, 2, 11, 42), (1, 1, 11, 99), (1, 0, 11, 99)");
         // 0010 is FunAId 10, a date attribute of the employee row (FunAL 0), written dd/mm/yyyy;
         // 15/03/2021 matches. 0011 is a numeric attribute taken from the current post (FunAL 2),
         // so it is 42 and not the 99 stored for post 1 and for FunAL 0.
         Assert.Equal(1, Acceso(1, Pos201 + "F 0010=01/01/2021:31/12/2021"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 0010=01/01/2020,15/03/2021"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 0010=16/03/2021:"));
         Assert.Equal(1, Acceso(1, Pos201 + "F 0011=42"));
         Assert.Equal(0, Acceso(1, Pos201 + "F 0011=99"));
         // the attributes as a function gives them
         Assert.Equal("Carné de salud|Turno", string.Join("|", new pcargafunatr().executeUdp("", "").ConvertAll(a => a.gxTpr_Funadescripcion.Trim())));
         // Employee 2 has only an ended post, so even a condition on FunCarId 5 is denied.
         Sql("INSERT INTO Funciona (FunId) VALUES (2); INSERT INTO CargosFu (FunId, FunAL, FunFecIngr, FunFecBaja, FunMenJor, FunAdmObr, TraId, FunCarId, FunCatId) VALUES (2, 1, '2000-01-01', '2001-01-01', 'M', 'A', 7, 5, 4)");
         Assert.Equal(0, Acceso(2, Pos201 + "F 9997=5"));
      }

      [Fact]
      public void TypedValueIsCheckedOnlyForTheFilterFields( )
      {
         Sql("INSERT INTO Parametr (ParTabla, ParParamet, ParIndice, ParValorNu) VALUES ('Permisos', 'CampoFiltr', 1, 9997)");
         Assert.Equal(1, Acceso(0, Pos201 + "F 9997=5,6", 1, 9997, "NU", 6));
         Assert.Equal(0, Acceso(0, Pos201 + "F 9997=5,6", 1, 9997, "NU", 7));
         Assert.Equal(1, Acceso(0, Pos201 + "F 9993=5", 1, 9993, "NU", 7));
         short accesoOk;
         var proc = new paccesofuncionarios();
         // Option 2 is not accepted: it denies and puts a message in the context's message list.
         proc.execute(1, Pos201 + "F 9997=5", 2, 0, "", DateTime.MinValue, 0, "", out accesoOk);
         Assert.Equal(0, accesoOk);
         Assert.Contains("Opcion_validacion incorrecta en pAccesoF", proc.context.GX_msglist);
      }
   }
}
