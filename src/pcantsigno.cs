/*
 * Returns a quantity signed to match an amount: the result has the magnitude of cant and, when
 * both values are nonzero, the sign of imp. When the amount is zero, a type code picks the sign
 * instead. execute copies the ref arguments into fields, runs executePrivate and copies them back.
 * executeUdp returns just the result, and executeSubmit runs a new instance on the thread pool
 * without waiting.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class pcantsigno : GXProcedure
   {
      public override void initialize( )
      {
         context.Gx_err = 0;
         return  ;
      }

      public pcantsigno( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("FennovanCarmine");
      }

      public pcantsigno( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref decimal aP0_cant ,
                           ref decimal aP1_imp ,
                           ref short aP2_ConTipo ,
                           ref decimal aP3_cants )
      {
         this.AV8cant = aP0_cant;
         this.AV9imp = aP1_imp;
         this.AV11ConTipo = aP2_ConTipo;
         this.AV10cants = aP3_cants;
         initialize();
         executePrivate();
         aP0_cant=this.AV8cant;
         aP1_imp=this.AV9imp;
         aP2_ConTipo=this.AV11ConTipo;
         aP3_cants=this.AV10cants;
      }

      public decimal executeUdp( ref decimal aP0_cant ,
                                 ref decimal aP1_imp ,
                                 ref short aP2_ConTipo )
      {
         // The private aP3_cants field fills the fourth ref slot; executePrivate overwrites its
         // incoming value on every path.
         this.execute(ref aP0_cant, ref aP1_imp, ref aP2_ConTipo, ref aP3_cants);
         return AV10cants ;
      }

      public void executeSubmit( ref decimal aP0_cant ,
                                 ref decimal aP1_imp ,
                                 ref short aP2_ConTipo ,
                                 ref decimal aP3_cants )
      {
         pcantsigno objpcantsigno;
         objpcantsigno = new pcantsigno();
         objpcantsigno.AV8cant = aP0_cant;
         objpcantsigno.AV9imp = aP1_imp;
         objpcantsigno.AV11ConTipo = aP2_ConTipo;
         objpcantsigno.AV10cants = aP3_cants;
         objpcantsigno.context.SetSubmitInitialConfig(context);
         objpcantsigno.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpcantsigno));
         aP0_cant=this.AV8cant;
         aP1_imp=this.AV9imp;
         aP2_ConTipo=this.AV11ConTipo;
         aP3_cants=this.AV10cants;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcantsigno)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion",e);
            throw;
         }
      }

      void executePrivate( )
      {
         // A zero quantity always gives zero, whatever the amount and type.
         if ( ( AV8cant == Convert.ToDecimal( 0 )) )
         {
            AV10cants = 0 ;
         }
         else if ( ( AV9imp == Convert.ToDecimal( 0 )) )
         {
            // With a zero amount, type codes 0, 1 and 4 keep the quantity's own sign and every
            // other code flips it; for example, cant 3 with type 2 gives -3.
            if ( (AV11ConTipo==1) || (AV11ConTipo==0) || (AV11ConTipo==4) )
            {
               AV10cants = AV8cant ;
            }
            else
            {
               AV10cants = (decimal)(-(AV8cant)) ;
            }
         }
         else if ( ( ( AV9imp > Convert.ToDecimal( 0 )) && ( AV8cant > Convert.ToDecimal( 0 ))) || ( ( AV9imp < Convert.ToDecimal( 0 )) && ( AV8cant < Convert.ToDecimal( 0 ))) )
         {
            // Both values have the same sign, so cant is returned unchanged; for example, cant -3
            // with imp -10 gives -3.
            AV10cants = AV8cant ;
         }
         else if ( ( ( AV9imp < Convert.ToDecimal( 0 )) && ( AV8cant > Convert.ToDecimal( 0 ))) || ( ( AV9imp > Convert.ToDecimal( 0 )) && ( AV8cant < Convert.ToDecimal( 0 ))) )
         {
            // The signs differ, so cant is negated; for example, cant 5 with imp -20 gives -5.
            // With the branches above, every combination of cant and imp is covered, so the result
            // is always assigned.
            AV10cants = (decimal)(-(AV8cant)) ;
         }
         // Connections close only when this instance created its own context.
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

      private short AV11ConTipo ;
      private decimal AV8cant ;
      private decimal AV9imp ;
      private decimal AV10cants ;
      private decimal aP0_cant ;
      private decimal aP1_imp ;
      private short aP2_ConTipo ;
      private decimal aP3_cants ;
   }

}
