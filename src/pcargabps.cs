/*
 * Writes rate values into rows of a table named by the caller. pcargabps reads every row of
 * [#GenInf01] and, for each row whose FunApoBPS is nonzero, looks up four rates and runs one
 * UPDATE per requested column, keyed by the row's Id. The caller passes the table name, an array
 * of column labels and how many labels to check; only four exact labels lead to updates. The three
 * pcargabps__ helper classes give cursor definitions to the data store providers built in
 * initialize, and only the default one defines a query. pdtocaaaammdd is separate: it turns a date
 * into a year-first text, or an empty string for the minimum date.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Threading;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Metadata;
namespace GeneXus.Programs {
/// <summary>
/// Each call runs in order: a constructor sets the context, execute copies arguments into fields,
/// initialize binds buffers and providers, and executePrivate does the work and ends with cleanup.
/// </summary>
public class pcargabps : GXProcedure
{
   /// <summary>
   /// Standalone use: builds its own context and loads the data stores. IsMain is true, so cleanup
   /// closes this context's connections.
   /// </summary>
   public pcargabps( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   /// <summary>
   /// Nested use: shares the caller's context, and IsMain is false so cleanup leaves the caller's
   /// connections open.
   /// </summary>
   public pcargabps( IGxContext context )
   {
      this.context = context;
      IsMain = false;
      dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
      dsMaster = context.GetDataStore("Master");
      dsDefault = context.GetDataStore("Default");
   }

   /// <summary>
   /// aP2_Ind is how many leading entries of aP1_vecCamDes are checked. It must not exceed the
   /// array length, and zero or less means no entry is checked. The array is handed back through
   /// ref after the run.
   /// </summary>
   public void execute( string aP0_Tabla ,
                        ref string[] aP1_vecCamDes ,
                        short aP2_Ind )
   {
      this.AV10Tabla = aP0_Tabla;
      this.AV16vecCamDes = aP1_vecCamDes;
      this.AV8Ind = aP2_Ind;
      initialize();
      executePrivate();
      aP1_vecCamDes=this.AV16vecCamDes;
   }

   /// <summary>
   /// Copies the arguments into a fresh instance and queues its run on the thread pool, returning
   /// without waiting. The ref array is then assigned from this instance's field, not from the
   /// queued one.
   /// </summary>
   public void executeSubmit( string aP0_Tabla ,
                              ref string[] aP1_vecCamDes ,
                              short aP2_Ind )
   {
      pcargabps objpcargabps;
      objpcargabps = new pcargabps();
      objpcargabps.AV10Tabla = aP0_Tabla;
      objpcargabps.AV16vecCamDes = aP1_vecCamDes;
      objpcargabps.AV8Ind = aP2_Ind;
      objpcargabps.context.SetSubmitInitialConfig(context);
      objpcargabps.initialize();
      ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpcargabps));
      aP1_vecCamDes=this.AV16vecCamDes;
   }

   /// <summary>
   /// Runs on the pool thread. Any exception is written to the event log under "PlanCapacitacion"
   /// and then rethrown.
   /// </summary>
   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((pcargabps)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("PlanCapacitacion", e);
         throw ;
      }
   }

   void executePrivate( )
   {
      /* Using cursor P00962 */
      pr_default.execute(0);
      // Status 101 on cursor 0 ends the loop. Each pass reads the current row from the
      // single-element buffers that getResults fills.
      while ( (pr_default.getStatus(0) != 101) )
      {
         A81FunId = P00962_A81FunId[0];
         n81FunId = P00962_n81FunId[0];
         A124FunApoBPS = P00962_A124FunApoBPS[0];
         n124FunApoBPS = P00962_n124FunApoBPS[0];
         A1412Id = P00962_A1412Id[0];
         n1412Id = P00962_n1412Id[0];
         // Rows with FunApoBPS equal to 0 are skipped. The table-name check runs again for every
         // row, so a rejected name still lets the cursor run over all rows with no updates.
         if ( ! (0==A124FunApoBPS) && IsSafeTableName( AV10Tabla) )
         {
            // Separate temporaries are passed by ref for each lookup, so anything the callee
            // writes back into them cannot change the keys of the next call.
            GXt_char1 = "Configur";
            GXt_char2 = "TASABPS";
            // The fourth ref argument receives the value used as the rate for the matching column
            // below. FunApoBPS is passed along with the two keys, so each row can get its own
            // rates.
            new pparlnd(context ).execute( ref  GXt_char1, ref  GXt_char2, ref  A124FunApoBPS, ref  AV11TasaApoBPS) ;
            GXt_char3 = "Configur";
            GXt_char4 = "TASAFONASA";
            new pparlnd(context ).execute( ref  GXt_char3, ref  GXt_char4, ref  A124FunApoBPS, ref  AV12TasaApoFONASA) ;
            GXt_char5 = "Configur";
            GXt_char6 = "TASAFRL";
            new pparlnd(context ).execute( ref  GXt_char5, ref  GXt_char6, ref  A124FunApoBPS, ref  AV13TasaApoFRL) ;
            GXt_char7 = "Configur";
            GXt_char8 = "TASAMONGRA";
            new pparlnd(context ).execute( ref  GXt_char7, ref  GXt_char8, ref  A124FunApoBPS, ref  AV14TasaApoMG) ;
            AV15x = 1;
            // Checks labels 1 through AV8Ind, reading the zero-based array at AV15x-1. A label
            // that repeats causes a repeated UPDATE with the same value.
            while ( AV15x <= AV8Ind )
            {
               // Labels must match exactly, accents and case included. Any other label is ignored.
               if ( StringUtil.StrCmp(AV16vecCamDes[AV15x-1], "Tasa montepío patronal") == 0 )
               {
                  // The rate is formatted with Str(value, 7, 4) and trimmed, so a rate of 7.5
                  // becomes "7.5000". The Id is formatted with no decimals, so 42 gives "WHERE Id
                  // = 42".
                  AV9Sql = "UPDATE " + StringUtil.Trim( AV10Tabla) + " SET [Tasa montepío patronal] = " + StringUtil.Trim( StringUtil.Str( AV11TasaApoBPS, 7, 4)) + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
                  /* Using cursor RGZ */
                  cmdBuffer=" "+AV9Sql;
                  // A new command is built for each statement and dropped right after it runs, so
                  // nothing stays open between iterations.
                  RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  // Each UPDATE is committed on its own. If a later statement fails, the rows
                  // already written stay changed.
                  context.CommitDataStores( "pcargabps",pr_default);
               }
               else if ( StringUtil.StrCmp(AV16vecCamDes[AV15x-1], "Tasa FONASA patronal") == 0 )
               {
                  AV9Sql = "UPDATE " + StringUtil.Trim( AV10Tabla) + " SET [Tasa FONASA patronal] = " + StringUtil.Trim( StringUtil.Str( AV12TasaApoFONASA, 7, 4)) + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
                  /* Using cursor RGZ1 */
                  cmdBuffer=" "+AV9Sql;
                  RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  context.CommitDataStores( "pcargabps",pr_default);
               }
               else if ( StringUtil.StrCmp(AV16vecCamDes[AV15x-1], "Tasa FRL patronal") == 0 )
               {
                  AV9Sql = "UPDATE " + StringUtil.Trim( AV10Tabla) + " SET [Tasa FRL patronal] = " + StringUtil.Trim( StringUtil.Str( AV13TasaApoFRL, 7, 4)) + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
                  /* Using cursor RGZ2 */
                  cmdBuffer=" "+AV9Sql;
                  RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  context.CommitDataStores( "pcargabps",pr_default);
               }
               else if ( StringUtil.StrCmp(AV16vecCamDes[AV15x-1], "Tasa montepío gradual patronal") == 0 )
               {
                  AV9Sql = "UPDATE " + StringUtil.Trim( AV10Tabla) + " SET [Tasa montepío gradual patronal] = " + StringUtil.Trim( StringUtil.Str( AV14TasaApoMG, 7, 4)) + " WHERE Id = " + StringUtil.Trim( StringUtil.Str( (decimal)(A1412Id), 10, 0));
                  /* Using cursor RGZ3 */
                  cmdBuffer=" "+AV9Sql;
                  RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
                  RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
                  RGZ.ExecuteStmt();
                  RGZ.Drop();
                  context.CommitDataStores( "pcargabps",pr_default);
               }
               AV15x = (short)(AV15x+1);
            }
         }
         // The cursor moves on only after every requested label for the current row has been
         // handled.
         pr_default.readNext(0);
      }
      pr_default.close(0);
      cleanup();
   }

   /// <summary>
   /// Accepts only a non-empty name whose trimmed characters are all letters, digits, '_', '#',
   /// '.', '[' or ']'. For example "dbo.[#Tmp1]" passes, while "a b" and "x;y" fail because of the
   /// space and the semicolon.
   /// </summary>
   private static bool IsSafeTableName( String name )
   {
      if ( String.IsNullOrEmpty( name) )
      {
         return false ;
      }
      foreach ( char c in name.Trim() )
      {
         // Char.IsLetterOrDigit accepts Unicode letters and digits, not just ASCII.
         if ( ! ( Char.IsLetterOrDigit( c) || c == '_' || c == '#' || c == '.' || c == '[' || c == ']' ) )
         {
            return false ;
         }
      }
      return true ;
   }

   /// <summary>
   /// Closes connections only when this instance created its own context. ExitApp then ends the
   /// procedure.
   /// </summary>
   public override void cleanup( )
   {
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections() ;
      }
      ExitApp();
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// Must run before executePrivate, because pr_default is bound here to the P00962 arrays that
   /// getResults fills. Those arrays hold one row at a time.
   /// </summary>
   public override void initialize( )
   {
      scmdbuf = "";
      P00962_A81FunId = new int[1] ;
      P00962_n81FunId = new bool[] {false} ;
      P00962_A124FunApoBPS = new short[1] ;
      P00962_n124FunApoBPS = new bool[] {false} ;
      P00962_A1412Id = new long[1] ;
      P00962_n1412Id = new bool[] {false} ;
      GXt_char1 = "";
      GXt_char2 = "";
      GXt_char3 = "";
      GXt_char4 = "";
      GXt_char5 = "";
      GXt_char6 = "";
      GXt_char7 = "";
      GXt_char8 = "";
      AV9Sql = "";
      cmdBuffer="";
      pr_tellavio_master = new DataStoreProvider(context, new pcargabps__tellavio_master(),
         new Object[][] {
         }
      );
      pr_master = new DataStoreProvider(context, new pcargabps__master(),
         new Object[][] {
         }
      );
      // The order of the arrays in this list must match the buf indexes that
      // pcargabps__default.getResults writes: value and null flag for FunId, FunApoBPS and Id.
      pr_default = new DataStoreProvider(context, new pcargabps__default(),
         new Object[][] {
             new Object[] {
            P00962_A81FunId, P00962_n81FunId, P00962_A124FunApoBPS, P00962_n124FunApoBPS, P00962_A1412Id, P00962_n1412Id
            }
         }
      );
      context.Gx_err = 0;
   }

   private short AV8Ind ;
   private short A124FunApoBPS ;
   private short AV15x ;
   private int A81FunId ;
   private long A1412Id ;
   private decimal AV11TasaApoBPS ;
   private decimal AV12TasaApoFONASA ;
   private decimal AV13TasaApoFRL ;
   private decimal AV14TasaApoMG ;
   private String AV10Tabla ;
   private String scmdbuf ;
   private String GXt_char1 ;
   private String GXt_char2 ;
   private String GXt_char3 ;
   private String GXt_char4 ;
   private String GXt_char5 ;
   private String GXt_char6 ;
   private String GXt_char7 ;
   private String GXt_char8 ;
   private String AV9Sql ;
   private String cmdBuffer ;
   private bool n81FunId ;
   private bool n124FunApoBPS ;
   private bool n1412Id ;
   private String[] aP1_vecCamDes ;
   private IGxDataStore dsTELLAVIO_MASTER ;
   private IGxDataStore dsMaster ;
   private IGxDataStore dsDefault ;
   private String[] AV16vecCamDes ;
   private IDataStoreProvider pr_default ;
   private int[] P00962_A81FunId ;
   private bool[] P00962_n81FunId ;
   private short[] P00962_A124FunApoBPS ;
   private bool[] P00962_n124FunApoBPS ;
   private long[] P00962_A1412Id ;
   private bool[] P00962_n1412Id ;
   private GxCommand RGZ ;
   private IDataStoreProvider pr_tellavio_master ;
   private IDataStoreProvider pr_master ;
}

