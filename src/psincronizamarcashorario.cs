/*
 * Reconciles the Marcas table with work schedules over a date range, in two passes. The first pass
 * walks Funcionario rows within the group and employee id bounds and can filter each row by a task
 * number from FunTarea. For every day and for shifts 1 to 3 that has a schedule that is not all
 * zeros, it inserts an empty Marcas row. The second pass walks every Marcas row in the date range,
 * for any employee, and deletes the rows whose schedule is missing or all zeros. Both passes share
 * the S111 lookup through the AV8FunId, AV10MarFecha and AV25MarNroJornada fields, send progress
 * through pestado, and end in cleanup, which commits the work.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using System;
using System.Threading;
using System.Data.SqlTypes;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs {
   /// <summary>
   /// The procedure runs either inline through execute or in the background through executeSubmit.
   /// In both paths initialize must run before executePrivate, because it creates pr_default and
   /// the one-element buffers that the cursors fill.
   /// </summary>
   public class psincronizamarcashorario : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and data stores. IsMain is true here, so cleanup
      /// also closes the connections.
      /// </summary>
      public psincronizamarcashorario( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = this.context.GetDataStore("Master");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      /// <summary>
      /// Nested use: shares the caller's context. IsMain is false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public psincronizamarcashorario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Copies the bounds into fields, builds the cursors through initialize, then runs
      /// synchronously. The body never reassigns these fields, so the ref arguments come back as
      /// they were passed.
      /// </summary>
      public void execute( ref DateTime aP0_FecDesde ,
                           ref DateTime aP1_FecHasta ,
                           ref int aP2_FunIdDesde ,
                           ref int aP3_FunIdHasta ,
                           ref string aP4_TarNroDesde ,
                           ref string aP5_TarNroHasta ,
                           ref string aP6_GHIdDesde ,
                           ref string aP7_GHIdHasta )
      {
         this.AV12FecDesde = aP0_FecDesde;
         this.AV13FecHasta = aP1_FecHasta;
         this.AV16FunIdDesde = aP2_FunIdDesde;
         this.AV17FunIdHasta = aP3_FunIdHasta;
         this.AV19TarNroDesde = aP4_TarNroDesde;
         this.AV20TarNroHasta = aP5_TarNroHasta;
         this.AV27GHIdDesde = aP6_GHIdDesde;
         this.AV28GHIdHasta = aP7_GHIdHasta;
         initialize();
         executePrivate();
         aP0_FecDesde=this.AV12FecDesde;
         aP1_FecHasta=this.AV13FecHasta;
         aP2_FunIdDesde=this.AV16FunIdDesde;
         aP3_FunIdHasta=this.AV17FunIdHasta;
         aP4_TarNroDesde=this.AV19TarNroDesde;
         aP5_TarNroHasta=this.AV20TarNroHasta;
         aP6_GHIdDesde=this.AV27GHIdDesde;
         aP7_GHIdHasta=this.AV28GHIdHasta;
      }

      /// <summary>
      /// Variant that supplies the upper group bound itself and returns it, so callers pass only
      /// seven arguments.
      /// </summary>
      public string executeUdp( ref DateTime aP0_FecDesde ,
                                ref DateTime aP1_FecHasta ,
                                ref int aP2_FunIdDesde ,
                                ref int aP3_FunIdHasta ,
                                ref string aP4_TarNroDesde ,
                                ref string aP5_TarNroHasta ,
                                ref string aP6_GHIdDesde )
      {
         // A fixed 15-character value, the width of the GHId parameter in cursor P003D2, used as
         // the upper group bound.
         aP7_GHIdHasta = "ZZZZZZZZZZZZZZZ";
         execute(ref aP0_FecDesde, ref aP1_FecHasta, ref aP2_FunIdDesde, ref aP3_FunIdHasta, ref aP4_TarNroDesde, ref aP5_TarNroHasta, ref aP6_GHIdDesde, ref aP7_GHIdHasta);
         return AV28GHIdHasta ;
      }

      /// <summary>
      /// Starts the run on a thread-pool thread and returns at once, without waiting for it to
      /// finish. A fresh instance with its own context carries all the bounds and does the work.
      /// </summary>
      public void executeSubmit( ref DateTime aP0_FecDesde ,
                                 ref DateTime aP1_FecHasta ,
                                 ref int aP2_FunIdDesde ,
                                 ref int aP3_FunIdHasta ,
                                 ref string aP4_TarNroDesde ,
                                 ref string aP5_TarNroHasta ,
                                 ref string aP6_GHIdDesde ,
                                 ref string aP7_GHIdHasta )
      {
         psincronizamarcashorario objpsincronizamarcashorario;
         objpsincronizamarcashorario = new psincronizamarcashorario();
         objpsincronizamarcashorario.AV12FecDesde = aP0_FecDesde;
         objpsincronizamarcashorario.AV13FecHasta = aP1_FecHasta;
         objpsincronizamarcashorario.AV16FunIdDesde = aP2_FunIdDesde;
         objpsincronizamarcashorario.AV17FunIdHasta = aP3_FunIdHasta;
         objpsincronizamarcashorario.AV19TarNroDesde = aP4_TarNroDesde;
         objpsincronizamarcashorario.AV20TarNroHasta = aP5_TarNroHasta;
         objpsincronizamarcashorario.AV27GHIdDesde = aP6_GHIdDesde;
         objpsincronizamarcashorario.AV28GHIdHasta = aP7_GHIdHasta;
         // Copies the submit settings of the calling context into the new instance's context
         // before its cursors are built.
         objpsincronizamarcashorario.context.SetSubmitInitialConfig(context);
         objpsincronizamarcashorario.initialize();
         // PropagateCulture wraps the callback, so the worker thread runs with the caller's
         // culture.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpsincronizamarcashorario);
         aP0_FecDesde=this.AV12FecDesde;
         aP1_FecHasta=this.AV13FecHasta;
         aP2_FunIdDesde=this.AV16FunIdDesde;
         aP3_FunIdHasta=this.AV17FunIdHasta;
         aP4_TarNroDesde=this.AV19TarNroDesde;
         aP5_TarNroHasta=this.AV20TarNroHasta;
         aP6_GHIdDesde=this.AV27GHIdDesde;
         aP7_GHIdHasta=this.AV28GHIdHasta;
      }

      /// <summary>
      /// Background entry point: writes any exception to the event log and then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((psincronizamarcashorario)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Starting at 100 makes the first employee send a progress message. After that, one
         // message goes out per 100 employees that pass the task filter.
         AV15Contador = 100;
         /* Using cursor P003D2 */
         pr_default.execute(0, new Object[] {AV27GHIdDesde, AV28GHIdHasta, AV16FunIdDesde, AV17FunIdHasta});
         while ( (pr_default.getStatus(0) != 101) )
         {
            A81FunId = P003D2_A81FunId[0];
            n81FunId = P003D2_n81FunId[0];
            A395GHId = P003D2_A395GHId[0];
            n395GHId = P003D2_n395GHId[0];
            A118FunActEgr = P003D2_A118FunActEgr[0];
            n118FunActEgr = P003D2_n118FunActEgr[0];
            A85FunNom1 = P003D2_A85FunNom1[0];
            n85FunNom1 = P003D2_n85FunNom1[0];
            // The current employee is kept in AV8FunId for S121 and S111, which read that field
            // rather than the cursor buffer.
            AV23GHId = A395GHId;
            AV8FunId = A81FunId;
            // The task lookup runs only when at least one task bound is non-blank. Otherwise
            // TarNro is set to empty and the bound test below passes.
            if ( ! (StringUtil.StrCmp(StringUtil.RTrim( AV19TarNroDesde), "")==0) || ! (StringUtil.StrCmp(StringUtil.RTrim( AV20TarNroHasta), "")==0) )
            {
               S121 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  cleanup();
                  if (true) return;
               }
            }
            else
            {
               AV18TarNro = "";
            }
            // A blank bound is open, so each side passes when its bound is blank. Example: bounds
            // "" and "20" with task "15" pass because "15" <= "20". StrCmp compares text, not
            // numbers, so "100" also sorts below "20".
            if ( (StringUtil.StrCmp(AV18TarNro, AV19TarNroDesde) >= 0 || StringUtil.StrCmp(StringUtil.RTrim( AV19TarNroDesde), "")==0) && (StringUtil.StrCmp(AV18TarNro, AV20TarNroHasta) <= 0 || StringUtil.StrCmp(StringUtil.RTrim( AV20TarNroHasta), "")==0) )
            {
               if ( AV15Contador >= 100 )
               {
                  Gx_msg = "Controlando dias faltados, funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " ...";
                  new pestado(context ).execute( ref  Gx_msg) ;
                  AV15Contador = 0;
               }
               AV15Contador = (short)(AV15Contador+1);
               // Walks each calendar day from FecDesde to FecHasta inclusive and ignores the time
               // part; a start after the end gives no days. Example: the 10th to the 12th gives 3
               // days times 3 shifts, so 9 schedule lookups and up to 9 inserts for this employee.
               AV24FecDesdeAux = AV12FecDesde;
               while ( DateTimeUtil.ResetTime( AV24FecDesdeAux ) <= DateTimeUtil.ResetTime( AV13FecHasta ) )
               {
                  AV10MarFecha = AV24FecDesdeAux;
                  AV25MarNroJornada = 1;
                  while ( AV25MarNroJornada <= 3 )
                  {
                     S111 ();
                     if ( returnInSub )
                     {
                        pr_default.close(0);
                        cleanup();
                        if (true) return;
                     }
                     // Inserts only where a schedule exists and is not all zeros, the case S111
                     // reports as EsLicencia "N".
                     if ( StringUtil.StrCmp(AV11Encontro, "S") == 0 && StringUtil.StrCmp(AV14EsLicencia, "N") == 0 )
                     {
                        // Saves the cursor's FunId in W81FunId so it can be restored once the
                        // insert fields are filled.
                        W81FunId = A81FunId;
                        n81FunId = false;
                        A780MarFecha = AV24FecDesdeAux;
                        A81FunId = AV8FunId;
                        n81FunId = false;
                        A1107MarNroJorn = AV25MarNroJornada;
                        // New rows carry zero for both entry and exit pairs.
                        A781MarHIng1 = 0;
                        A782MarHSal1 = 0;
                        A783MarHIng2 = 0;
                        A784MarHSal2 = 0;
                        /* Using cursor P003D3 */
                        pr_default.execute(1, new Object[] {A780MarFecha, n81FunId, A81FunId, A1107MarNroJorn, A781MarHIng1, A782MarHSal1, A783MarHIng2, A784MarHSal2});
                        pr_default.close(1);
                        // Marks the Marcas cache as changed, so cached reads of the table are
                        // refreshed.
                        dsDefault.SmartCacheProvider.SetUpdated("Marcas") ;
                        // Status 1 from the insert sets Gx_err and the GXM_noupdate message. The
                        // loops go on either way, so a failed insert does not stop the run.
                        if ( (pr_default.getStatus(1) == 1) )
                        {
                           context.Gx_err = 1;
                           Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
                        }
                        else
                        {
                           context.Gx_err = 0;
                           Gx_emsg = "";
                        }
                        A81FunId = W81FunId;
                        n81FunId = false;
                     }
                     AV25MarNroJornada = (short)(AV25MarNroJornada+1);
                  }
                  // DAdd moves to the next day. The loop test compares dates only, so a time part
                  // on the bounds does not change the count.
                  AV24FecDesdeAux = DateTimeUtil.DAdd( AV24FecDesdeAux, 1);
               }
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The counter is reset so the first Marcas row of this pass sends a message. Here it
         // counts Marcas rows, not employees.
         AV15Contador = 100;
         AV25MarNroJornada = 0;
         /* Using cursor P003D4 */
         pr_default.execute(2, new Object[] {AV12FecDesde, AV13FecHasta});
         while ( (pr_default.getStatus(2) != 101) )
         {
            A784MarHSal2 = P003D4_A784MarHSal2[0];
            A782MarHSal1 = P003D4_A782MarHSal1[0];
            A783MarHIng2 = P003D4_A783MarHIng2[0];
            A781MarHIng1 = P003D4_A781MarHIng1[0];
            A780MarFecha = P003D4_A780MarFecha[0];
            A81FunId = P003D4_A81FunId[0];
            n81FunId = P003D4_n81FunId[0];
            A1107MarNroJorn = P003D4_A1107MarNroJorn[0];
            if ( AV15Contador >= 100 )
            {
               Gx_msg = "Eliminando dias sin cronograma, funcionario " + StringUtil.Trim( StringUtil.Str( (decimal)(A81FunId), 10, 0)) + " ...";
               new pestado(context ).execute( ref  Gx_msg) ;
               AV15Contador = 0;
            }
            AV15Contador = (short)(AV15Contador+1);
            // Loads the row's key into the fields that S111 reads.
            AV8FunId = A81FunId;
            AV10MarFecha = A780MarFecha;
            AV25MarNroJornada = A1107MarNroJorn;
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(2);
               cleanup();
               if (true) return;
            }
            // Deletes the row when no schedule exists or the schedule is all zeros, the inverse of
            // the insert test in the first pass.
            if ( StringUtil.StrCmp(AV11Encontro, "N") == 0 || StringUtil.StrCmp(AV14EsLicencia, "S") == 0 )
            {
               /* Using cursor P003D5 */
               pr_default.execute(3, new Object[] {A780MarFecha, n81FunId, A81FunId, A1107MarNroJorn});
               pr_default.close(3);
               dsDefault.SmartCacheProvider.SetUpdated("Marcas") ;
            }
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // pestado takes its message by ref, so the empty text goes through a variable rather than
         // a literal.
         GXt_char1 = "";
         new pestado(context ).execute( ref  GXt_char1) ;
         // The commit happens only in cleanup, so the inserts and deletes of both passes are
         // committed together at the end.
         cleanup();
      }

      /// <summary>
      /// Looks up the schedule for AV8FunId on AV10MarFecha, shift AV25MarNroJornada, through
      /// pleecronograma. pleecronograma sets AV11Encontro. A found schedule whose hours, flags and
      /// night-hour fields are all zero sets AV14EsLicencia to "S"; any other outcome leaves it
      /// "N".
      /// </summary>
      protected void S111( )
      {
         /* 'ENCUENTRO_CRONOGRAMA' Routine */
         returnInSub = false;
         // Reset first, so a value left by the previous call never carries over.
         AV14EsLicencia = "N";
         new pleecronograma(context ).execute(  AV8FunId,  "",  AV10MarFecha,  0,  AV25MarNroJornada, out  AV22SDTCronograma, out  AV11Encontro) ;
         if ( StringUtil.StrCmp(AV11Encontro, "S") == 0 )
         {
            if ( (AV22SDTCronograma.gxTpr_Hmhing1==Convert.ToDecimal(0)) && (AV22SDTCronograma.gxTpr_Hmhsal1==Convert.ToDecimal(0)) && (AV22SDTCronograma.gxTpr_Hmhing2==Convert.ToDecimal(0)) && (AV22SDTCronograma.gxTpr_Hmhsal2==Convert.ToDecimal(0)) && (0==AV22SDTCronograma.gxTpr_Hmcondiafaltado) && (0==AV22SDTCronograma.gxTpr_Hmconhsfaltadas) && (AV22SDTCronograma.gxTpr_Hmcanthsdiarias==Convert.ToDecimal(0)) && (0==AV22SDTCronograma.gxTpr_Hmconhenoc) && (0==AV22SDTCronograma.gxTpr_Hmconhextras) && (0==AV22SDTCronograma.gxTpr_Hmconhnoc) && (0==AV22SDTCronograma.gxTpr_Hmconhnor) && (0==AV22SDTCronograma.gxTpr_Hmconjornal) && (AV22SDTCronograma.gxTpr_Hmfinhnoc==Convert.ToDecimal(0)) && (AV22SDTCronograma.gxTpr_Hminihnoc==Convert.ToDecimal(0)) )
            {
               AV14EsLicencia = "S";
            }
         }
      }

      /// <summary>
      /// Finds the task number of AV8FunId in FunTarea. The query orders only by FunId, so when the
      /// employee has several rows the last one read wins. When there are none, AV18TarNro stays
      /// empty.
      /// </summary>
      protected void S121( )
      {
         /* 'FUNCIONARIO_TAREA' Routine */
         returnInSub = false;
         AV18TarNro = "";
         /* Using cursor P003D6 */
         pr_default.execute(4, new Object[] {AV8FunId});
         while ( (pr_default.getStatus(4) != 101) )
         {
            // The WHERE clause ties this FunId to AV8FunId, so overwriting the shared A81FunId
            // leaves its value unchanged.
            A81FunId = P003D6_A81FunId[0];
            n81FunId = P003D6_n81FunId[0];
            A1039TarNro = P003D6_A1039TarNro[0];
            AV18TarNro = A1039TarNro;
            pr_default.readNext(4);
         }
         pr_default.close(4);
      }

      /// <summary>
      /// Commits first, then closes the connections only when this instance owns its context, then
      /// leaves through ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         this.context.CommitDataStores("psincronizamarcashorario",pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets the work fields and creates pr_default. The buffer arrays are bound by reference,
      /// so each readNext writes into the same one-element arrays that executePrivate reads.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         P003D2_A81FunId = new int[1] ;
         P003D2_n81FunId = new bool[] {false} ;
         P003D2_A395GHId = new string[] {""} ;
         P003D2_n395GHId = new bool[] {false} ;
         P003D2_A118FunActEgr = new string[] {""} ;
         P003D2_n118FunActEgr = new bool[] {false} ;
         P003D2_A85FunNom1 = new string[] {""} ;
         P003D2_n85FunNom1 = new bool[] {false} ;
         A395GHId = "";
         A118FunActEgr = "";
         A85FunNom1 = "";
         AV23GHId = "";
         AV18TarNro = "";
         Gx_msg = "";
         AV24FecDesdeAux = DateTime.MinValue;
         AV10MarFecha = DateTime.MinValue;
         AV11Encontro = "";
         AV14EsLicencia = "";
         A780MarFecha = DateTime.MinValue;
         Gx_emsg = "";
         P003D4_A784MarHSal2 = new decimal[1] ;
         P003D4_A782MarHSal1 = new decimal[1] ;
         P003D4_A783MarHIng2 = new decimal[1] ;
         P003D4_A781MarHIng1 = new decimal[1] ;
         P003D4_A780MarFecha = new DateTime[] {DateTime.MinValue} ;
         P003D4_A81FunId = new int[1] ;
         P003D4_n81FunId = new bool[] {false} ;
         P003D4_A1107MarNroJorn = new short[1] ;
         GXt_char1 = "";
         AV22SDTCronograma = new SdtSDTCronograma(context);
         P003D6_A81FunId = new int[1] ;
         P003D6_n81FunId = new bool[] {false} ;
         P003D6_A1039TarNro = new string[] {""} ;
         A1039TarNro = "";
         // The outer array's order matches cursor numbers 0 to 4 in pr_default.execute. The insert
         // and delete cursors return no columns, so their lists are empty. Each list's order must
         // match the buf indexes in getResults.
         pr_default = new DataStoreProvider(context, new psincronizamarcashorario__default(),
            new Object[][] {
                new Object[] {
               P003D2_A81FunId, P003D2_A395GHId, P003D2_n395GHId, P003D2_A118FunActEgr, P003D2_n118FunActEgr, P003D2_A85FunNom1, P003D2_n85FunNom1
               }
               , new Object[] {
               }
               , new Object[] {
               P003D4_A784MarHSal2, P003D4_A782MarHSal1, P003D4_A783MarHIng2, P003D4_A781MarHIng1, P003D4_A780MarFecha, P003D4_A81FunId, P003D4_A1107MarNroJorn
               }
               , new Object[] {
               }
               , new Object[] {
               P003D6_A81FunId, P003D6_n81FunId, P003D6_A1039TarNro
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Progress counter shared by both passes. It is reset to 100 before each pass so the first
      /// item sends a message.
      /// </summary>
      private short AV15Contador ;
      private short AV25MarNroJornada ;
      private short A1107MarNroJorn ;
      private int AV16FunIdDesde ;
      private int AV17FunIdHasta ;
      private int A81FunId ;
      private int AV8FunId ;
      private int GX_INS94 ;
      /// <summary>
      /// Holds A81FunId across the insert in the first pass.
      /// </summary>
      private int W81FunId ;
      private decimal A781MarHIng1 ;
      private decimal A782MarHSal1 ;
      private decimal A783MarHIng2 ;
      private decimal A784MarHSal2 ;
      private string AV19TarNroDesde ;
      private string AV20TarNroHasta ;
      private string AV27GHIdDesde ;
      private string AV28GHIdHasta ;
      private string scmdbuf ;
      private string A395GHId ;
      private string A118FunActEgr ;
      private string A85FunNom1 ;
      private string AV23GHId ;
      private string AV18TarNro ;
      private string Gx_msg ;
      /// <summary>
      /// Set to "S" by pleecronograma when a schedule was found; it is rewritten on every S111
      /// call.
      /// </summary>
      private string AV11Encontro ;
      /// <summary>
      /// "S" only when the found schedule has every checked field at zero.
      /// </summary>
      private string AV14EsLicencia ;
      private string Gx_emsg ;
      private string GXt_char1 ;
      private string A1039TarNro ;
      private DateTime AV12FecDesde ;
      private DateTime AV13FecHasta ;
      private DateTime AV24FecDesdeAux ;
      private DateTime AV10MarFecha ;
      private DateTime A780MarFecha ;
      /// <summary>
      /// Null flag for FunId. False in the insert and delete means FunId is sent as a value, not as
      /// null.
      /// </summary>
      private bool n81FunId ;
      private bool n395GHId ;
      private bool n118FunActEgr ;
      private bool n85FunNom1 ;
      /// <summary>
      /// S111 and S121 clear this flag on entry. executePrivate checks it after each call, and when
      /// it is set closes the open cursor and cleans up.
      /// </summary>
      private bool returnInSub ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private DateTime aP0_FecDesde ;
      private DateTime aP1_FecHasta ;
      private int aP2_FunIdDesde ;
      private int aP3_FunIdHasta ;
      private string aP4_TarNroDesde ;
      private string aP5_TarNroHasta ;
      private string aP6_GHIdDesde ;
      private string aP7_GHIdHasta ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that cursor 0 refills on each read. Cursor 2 uses the P003D4 set and
      /// cursor 4 the P003D6 set.
      /// </summary>
      private int[] P003D2_A81FunId ;
      private bool[] P003D2_n81FunId ;
      private string[] P003D2_A395GHId ;
      private bool[] P003D2_n395GHId ;
      private string[] P003D2_A118FunActEgr ;
      private bool[] P003D2_n118FunActEgr ;
      private string[] P003D2_A85FunNom1 ;
      private bool[] P003D2_n85FunNom1 ;
      private decimal[] P003D4_A784MarHSal2 ;
      private decimal[] P003D4_A782MarHSal1 ;
      private decimal[] P003D4_A783MarHIng2 ;
      private decimal[] P003D4_A781MarHIng1 ;
      private DateTime[] P003D4_A780MarFecha ;
      private int[] P003D4_A81FunId ;
      private bool[] P003D4_n81FunId ;
      private short[] P003D4_A1107MarNroJorn ;
      private int[] P003D6_A81FunId ;
      private bool[] P003D6_n81FunId ;
      private string[] P003D6_A1039TarNro ;
      private SdtSDTCronograma AV22SDTCronograma ;
   }

   public class psincronizamarcashorario__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so the cursor definitions are built once and shared by all instances.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// The position in this array sets the cursor number. Cursors 0, 2 and 4 are reads; 1 and 3
      /// are the insert and delete.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
       };
     }

     private void cursorDefinitions( )
     {
       // Builds the definitions lazily on the first getCursors call and reuses them afterwards.
       if ( def == null )
       {
          Object[] prmP003D2;
          prmP003D2 = new Object[] {
          new ParDef("@AV27GHIdDesde",GXType.Char,15,0) ,
          new ParDef("@AV28GHIdHasta",GXType.Char,15,0) ,
          new ParDef("@AV16FunIdDesde",GXType.Int32,9,0) ,
          new ParDef("@AV17FunIdHasta",GXType.Int32,9,0)
          };
          Object[] prmP003D3;
          prmP003D3 = new Object[] {
          new ParDef("@MarFecha",GXType.Date,8,0) ,
          new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
          new ParDef("@MarNroJorn",GXType.Int16,3,0) ,
          new ParDef("@MarHIng1",GXType.Decimal,4,2) ,
          new ParDef("@MarHSal1",GXType.Decimal,4,2) ,
          new ParDef("@MarHIng2",GXType.Decimal,4,2) ,
          new ParDef("@MarHSal2",GXType.Decimal,4,2)
          };
          Object[] prmP003D4;
          prmP003D4 = new Object[] {
          new ParDef("@AV12FecDesde",GXType.Date,8,0) ,
          new ParDef("@AV13FecHasta",GXType.Date,8,0)
          };
          Object[] prmP003D5;
          prmP003D5 = new Object[] {
          new ParDef("@MarFecha",GXType.Date,8,0) ,
          new ParDef("@FunId",GXType.Int32,9,0){Nullable=true} ,
          new ParDef("@MarNroJorn",GXType.Int16,3,0)
          };
          Object[] prmP003D6;
          prmP003D6 = new Object[] {
          new ParDef("@AV8FunId",GXType.Int32,9,0)
          };
          // P003D2 and P003D4 select FOR UPDATE, so the rows they read are locked while the loops
          // insert or delete Marcas rows.
          def= new CursorDef[] {
              new CursorDef("P003D2", "SELECT FunId, GHId, FunActEgr, FunNom1 FROM Funcionario WHERE (GHId >= @AV27GHIdDesde) AND (GHId <= @AV28GHIdHasta) AND (FunId >= @AV16FunIdDesde) AND (FunId <= @AV17FunIdHasta) ORDER BY GHId, FunNom1, FunId  FOR UPDATE OF FUNCIONARIO ",true, GxErrorMask.GX_NOMASK, false, this,prmP003D2,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P003D3", "INSERT INTO Marcas(MarFecha, FunId, MarNroJorn, MarHIng1, MarHSal1, MarHIng2, MarHSal2) VALUES(@MarFecha, @FunId, @MarNroJorn, @MarHIng1, @MarHSal1, @MarHIng2, @MarHSal2)", GxErrorMask.GX_NOMASK,prmP003D3)
             ,new CursorDef("P003D4", "SELECT MarHSal2, MarHSal1, MarHIng2, MarHIng1, MarFecha, FunId, MarNroJorn FROM Marcas WHERE (MarFecha >= @AV12FecDesde) AND (MarFecha <= @AV13FecHasta) ORDER BY FunId, MarFecha, MarNroJorn  FOR UPDATE OF Marcas ",true, GxErrorMask.GX_NOMASK, false, this,prmP003D4,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P003D5", "DELETE FROM Marcas  WHERE MarFecha = @MarFecha AND FunId = @FunId AND MarNroJorn = @MarNroJorn", GxErrorMask.GX_NOMASK,prmP003D5)
             ,new CursorDef("P003D6", "SELECT FunId, TarNro FROM FunTarea  WHERE FunId = @AV8FunId ORDER BY FunId ",true, GxErrorMask.GX_NOMASK, false, this,prmP003D6,100, GxCacheFrequency.OFF ,true,false )
          };
       }
    }

    /// <summary>
    /// Copies the current row's columns by position into the buffers bound in initialize. For
    /// cursor 0, the null flags of GHId, FunActEgr and FunNom1 follow each value.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((string[]) buf[1])[0] = rslt.getString(2, 10);
                ((bool[]) buf[2])[0] = rslt.wasNull(2);
                ((string[]) buf[3])[0] = rslt.getString(3, 1);
                ((bool[]) buf[4])[0] = rslt.wasNull(3);
                ((string[]) buf[5])[0] = rslt.getVarchar(4);
                ((bool[]) buf[6])[0] = rslt.wasNull(4);
                return;
             // The insert and delete cursors return no rows, so there is nothing to copy.
             case 1 :
                return;
             case 2 :
                ((decimal[]) buf[0])[0] = rslt.getDecimal(1);
                ((decimal[]) buf[1])[0] = rslt.getDecimal(2);
                ((decimal[]) buf[2])[0] = rslt.getDecimal(3);
                ((decimal[]) buf[3])[0] = rslt.getDecimal(4);
                ((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
                ((int[]) buf[5])[0] = rslt.getInt(6);
                ((short[]) buf[6])[0] = rslt.getShort(7);
                return;
             case 3 :
                return;
             // TarNro is read as fixed text of 30 characters, which S121 then compares against the
             // task bounds.
             case 4 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 30);
                return;
       }
    }

 }

}
