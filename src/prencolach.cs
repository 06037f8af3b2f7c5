using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Renames the accumulator columns of a temporary table to their descriptions. It handles one
   /// column for each "ACH"-prefixed entry of the name vector, then writes the new name back into
   /// that entry.
   /// </summary>
   public class prencolach : GXProcedure
   {
      /// <summary>
      /// Standalone entry point. It builds its own context and loads the data stores, so IsMain
      /// tells cleanup to close those connections at the end.
      /// </summary>
      public prencolach( )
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
      /// Entry point when called from another procedure. It shares the caller's context, and IsMain
      /// false leaves the caller's connections open.
      /// </summary>
      public prencolach( IGxContext context )
      {
         this.context = context;
         IsMain = false;
	 dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
	 dsMaster = context.GetDataStore("Master");
	 dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Only the first aP2_Cant entries of aP1_VecCamDes are examined. aP2_Cant must not exceed
      /// the array length, or the indexing throws.
      /// </summary>
      public void execute( string aP0_Tabla ,
                           ref string[] aP1_VecCamDes ,
                           short aP2_Cant )
      {
         this.AV9Tabla = aP0_Tabla;
         this.AV10VecCamDes = aP1_VecCamDes;
         this.AV11Cant = aP2_Cant;
         initialize();
         executePrivate();
         aP1_VecCamDes=this.AV10VecCamDes;
      }

      public void executeSubmit( string aP0_Tabla ,
                                 ref string[] aP1_VecCamDes ,
                                 short aP2_Cant )
      {
         prencolach objprencolach;
         objprencolach = new prencolach();
         objprencolach.AV9Tabla = aP0_Tabla;
         objprencolach.AV10VecCamDes = aP1_VecCamDes;
         objprencolach.AV11Cant = aP2_Cant;
         objprencolach.context.SetSubmitInitialConfig(context);
         objprencolach.initialize();
         // The worker holds the same array reference. Its entries are rewritten in place when the
         // queued run reaches them, not by the time this method returns.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprencolach);
         aP1_VecCamDes=objprencolach.AV10VecCamDes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prencolach)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The failure is logged and then rethrown, so it is not swallowed on the pool thread.
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         new get_sdtglobal(context ).execute( out  AV16SDTGlobal) ;
         AV15Base = AV16SDTGlobal.gxTpr_Base;
         AV12x = 1;
         // The counter is 1-based, so every access subtracts one. A count of zero or less skips
         // the loop and renames nothing.
         while ( AV12x <= AV11Cant )
         {
            // "ACHCC" is tested before "ACH" because every "ACHCC" entry also starts with "ACH".
            // Swapping the tests would send those entries through the other branch, with the wrong
            // offset and the wrong flag.
            if ( StringUtil.StrCmp(StringUtil.Substring( AV10VecCamDes[AV12x-1], 1, 5), "ACHCC") == 0 )
            {
               // Substring is 1-based, so "ACHCC7" yields 7 from character 6 on. A tail that is
               // not numeric gives whatever Val returns, truncated to short.
               AV13Ind = (short)(NumberUtil.Val( StringUtil.Substring( AV10VecCamDes[AV12x-1], 6, 100), "."));
               GXt_char1 = "N";
               // Flag "N" goes with the ACHCC form and "S" with the plain form. The description
               // comes back in AV14AcuDesc.
               new pdescach(context ).execute( ref  AV13Ind, ref  GXt_char1, ref  AV14AcuDesc) ;
               // The table lives in tempdb, so sp_rename has to run from TEMPDB. The same batch
               // then switches back to the base read from the global SDT.
               AV8Sql = "USE TEMPDB" + StringUtil.NewLine( );
               // Quotes are doubled in the table name, old name and new name because all three sit
               // inside string literals. The old name is also bracketed as a column reference.
               AV8Sql = AV8Sql + "EXEC sp_rename '" + SqlLiteral( StringUtil.Trim( AV9Tabla)) + ".[" + SqlLiteral( StringUtil.Trim( AV10VecCamDes[AV12x-1])) + "]', '" + SqlLiteral( StringUtil.Trim( AV14AcuDesc)) + "', 'COLUMN'";
               AV8Sql = AV8Sql + "USE " + StringUtil.Trim( AV15Base);
               cmdBuffer=" "+AV8Sql;
               RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
               RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
               RGZ.ExecuteStmt();
               RGZ.Drop();
               context.CommitDataStores("prencolach", pr_default);
               // Keeps the vector in step with the renamed column, so later steps find it under
               // its description.
               AV10VecCamDes[AV12x-1] = StringUtil.Trim( AV14AcuDesc);
            }
            else
            {
               if ( StringUtil.StrCmp(StringUtil.Substring( AV10VecCamDes[AV12x-1], 1, 3), "ACH") == 0 )
               {
                  // "ACH12" yields 12 from character 4 on.
                  AV13Ind = (short)(NumberUtil.Val( StringUtil.Substring( AV10VecCamDes[AV12x-1], 4, 100), "."));
                  GXt_char1 = "S";
                  new pdescach(context ).execute( ref  AV13Ind, ref  GXt_char1, ref  AV14AcuDesc) ;
                  AV8Sql = "USE TEMPDB" + StringUtil.NewLine( );
                  AV8Sql = AV8Sql + "EXEC sp_rename '" + SqlLiteral( StringUtil.Trim( AV9Tabla)) + ".[" + SqlLiteral( StringUtil.Trim( AV10VecCamDes[AV12x-1])) + "]', '" + SqlLiteral( StringUtil.Trim( AV14AcuDesc)) + "', 'COLUMN'";
                  AV8Sql = AV8Sql + "USE " + StringUtil.Trim( AV15Base);
                  cmdBuffer=" "+AV8Sql;
                  RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  context.CommitDataStores("prencolach", pr_default);
                  AV10VecCamDes[AV12x-1] = StringUtil.Trim( AV14AcuDesc);
               }
            }
            AV12x = (short)(AV12x+1);
         }
         cleanup();
      }

      /// <summary>
      /// Doubles single quotes for a T-SQL string literal, so a'b becomes a''b. Null passes through
      /// unchanged.
      /// </summary>
      private static string SqlLiteral( string value )
      {
         return (value == null) ? value : value.Replace("'", "''");
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this instance created the context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV16SDTGlobal = new SdtsdtGlobal(context);
         AV15Base = "";
         AV14AcuDesc = "";
         AV8Sql = "";
         cmdBuffer = "";
         GXt_char1 = "";
         // No cursors are defined. Every statement in this procedure is a GxCommand built at run
         // time.
         pr_tellavio_master = new DataStoreProvider(context, new prencolach__tellavio_master(),
            new Object[][] {
            }
         );
         pr_master = new DataStoreProvider(context, new prencolach__master(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new prencolach__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV11Cant ;
      private short AV12x ;
      private short AV13Ind ;
      private string AV9Tabla ;
      private string[] AV10VecCamDes ;
      private string AV15Base ;
      private string AV14AcuDesc ;
      private string AV8Sql ;
      private string cmdBuffer ;
      private string GXt_char1 ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private string[] aP1_VecCamDes ;
      private GeneXus.Data.ADO.GxCommand RGZ ;
      private IDataStoreProvider pr_default ;
      private IDataStoreProvider pr_tellavio_master ;
      private IDataStoreProvider pr_master ;
      private SdtsdtGlobal AV16SDTGlobal ;
   }

   /// <summary>
   /// Empty cursor helper required for each data store the procedure declares. getCursors returns
   /// no cursors, and getResults has nothing to read.
   /// </summary>
   public class prencolach__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Static, so it is built once and shared by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
            break;
         }
      }

      public override string getDataStoreName( )
      {
         return "TELLAVIO_MASTER";
      }

   }

   public class prencolach__master : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
            break;
         }
      }

      public override string getDataStoreName( )
      {
         return "MASTER";
      }

   }

   public class prencolach__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
            break;
         }
      }

   }

}