/// <summary>
/// Gives the TELLAVIO_MASTER provider an empty cursor set.
/// </summary>
public class pcargabps__tellavio_master : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
      };
   }

   /// <summary>
   /// def is static, so it is built once and shared by every instance of this helper.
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
      }
   }

   public override string getDataStoreName( )
   {
      return "TELLAVIO_MASTER";
   }

}

public class pcargabps__master : DataStoreHelperBase, IDataStoreHelper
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
      }
   }

   public override string getDataStoreName( )
   {
      return "MASTER";
   }

}

/// <summary>
/// Supplies the only real cursor: a read of all rows from [#GenInf01] with no parameters, using
/// NOLOCK.
/// </summary>
public class pcargabps__default : DataStoreHelperBase, IDataStoreHelper
{
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
     };
   }

   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP00962;
         prmP00962 = new Object[] {
         };
         // The cursor has no WHERE clause. Filtering on FunApoBPS is done in executePrivate.
         def = new CursorDef[] {
             new CursorDef("P00962", "SELECT [FunId], [FunApoBPS], [Id] FROM [#GenInf01] WITH (NOLOCK) ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00962,100, GxCacheFrequency.OFF ,true,false )
         };
      }
   }

   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Columns 1 to 3 map to FunId, FunApoBPS and Id. Each value is paired with its wasNull
            // flag.
            case 0 :
               ((int[]) buf[0])[0] = rslt.getInt(1);
               ((bool[]) buf[1])[0] = rslt.wasNull(1);
               ((short[]) buf[2])[0] = rslt.getShort(2);
               ((bool[]) buf[3])[0] = rslt.wasNull(2);
               ((long[]) buf[4])[0] = rslt.getLong(3);
               ((bool[]) buf[5])[0] = rslt.wasNull(3);
               break;
      }
   }

}

