/*
 * Runs an ALTER TABLE ... ALTER COLUMN on the default data store for each listed column whose
 * CamId has a fixed target type, and commits at the end. The caller passes the table name,
 * parallel arrays of CamIds and column names, and the count of entries to process. executePrivate
 * walks the entries in order, picks a type from the CamId, builds and runs one statement per typed
 * column, and skips the rest. The master and default providers are created with no cursors;
 * pr_default is only used for the commit.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Stored Procedure: pmodtipocolumna. After the extraction, sets the type of the result table's columns
   /// that later procedures fill: varchar(50) for the totals' mark [*] (CamId 99), decimal(15,4) for the
   /// leave days (143-152), historical accumulators (400-499, 901-998) and BSE/BPS rates (622, 623, 644-646).
   /// </summary>
   public class pmodtipocolumna : GXProcedure
   {
      public pmodtipocolumna( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pmodtipocolumna( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsMaster = context.GetDataStore("Master");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// aP1_VecCamId and aP2_VecCamDes must be parallel and hold at least aP3_Ind entries, because
      /// entry i of each array is read together.
      /// </summary>
      public void execute( string aP0_Tabla ,
                           short[] aP1_VecCamId ,
                           string[] aP2_VecCamDes ,
                           short aP3_Ind )
      {
         this.AV8Tabla = aP0_Tabla;
         this.AV9VecCamId = aP1_VecCamId;
         this.AV10VecCamDes = aP2_VecCamDes;
         this.AV11Ind = aP3_Ind;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_Tabla ,
                                 short[] aP1_VecCamId ,
                                 string[] aP2_VecCamDes ,
                                 short aP3_Ind )
      {
         pmodtipocolumna objpmodtipocolumna;
         objpmodtipocolumna = new pmodtipocolumna();
         objpmodtipocolumna.AV8Tabla = aP0_Tabla;
         objpmodtipocolumna.AV9VecCamId = aP1_VecCamId;
         objpmodtipocolumna.AV10VecCamDes = aP2_VecCamDes;
         objpmodtipocolumna.AV11Ind = aP3_Ind;
         objpmodtipocolumna.context.SetSubmitInitialConfig(context);
         objpmodtipocolumna.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpmodtipocolumna);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pmodtipocolumna)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // The counter is 1-based, and each read subtracts one; an aP3_Ind of zero or less skips
         // the loop and only the commit runs.
         AV12i = 1;
         while ( AV12i <= AV11Ind )
         {
            AV13CamId = AV9VecCamId[AV12i-1];
            // Reset for each entry, so a CamId outside every listed range leaves the type empty
            // and no statement is issued for that column.
            AV14Tipo = "";
            if ( AV13CamId == 99 )
            {
               AV14Tipo = "varchar(50)";
            }
            else if ( ( ( AV13CamId >= 143 ) && ( AV13CamId <= 152 ) ) || ( ( AV13CamId >= 400 ) && ( AV13CamId <= 499 ) ) || ( ( AV13CamId >= 901 ) && ( AV13CamId <= 998 ) ) || ( AV13CamId == 622 ) || ( AV13CamId == 623 ) || ( ( AV13CamId >= 644 ) && ( AV13CamId <= 646 ) ) )
            {
               AV14Tipo = "decimal(15,4)";
            }
            // Worked example: with the table RES, a CamId of 143 and a column name of Dias, the
            // buffer becomes " alter table RES alter column [Dias] decimal(15,4)"; a CamId of 200
            // matches no branch and is skipped.
            if ( StringUtil.StrCmp(AV14Tipo, "") != 0 )
            {
               // Both the table name and the column name are trimmed, and the column name is
               // wrapped in square brackets so names with spaces still parse.
               cmdBuffer=" alter table "+StringUtil.Trim( AV8Tabla)+" alter column ["+StringUtil.Trim( AV10VecCamDes[AV12i-1])+"] "+AV14Tipo;
               RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               // Each statement is executed and its command dropped right away, before the next
               // entry is processed.
               RGZ.ExecuteStmt();
               RGZ.Drop();
            }
            // The counter is a short, so it must stay within short range; aP3_Ind is itself a
            // short, which keeps the loop bound inside that range.
            AV12i = (short)(AV12i+1);
         }
         // A single commit covers every ALTER issued in the loop.
         context.CommitDataStores("pmodtipocolumna", pr_default);
         cleanup();
      }

      public override void cleanup( )
      {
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
      /// Both providers get empty cursor lists, since all of the work goes through direct GxCommand
      /// statements.
      /// </summary>
      public override void initialize( )
      {
         AV14Tipo = "";
         cmdBuffer = "";
         pr_master = new DataStoreProvider(context, new pmodtipocolumna__master(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new pmodtipocolumna__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11Ind ;
      private short AV12i ;
      private short AV13CamId ;
      private short[] AV9VecCamId ;
      private string AV8Tabla ;
      private string[] AV10VecCamDes ;
      private string AV14Tipo ;
      private string cmdBuffer ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_master ;
      private IDataStoreProvider pr_default ;
      private GxCommand RGZ ;
   }

}
