/*
 * Defines two write statements on the Parametr table for storing a numeric parameter value. Cursor
 * 0 updates ParValorNu for a ParTabla, ParParamet and ParIndice key, and cursor 1 inserts a new
 * row with that key and value, filling the other columns with an empty string, a fixed datetime
 * literal and an empty varbinary. Both definitions are built once into a static array, and
 * getResults does nothing because neither statement returns rows.
 */
using System ;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.ADO;
using GeneXus.Data;
namespace GeneXus.Programs {
   public class ppargnd__default :  DataStoreHelperBase , IDataStoreHelper
   {
      private static CursorDef[] def;

      public  ICursor[] getCursors( )
      {
          cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new UpdateCursor(def[1])
       };
    }

    private  void cursorDefinitions( )
    {
      if ( def == null )
      {
        Object[] prmP000J2;
        prmP000J2 = new Object[] {
        new ParDef("@ParValorNu",GXType.Number, 18,5) ,
        new ParDef("@ParTabla",GXType.VarChar, 10,0) ,
        new ParDef("@ParParamet",GXType.VarChar, 10,0) ,
        new ParDef("@ParIndice",GXType.Int16, 3,0)
        };
        Object[] prmP000J3;
        // Holds the same four values as the update, reordered to match the INSERT placeholders,
        // with ParValorNu last.
        prmP000J3 = new Object[] {
        new ParDef("@ParTabla",GXType.VarChar, 10,0) ,
        new ParDef("@ParParamet",GXType.VarChar, 10,0) ,
        new ParDef("@ParIndice",GXType.Int16, 3,0) ,
        new ParDef("@ParValorNu",GXType.Number, 18,5)
        };
        def= new CursorDef[] {
            new CursorDef("P000J2", "UPDATE [Parametr] SET [ParValorNu]=@ParValorNu  WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = @ParIndice", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP000J2)
           ,new CursorDef("P000J3", "INSERT INTO [Parametr]([ParTabla], [ParParamet], [ParIndice], [ParValorNu], [ParValorCa], [ParValorFe], [ParBinario]) VALUES(@ParTabla, @ParParamet, @ParIndice, @ParValorNu, '', convert( DATETIME, '17530101', 112 ), CONVERT(varbinary(1), ''))", GxErrorMask.GX_NOMASK,prmP000J3)
        };
      }
   }

   public  void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
   {
   }

}

}