/// <summary>
/// Turns a date into text: four-digit year first, then two two-character pieces taken from the DToC
/// text of the date.
/// </summary>
public class pdtocaaaammdd : GXProcedure
{
   public pdtocaaaammdd( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true;
      context.SetDefaultTheme("FennovanCarmine");
   }

   public pdtocaaaammdd( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void execute( ref DateTime aP0_fecha ,
                        ref String aP1_aaaammdd )
   {
      this.AV8fecha = aP0_fecha;
      this.AV9aaaammdd = aP1_aaaammdd;
      initialize();
      executePrivate();
      aP0_fecha=this.AV8fecha;
      aP1_aaaammdd=this.AV9aaaammdd;
   }

   /// <summary>
   /// Function-style call. It passes the aP1_aaaammdd field as the ref output and returns the
   /// result that execute leaves in AV9aaaammdd.
   /// </summary>
   public String executeUdp( ref DateTime aP0_fecha )
   {
      execute(ref aP0_fecha, ref aP1_aaaammdd);
      return AV9aaaammdd ;
   }

   /// <summary>
   /// Queues the conversion on another instance and returns at once. The ref values are set from
   /// this instance's own fields.
   /// </summary>
   public void executeSubmit( ref DateTime aP0_fecha ,
                              ref String aP1_aaaammdd )
   {
      pdtocaaaammdd objpdtocaaaammdd;
      objpdtocaaaammdd = new pdtocaaaammdd();
      objpdtocaaaammdd.AV8fecha = aP0_fecha;
      objpdtocaaaammdd.AV9aaaammdd = aP1_aaaammdd;
      objpdtocaaaammdd.context.SetSubmitInitialConfig(context);
      objpdtocaaaammdd.initialize();
      ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpdtocaaaammdd));
      aP0_fecha=this.AV8fecha;
      aP1_aaaammdd=this.AV9aaaammdd;
   }

   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((pdtocaaaammdd)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("PlanCapacitacion", e);
         throw ;
      }
   }

   void executePrivate( )
   {
      // The minimum DateTime acts as an empty date and yields an empty string.
      if ( DateTime.MinValue == AV8fecha )
      {
         AV9aaaammdd = "";
      }
      else
      {
         // The year is padded to 4 characters. Characters 4–5 and then 1–2 of DToC(fecha, 2, "/")
         // follow it, so the order depends on the layout that DToC gives for format 2.
         AV9aaaammdd = StringUtil.Str( (decimal)(DateTimeUtil.Year( AV8fecha)), 4, 0) + StringUtil.Substring( context.localUtil.DToC( AV8fecha, 2, "/"), 4, 2) + StringUtil.Substring( context.localUtil.DToC( AV8fecha, 2, "/"), 1, 2);
      }
      cleanup();
   }

   public override void cleanup( )
   {
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections() ;
      }
      ExitApp();
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// The procedure uses no cursors, so the only setup is clearing the error code.
   /// </summary>
   public override void initialize( )
   {
      context.Gx_err = 0;
   }

   private DateTime AV8fecha ;
   private String aP1_aaaammdd ;
   private DateTime aP0_fecha ;
   private String AV9aaaammdd ;
}
}
