/*
 * Drops the database table whose name the caller passes in by running a DROP TABLE statement on
 * the default data store and then committing. Before the name is placed in the statement,
 * QuoteTableName splits it on dots outside quotes, unwraps parts written in square brackets or
 * double quotes, and wraps each nonempty part in square brackets with inner closing brackets
 * doubled. The three helper classes supply cursor tables for the three data stores the procedure
 * loads; all of them are empty, because the statement is built as text at run time and run through
 * a GxCommand.
 */
using System;
using System.Text;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class pdroptable : GXProcedure
   {
      public pdroptable( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
	 // All three data stores are looked up by name, but only the default one runs the statement.
	 dsTELLAVIO_MASTER = this.context.GetDataStore("TELLAVIO_MASTER");
	 dsMaster = this.context.GetDataStore("Master");
	 dsDefault = this.context.GetDataStore("Default");
	 
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pdroptable( IGxContext context )
      {
         this.context = context;
         IsMain = false;
	 dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
	 dsMaster = context.GetDataStore("Master");
	 dsDefault = context.GetDataStore("Default");
      }

      public void execute( string aP0_Tabla )
      {
         this.AV8Tabla = aP0_Tabla;
         initialize();
         executePrivate();
      }

      public void executeSubmit( string aP0_Tabla )
      {
         pdroptable objpdroptable;
         objpdroptable = new pdroptable();
         objpdroptable.AV8Tabla = aP0_Tabla;
         objpdroptable.context.SetSubmitInitialConfig(context);
         objpdroptable.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpdroptable);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((pdroptable)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // For the input dbo.[My Table], the statement becomes DROP TABLE [dbo].[My Table].
         cmdBuffer=" DROP TABLE "+QuoteTableName( AV8Tabla);
         RGZ = new GeneXus.Data.ADO.GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
         RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
         RGZ.ExecuteStmt();
         RGZ.Drop();
         // Commits on the default provider after the statement has run.
         context.CommitDataStores("pdroptable", pr_default);
         cleanup();
      }

      private static string QuoteTableName( string value )
      {
         // A null name is returned as null, and the concatenation then adds nothing after DROP
         // TABLE.
         if ( value == null )
         {
            return value;
         }
         // Outer whitespace is removed here, while whitespace inside brackets or quotes is kept.
         string name = value.Trim();
         StringBuilder result = new StringBuilder();
         StringBuilder part = new StringBuilder();
         bool inQuote = false;
         bool wasQuoted = false;
         // Holds the character that ends the current quoted run: a closing bracket after an
         // opening bracket, and a double quote after a double quote.
         char close = ']';
         for ( int i = 0 ; i < name.Length ; i++ )
         {
            char c = name[i];
            if ( inQuote )
            {
               if ( c == close )
               {
                  // A doubled closing character inside quotes stands for one literal character, so
                  // [a]]b] yields the part a]b.
                  if ( i + 1 < name.Length && name[i+1] == close )
                  {
                     part.Append(c);
                     i++;
                  }
                  else
                  {
                     inQuote = false;
                  }
               }
               else
               {
                  part.Append(c);
               }
            }
            else if ( c == '[' || c == '"' )
            {
               // A quoted run may start anywhere in a part, and text after its closing character
               // joins the same part up to the next dot.
               inQuote = true;
               wasQuoted = true;
               close = (c == '[') ? ']' : '"';
            }
            else if ( c == '.' )
            {
               // A dot outside quotes ends the current part; empty parts are dropped, but the dot
               // is still written, so a..b becomes [a]..[b].
               AppendQuotedPart(result, part, wasQuoted);
               result.Append('.');
               part.Length = 0;
               wasQuoted = false;
            }
            else
            {
               part.Append(c);
            }
         }
         AppendQuotedPart(result, part, wasQuoted);
         return result.ToString();
      }

      private static void AppendQuotedPart( StringBuilder result ,
                                            StringBuilder part ,
                                            bool wasQuoted )
      {
         // Only unquoted parts are trimmed, so leading or trailing spaces inside brackets or
         // quotes stay in the name.
         string text = wasQuoted ? part.ToString() : part.ToString().Trim();
         if ( text.Length > 0 )
         {
            // Closing brackets are doubled so the part cannot end the bracket early; the
            // double-quoted part "a]b" becomes [a]]b].
            result.Append('[').Append(text.Replace("]", "]]")).Append(']');
         }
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

      public override void initialize( )
      {
         cmdBuffer = "";
         // Each provider is given an empty cursor table, because no predefined cursor is used.
         pr_tellavio_master = new DataStoreProvider(context, new pdroptable__tellavio_master(),
            new Object[][] {
            }
         );
         pr_master = new DataStoreProvider(context, new pdroptable__master(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new pdroptable__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8Tabla ;
      private string cmdBuffer ;
      private IGxDataStore dsTELLAVIO_MASTER ;
      private IGxDataStore dsMaster ;
      private IGxDataStore dsDefault ;
      private GeneXus.Data.ADO.GxCommand RGZ ;
      private IDataStoreProvider pr_default ;
      private IDataStoreProvider pr_tellavio_master ;
      private IDataStoreProvider pr_master ;
   }

   /// <summary>
   /// Cursor helper for the store named in getDataStoreName; it has no cursors, so getCursors
   /// returns an empty array and getResults has nothing to read.
   /// </summary>
   public class pdroptable__tellavio_master : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
      }

      /// <summary>
      /// Static, so the empty definition array is built once and shared by every instance.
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

   /// <summary>
   /// Same empty cursor helper as the one above, for the store named in getDataStoreName.
   /// </summary>
   public class pdroptable__master : DataStoreHelperBase, IDataStoreHelper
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

   /// <summary>
   /// Empty cursor helper for the default store; unlike the other two, it does not override
   /// getDataStoreName.
   /// </summary>
   public class pdroptable__default : DataStoreHelperBase, IDataStoreHelper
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
