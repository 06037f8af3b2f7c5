/*
 * Builds historical accumulator totals for one FunId and writes them into the caller's AcuHist and
 * AcuHistCC arrays, one slot per accumulator id. It first loads every accumulator definition from
 * cursor 0 and finds the earliest date any accumulator period needs. It then walks cursor 1's
 * history rows from that date up to AV50PLFch, and uses cursor 2 to find the accumulators each
 * row's concept feeds. When some accumulator has AcuExLiqAc 'N' and a TLId is given, a second pass
 * adds the rows of cursor 5, valued at AV50PLFch. Errors go to vgrabatxt with the
 * AV8fileavisosPath path and are flagged in cancela, which the caller reads back with the other
 * ref values.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
    public class pusarach : GXProcedure
    {
        /// <summary>
        /// Standalone entry point. It creates its own GxContext, loads the data stores into it
        /// before looking up the three stores by name, and sets IsMain so that cleanup also closes
        /// this context's connections.
        /// </summary>
        public pusarach()
        {
            context = new GxContext();

            DataStoreUtil.LoadDataStores(context);

            dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
            dsMaster = context.GetDataStore("Master");
            dsDefault = context.GetDataStore("Default");

            IsMain = true;
            // Only a standalone instance sets the default theme; the nested constructor keeps
            // whatever theme the caller's context already has.
            context.SetDefaultTheme("FennovanCarmine");
        }

        /// <summary>
        /// Nested entry point. It shares the caller's context and leaves IsMain false, so cleanup
        /// will not close connections that the caller still owns.
        /// </summary>
        public pusarach(IGxContext context)
        {
            this.context = context;
            IsMain = false;

            dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
            dsMaster = context.GetDataStore("Master");
            dsDefault = context.GetDataStore("Default");
        }

        /// <summary>
        /// Synchronous run. It copies the 27 ref arguments into fields, runs initialize and then
        /// executePrivate, and copies every field back. The array arguments are stored by
        /// reference, so AcuHist and AcuHistCC are filled in place. Both arrays must hold at least
        /// 99 elements, because executePrivate zeroes indices 0 to 98. ImponMontep and ImponIrpf
        /// need a row for every AporId met, with at least two columns in each row.
        /// </summary>
        public void execute(ref DateTime aP0_PLFch, ref decimal aP1_PLCoti, ref short aP2_WId, ref int aP3_FunId, ref DateTime aP4_FunFecReco, ref short aP5_AumId, ref string aP6_AguiSN, ref DateTime aP7_IniAguinal, ref DateTime aP8_FinAguinal, ref decimal[] aP9_AcuHist, ref decimal[] aP10_AcuHistCC, ref string aP11_WMovCCId, ref short aP12_WMovCarId, ref string aP13_WFunCCId, ref short aP14_WFunCarId, ref string aP15_WMovRefAux, ref string aP16_WFunRefAux, ref string aP17_OpeCargo, ref string aP18_OpeCCosto, ref string aP19_OpeRefAux, ref short aP20_HAL, ref string aP21_TLId, ref string aP22_TLAdelanto, ref decimal[][] aP23_ImponMontep, ref decimal[][] aP24_ImponIrpf, ref string aP25_fileavisosPath, ref string aP26_cancela)
        {
            this.AV50PLFch = aP0_PLFch;
            this.AV49PLCoti = aP1_PLCoti;
            this.AV55WId = aP2_WId;
            this.A81FunId = aP3_FunId;
            this.AV36FunFecReco = aP4_FunFecReco;
            this.AV23AumId = aP5_AumId;
            this.AV22AguiSN = aP6_AguiSN;
            this.AV43IniAguinal = aP7_IniAguinal;
            this.AV33FinAguinal = aP8_FinAguinal;
            this.AV17AcuHist = aP9_AcuHist;
            this.AV18AcuHistCC = aP10_AcuHistCC;
            this.AV57WMovCCId = aP11_WMovCCId;
            this.AV56WMovCarId = aP12_WMovCarId;
            this.AV54WFunCCId = aP13_WFunCCId;
            this.AV53WFunCarId = aP14_WFunCarId;
            this.AV59WMovRefAux = aP15_WMovRefAux;
            this.AV60WFunRefAux = aP16_WFunRefAux;
            this.AV47OpeCargo = aP17_OpeCargo;
            this.AV48OpeCCosto = aP18_OpeCCosto;
            this.AV58OpeRefAux = aP19_OpeRefAux;
            this.AV37HAL = aP20_HAL;
            this.AV52TLId = aP21_TLId;
            this.AV51TLAdelanto = aP22_TLAdelanto;
            this.AV42ImponMontep = aP23_ImponMontep;
            this.AV41ImponIrpf = aP24_ImponIrpf;
            this.AV8fileavisosPath = aP25_fileavisosPath;
            this.AV25cancela = aP26_cancela;
            // initialize must run before executePrivate. It allocates the 99-slot definition
            // arrays and the row buffers, and it creates pr_default over those buffers; without it
            // the cursors would have nowhere to write.
            initialize();
            executePrivate();
            // The copy-back returns whatever executePrivate changed, chiefly the totals and
            // cancela. Scalar inputs that executePrivate never reassigns come back exactly as they
            // were passed in.
            aP0_PLFch = this.AV50PLFch;
            aP1_PLCoti = this.AV49PLCoti;
            aP2_WId = this.AV55WId;
            aP3_FunId = this.A81FunId;
            aP4_FunFecReco = this.AV36FunFecReco;
            aP5_AumId = this.AV23AumId;
            aP6_AguiSN = this.AV22AguiSN;
            aP7_IniAguinal = this.AV43IniAguinal;
            aP8_FinAguinal = this.AV33FinAguinal;
            aP9_AcuHist = this.AV17AcuHist;
            aP10_AcuHistCC = this.AV18AcuHistCC;
            aP11_WMovCCId = this.AV57WMovCCId;
            aP12_WMovCarId = this.AV56WMovCarId;
            aP13_WFunCCId = this.AV54WFunCCId;
            aP14_WFunCarId = this.AV53WFunCarId;
            aP15_WMovRefAux = this.AV59WMovRefAux;
            aP16_WFunRefAux = this.AV60WFunRefAux;
            aP17_OpeCargo = this.AV47OpeCargo;
            aP18_OpeCCosto = this.AV48OpeCCosto;
            aP19_OpeRefAux = this.AV58OpeRefAux;
            aP20_HAL = this.AV37HAL;
            aP21_TLId = this.AV52TLId;
            aP22_TLAdelanto = this.AV51TLAdelanto;
            aP23_ImponMontep = this.AV42ImponMontep;
            aP24_ImponIrpf = this.AV41ImponIrpf;
            aP25_fileavisosPath = this.AV8fileavisosPath;
            aP26_cancela = this.AV25cancela;
        }

        /// <summary>
        /// This overload takes no cancela parameter. It passes the instance's own aP26_cancela
        /// field as the last argument, then returns AV25cancela, the flag that the run leaves
        /// behind, as its result.
        /// </summary>
        public string executeUdp(ref DateTime aP0_PLFch, ref decimal aP1_PLCoti, ref short aP2_WId, ref int aP3_FunId, ref DateTime aP4_FunFecReco, ref short aP5_AumId, ref string aP6_AguiSN, ref DateTime aP7_IniAguinal, ref DateTime aP8_FinAguinal, ref decimal[] aP9_AcuHist, ref decimal[] aP10_AcuHistCC, ref string aP11_WMovCCId, ref short aP12_WMovCarId, ref string aP13_WFunCCId, ref short aP14_WFunCarId, ref string aP15_WMovRefAux, ref string aP16_WFunRefAux, ref string aP17_OpeCargo, ref string aP18_OpeCCosto, ref string aP19_OpeRefAux, ref short aP20_HAL, ref string aP21_TLId, ref string aP22_TLAdelanto, ref decimal[][] aP23_ImponMontep, ref decimal[][] aP24_ImponIrpf, ref string aP25_fileavisosPath)
        {
            execute(ref aP0_PLFch, ref aP1_PLCoti, ref aP2_WId, ref aP3_FunId, ref aP4_FunFecReco, ref aP5_AumId, ref aP6_AguiSN, ref aP7_IniAguinal, ref aP8_FinAguinal, ref aP9_AcuHist, ref aP10_AcuHistCC, ref aP11_WMovCCId, ref aP12_WMovCarId, ref aP13_WFunCCId, ref aP14_WFunCarId, ref aP15_WMovRefAux, ref aP16_WFunRefAux, ref aP17_OpeCargo, ref aP18_OpeCCosto, ref aP19_OpeRefAux, ref aP20_HAL, ref aP21_TLId, ref aP22_TLAdelanto, ref aP23_ImponMontep, ref aP24_ImponIrpf, ref aP25_fileavisosPath, ref aP26_cancela);
            return AV25cancela;
        }

        /// <summary>
        /// Background run. It builds a fresh standalone instance, copies the arguments into it,
        /// links its context to this one through SetSubmitInitialConfig, initializes it and queues
        /// executePrivateCatch with that instance as state. The method returns without waiting. Its
        /// ref parameters then receive this instance's own fields, not results of the queued run.
        /// Array arguments are shared with the queued instance by reference.
        /// </summary>
        public void executeSubmit(ref DateTime aP0_PLFch, ref decimal aP1_PLCoti, ref short aP2_WId, ref int aP3_FunId, ref DateTime aP4_FunFecReco, ref short aP5_AumId, ref string aP6_AguiSN, ref DateTime aP7_IniAguinal, ref DateTime aP8_FinAguinal, ref decimal[] aP9_AcuHist, ref decimal[] aP10_AcuHistCC, ref string aP11_WMovCCId, ref short aP12_WMovCarId, ref string aP13_WFunCCId, ref short aP14_WFunCarId, ref string aP15_WMovRefAux, ref string aP16_WFunRefAux, ref string aP17_OpeCargo, ref string aP18_OpeCCosto, ref string aP19_OpeRefAux, ref short aP20_HAL, ref string aP21_TLId, ref string aP22_TLAdelanto, ref decimal[][] aP23_ImponMontep, ref decimal[][] aP24_ImponIrpf, ref string aP25_fileavisosPath, ref string aP26_cancela)
        {
            pusarach objpusarach;
            objpusarach = new pusarach();
            objpusarach.AV50PLFch = aP0_PLFch;
            objpusarach.AV49PLCoti = aP1_PLCoti;
            objpusarach.AV55WId = aP2_WId;
            objpusarach.A81FunId = aP3_FunId;
            objpusarach.AV36FunFecReco = aP4_FunFecReco;
            objpusarach.AV23AumId = aP5_AumId;
            objpusarach.AV22AguiSN = aP6_AguiSN;
            objpusarach.AV43IniAguinal = aP7_IniAguinal;
            objpusarach.AV33FinAguinal = aP8_FinAguinal;
            objpusarach.AV17AcuHist = aP9_AcuHist;
            objpusarach.AV18AcuHistCC = aP10_AcuHistCC;
            objpusarach.AV57WMovCCId = aP11_WMovCCId;
            objpusarach.AV56WMovCarId = aP12_WMovCarId;
            objpusarach.AV54WFunCCId = aP13_WFunCCId;
            objpusarach.AV53WFunCarId = aP14_WFunCarId;
            objpusarach.AV59WMovRefAux = aP15_WMovRefAux;
            objpusarach.AV60WFunRefAux = aP16_WFunRefAux;
            objpusarach.AV47OpeCargo = aP17_OpeCargo;
            objpusarach.AV48OpeCCosto = aP18_OpeCCosto;
            objpusarach.AV58OpeRefAux = aP19_OpeRefAux;
            objpusarach.AV37HAL = aP20_HAL;
            objpusarach.AV52TLId = aP21_TLId;
            objpusarach.AV51TLAdelanto = aP22_TLAdelanto;
            objpusarach.AV42ImponMontep = aP23_ImponMontep;
            objpusarach.AV41ImponIrpf = aP24_ImponIrpf;
            objpusarach.AV8fileavisosPath = aP25_fileavisosPath;
            objpusarach.AV25cancela = aP26_cancela;
            objpusarach.context.SetSubmitInitialConfig(context);
            objpusarach.initialize();
            // The callback passes through GXProcedure.PropagateCulture before it is queued. The
            // state object is the new instance, and executePrivateCatch casts it back to that
            // type.
            System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpusarach);
            aP0_PLFch=this.AV50PLFch;
            aP1_PLCoti=this.AV49PLCoti;
            aP2_WId=this.AV55WId;
            aP3_FunId=this.A81FunId;
            aP4_FunFecReco=this.AV36FunFecReco;
            aP5_AumId=this.AV23AumId;
            aP6_AguiSN=this.AV22AguiSN;
            aP7_IniAguinal=this.AV43IniAguinal;
            aP8_FinAguinal=this.AV33FinAguinal;
            aP9_AcuHist=this.AV17AcuHist;
            aP10_AcuHistCC=this.AV18AcuHistCC;
            aP11_WMovCCId=this.AV57WMovCCId;
            aP12_WMovCarId=this.AV56WMovCarId;
            aP13_WFunCCId=this.AV54WFunCCId;
            aP14_WFunCarId=this.AV53WFunCarId;
            aP15_WMovRefAux=this.AV59WMovRefAux;
            aP16_WFunRefAux=this.AV60WFunRefAux;
            aP17_OpeCargo=this.AV47OpeCargo;
            aP18_OpeCCosto=this.AV48OpeCCosto;
            aP19_OpeRefAux=this.AV58OpeRefAux;
            aP20_HAL=this.AV37HAL;
            aP21_TLId=this.AV52TLId;
            aP22_TLAdelanto=this.AV51TLAdelanto;
            aP23_ImponMontep=this.AV42ImponMontep;
            aP24_ImponIrpf=this.AV41ImponIrpf;
            aP25_fileavisosPath=this.AV8fileavisosPath;
            aP26_cancela=this.AV25cancela;
         }

         /// <summary>
         /// Runs on a thread-pool thread against the queued instance.
         /// </summary>
         private void executePrivateCatch(object stateInfo)
         {
            try
            {
               ((pusarach)stateInfo).executePrivate();
            }
            catch ( Exception e )
            {
               // A failure is written to the event log and then rethrown with a bare throw, so the
               // original stack trace is kept.
               GXUtil.SaveToEventLog("PlanCapacitacion", e);
               throw;
            }
         }

         /// <summary>
         /// Has two phases. It first resolves the filter values, clears the results, loads the
         /// accumulator definitions and sets the scan start date. It then accumulates history rows,
         /// each weighted by content code, operation, multiplier and period window, and finally the
         /// optional current-run rows. Every exit path, early or normal, goes through cleanup.
         /// </summary>
         private void executePrivate()
         {
            // OpeCargo selects the position filter. 'F' takes the WFunCarId argument, 'M' takes
            // WMovCarId, and any other code gives 0. The same F/M choice follows for cost center
            // and auxiliary reference, where the fallback is blank. All three chosen values become
            // cursor parameters for cursors 1 and 5.
            if ( StringUtil.StrCmp(AV47OpeCargo, "F") == 0 )
            {
               AV27CarId = AV53WFunCarId;
            }
            else if ( StringUtil.StrCmp(AV47OpeCargo, "M") == 0 )
            {
               AV27CarId = AV56WMovCarId;
            }
            else
            {
               AV27CarId = 0;
            }
            if ( StringUtil.StrCmp(AV48OpeCCosto, "F") == 0 )
            {
               AV28CCid = AV54WFunCCId;
            }
            else if ( StringUtil.StrCmp(AV48OpeCCosto, "M") == 0 )
            {
               AV28CCid = AV57WMovCCId;
            }
            else
            {
               AV28CCid = "";
            }
            if ( StringUtil.StrCmp(AV58OpeRefAux, "F") == 0 )
            {
               AV61RefAuxId = AV60WFunRefAux;
            }
            else if ( StringUtil.StrCmp(AV58OpeRefAux, "M") == 0 )
            {
               AV61RefAuxId = AV59WMovRefAux;
            }
            else
            {
               AV61RefAuxId = "";
            }
            // Both result arrays are reset for slots 0 to 98, so reusing the same arrays across
            // calls never adds onto old totals. This throws if an array holds fewer than 99
            // elements.
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV17AcuHist[GX_I-1] = 0;
               GX_I = (int)(GX_I+1);
            }
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV18AcuHistCC[GX_I-1] = 0;
               GX_I = (int)(GX_I+1);
            }
            // fecIni starts at AV50PLFch and can only move earlier while definitions are read. It
            // ends at the earliest date that any accumulator period needs.
            AV31fecIni = AV50PLFch;
            // HayAcuExLiqAct gates the second phase. GXLvl59 becomes 1 as soon as cursor 0 yields
            // a row, and an empty definition set ends the run below.
            AV39HayAcuExLiqAct = "N";
            AV64GXLvl59 = 0;
            /* Using cursor P009F2 */
            pr_default.execute(0);
            // Cursor 0 yields the accumulator definitions, and status 101 ends the loop. Each
            // definition is stored at index AcuId-1, so ids must lie between 1 and 99. A later row
            // with the same id overwrites the earlier one.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A1AcuTipo = P009F2_A1AcuTipo[0];
               A4AcuConteni = P009F2_A4AcuConteni[0];
               n4AcuConteni = P009F2_n4AcuConteni[0];
               A2AcuId = P009F2_A2AcuId[0];
               A5AcuPeriodo = P009F2_A5AcuPeriodo[0];
               n5AcuPeriodo = P009F2_n5AcuPeriodo[0];
               A6AcuDesde = P009F2_A6AcuDesde[0];
               n6AcuDesde = P009F2_n6AcuDesde[0];
               A7AcuHasta = P009F2_A7AcuHasta[0];
               n7AcuHasta = P009F2_n7AcuHasta[0];
               A8AcuTLId = P009F2_A8AcuTLId[0];
               n8AcuTLId = P009F2_n8AcuTLId[0];
               A10AcuExAdela = P009F2_A10AcuExAdela[0];
               n10AcuExAdela = P009F2_n10AcuExAdela[0];
               A11AcuExLiqAc = P009F2_A11AcuExLiqAc[0];
               n11AcuExLiqAc = P009F2_n11AcuExLiqAc[0];
               AV64GXLvl59 = 1;
               // Definitions are kept by id because cursors 2 and 6 return only the AcuId of each
               // concept link. The per-id arrays then supply that accumulator's content code,
               // period, month range, TLId and flags.
               AV12AcuConteni[A2AcuId-1] = A4AcuConteni;
               AV20AcuPeriodo[A2AcuId-1] = A5AcuPeriodo;
               AV13AcuDesde[A2AcuId-1] = A6AcuDesde;
               AV16AcuHasta[A2AcuId-1] = A7AcuHasta;
               AV21AcuTLId[A2AcuId-1] = A8AcuTLId;
               AV14AcuExAdela[A2AcuId-1] = A10AcuExAdela;
               AV15AcuExLiqAct[A2AcuId-1] = A11AcuExLiqAc;
               // One definition with AcuExLiqAc 'N' is enough to turn the second-phase flag to
               // 'S'.
               if ( StringUtil.StrCmp(A11AcuExLiqAc, "N") == 0 )
               {
                  AV39HayAcuExLiqAct = "S";
               }
               if ( StringUtil.StrCmp(A5AcuPeriodo, "C") == 0 )
               {
                  // Period 'C' needs data from the first day of the year before AV50PLFch. A PLFch
                  // in any month of year Y gives the first of January of Y-1.
                  AV30fecAux = context.localUtil.YMDToD( DateTimeUtil.Year( AV50PLFch) - 1, 1, 1);
               }
               else if ( StringUtil.StrCmp(A5AcuPeriodo, "L") == 0 )
               {
                  // Period 'L' reaches back AcuDesde months and snaps to the first of that month.
                  // With AcuDesde 3 and a PLFch in June, fecAux becomes the first of March of the
                  // same year.
                  AV30fecAux = DateTimeUtil.AddMth( AV50PLFch, -A6AcuDesde);
                  AV30fecAux = context.localUtil.YMDToD( DateTimeUtil.Year( AV30fecAux), DateTimeUtil.Month( AV30fecAux), 1);
               }
               else if ( StringUtil.StrCmp(A5AcuPeriodo, "A") == 0 )
               {
                  // Period 'A' reaches back twelve months to the first of that month. A PLFch in
                  // June of Y gives the first of June of Y-1.
                  AV30fecAux = DateTimeUtil.AddMth( AV50PLFch, -12);
                  AV30fecAux = context.localUtil.YMDToD( DateTimeUtil.Year( AV30fecAux), DateTimeUtil.Month( AV30fecAux), 1);
               }
               // Dates are compared with their time part reset, and fecIni moves only when fecAux
               // is earlier. A row with any other period code leaves fecAux as the previous row
               // set it, or MinValue on the first row.
               if ( DateTimeUtil.ResetTime(AV30fecAux) < DateTimeUtil.ResetTime(AV31fecIni) )
               {
                  AV31fecIni = AV30fecAux;
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // With no definitions there is nothing to accumulate. The result arrays stay zeroed
            // and the run ends through cleanup.
            if ( AV64GXLvl59 == 0 )
            {
               cleanup();
               return  ;
            }
            // iniCivAnt and finCivAnt span the whole year before AV50PLFch, from the first of
            // January to the last of December of Y-1. Period 'C' uses finCivAnt to split rows
            // between AcuHist and AcuHistCC.
            AV45iniCivAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV50PLFch) - 1, 1, 1);
            AV34finCivAnt = context.localUtil.YMDToD( DateTimeUtil.Year( AV45iniCivAnt), 12, 31);
            // The scan never starts before FunFecReco. If an accumulator period reaches back past
            // that date, the history scan starts at FunFecReco instead.
            if ( DateTimeUtil.ResetTime(AV31fecIni) < DateTimeUtil.ResetTime(AV36FunFecReco) )
            {
               AV31fecIni = AV36FunFecReco;
            }
            // dynParam gets the three Ope codes, the row fields and the chosen CCid, CarId and
            // RefAuxId before cursor 1 opens. The execute call then binds FunId, the range fecIni
            // to PLFch and the three chosen filter values, in that order.
            pr_default.dynParam(1, new Object[]{ new Object[]{
                                                 AV48OpeCCosto ,
                                                 AV47OpeCargo ,
                                                 AV58OpeRefAux ,
                                                 A584MovCCId ,
                                                 AV28CCid ,
                                                 A585MovCarId ,
                                                 AV27CarId ,
                                                 A625HMovRefAux ,
                                                 AV61RefAuxId ,
                                                 A598HConAcuHis ,
                                                 A12TLId ,
                                                 A81FunId ,
                                                 AV31fecIni ,
                                                 A567HPLFch ,
                                                 AV50PLFch } ,
                                                 new int[]{
                                                 2, 2, 10, 3, 8, 8, 8
                                                 }
            });
            /* Using cursor P009F3 */
            pr_default.execute(1, new Object[] {A81FunId, AV31fecIni, AV50PLFch, AV28CCid, AV27CarId, AV61RefAuxId});
            // Each history row is copied from its one-element buffer into the A fields. Some
            // columns are copied twice from the same buffer, and both copies hold the same value.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A898TLAdelanto = P009F3_A898TLAdelanto[0];
               n898TLAdelanto = P009F3_n898TLAdelanto[0];
               A12TLId = P009F3_A12TLId[0];
               A575HMovCantS = P009F3_A575HMovCantS[0];
               A599HConMonExt = P009F3_A599HConMonExt[0];
               n599HConMonExt = P009F3_n599HConMonExt[0];
               A577HMovImp = P009F3_A577HMovImp[0];
               A583HImpME = P009F3_A583HImpME[0];
               A590HConPorGra = P009F3_A590HConPorGra[0];
               n590HConPorGra = P009F3_n590HConPorGra[0];
               A567HPLFch = P009F3_A567HPLFch[0];
               A573HConId = P009F3_A573HConId[0];
               A598HConAcuHis = P009F3_A598HConAcuHis[0];
               n598HConAcuHis = P009F3_n598HConAcuHis[0];
               A625HMovRefAux = P009F3_A625HMovRefAux[0];
               A585MovCarId = P009F3_A585MovCarId[0];
               A584MovCCId = P009F3_A584MovCCId[0];
               A594HAporId = P009F3_A594HAporId[0];
               n594HAporId = P009F3_n594HAporId[0];
               A568HCorLiq = P009F3_A568HCorLiq[0];
               A569HCorLin = P009F3_A569HCorLin[0];
               A898TLAdelanto = P009F3_A898TLAdelanto[0];
               n898TLAdelanto = P009F3_n898TLAdelanto[0];
               A599HConMonExt = P009F3_A599HConMonExt[0];
               n599HConMonExt = P009F3_n599HConMonExt[0];
               A590HConPorGra = P009F3_A590HConPorGra[0];
               n590HConPorGra = P009F3_n590HConPorGra[0];
               A598HConAcuHis = P009F3_A598HConAcuHis[0];
               n598HConAcuHis = P009F3_n598HConAcuHis[0];
               A594HAporId = P009F3_A594HAporId[0];
               n594HAporId = P009F3_n594HAporId[0];
               // ConId, HAporId and HCorLiq are kept in AV fields because cursor 2, S111 and the
               // 'G' weighting all read them while this row is current.
               AV29ConId = A573HConId;
               AV38HAporId = A594HAporId;
               AV9HCorLiq = A568HCorLiq;
               // S111 must run before the concept loop. It sets HLTLNoAcCantidad for this row's
               // HCorLiq, and 'C' accumulators check that value.
               S111 ();
               if ( returnInSub )
               {
                  pr_default.close(1);
                  cleanup();
                  return  ;
               }
               // The value is reset to zero once per history row, before that row's accumulator
               // links are walked.
               AV19acumular = 0;
               /* Using cursor P009F4 */
               pr_default.execute(2, new Object[] {AV29ConId});
               while ( (pr_default.getStatus(2) != 101) )
               {
                  A28ConId = P009F4_A28ConId[0];
                  A1AcuTipo = P009F4_A1AcuTipo[0];
                  A2AcuId = P009F4_A2AcuId[0];
                  A325ConAcuOpe = P009F4_A325ConAcuOpe[0];
                  n325ConAcuOpe = P009F4_n325ConAcuOpe[0];
                  A326ConAcuMult = P009F4_A326ConAcuMult[0];
                  n326ConAcuMult = P009F4_n326ConAcuMult[0];
                  // An accumulator takes the row when its AcuTLId equals the row's TLId. It also
                  // takes the row when AcuTLId is blank and either AcuExAdela is blank or
                  // AcuExAdela is 'S' and the row's TLAdelanto is not 'S'. Because && binds
                  // tighter than ||, a blank AcuTLId with any other AcuExAdela value rejects every
                  // row.
                  if ( ( StringUtil.StrCmp(AV21AcuTLId[A2AcuId-1], A12TLId) == 0 ) || ( String.IsNullOrEmpty(StringUtil.RTrim( AV21AcuTLId[A2AcuId-1])) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AcuExAdela[A2AcuId-1])) || ( StringUtil.StrCmp(AV14AcuExAdela[A2AcuId-1], "S") == 0 ) && ( StringUtil.StrCmp(A898TLAdelanto, "S") != 0 ) ) ) )
                  {
                     // 'C' contents take the signed quantity HMovCantS, but only while
                     // HLTLNoAcCantidad from S111 is 0.
                     if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "C") == 0 )
                     {
                        if ( AV10HLTLNoAcCantidad == 0 )
                        {
                           AV19acumular = A575HMovCantS;
                        }
                     }
                     else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "I") == 0 )
                     {
                        // 'I' contents take the local amount HMovImp when HConMonExt is 'N'.
                        // Otherwise the foreign amount is converted at PLCoti and rounded to
                        // cents: HImpME 100 at a PLCoti of 38.5 gives 3850.00.
                        if ( StringUtil.StrCmp(A599HConMonExt, "N") == 0 )
                        {
                           AV19acumular = A577HMovImp;
                        }
                        else
                        {
                           // A zero PLCoti cannot convert a foreign amount. The message is logged
                           // and cancela is set to 'S', and processing goes on with the next link.
                           if ( AV49PLCoti == Convert.ToDecimal( 0) )
                           {
                              Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                              new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                              AV25cancela = "S";
                           }
                           else
                           {
                              AV19acumular = NumberUtil.Round( A583HImpME*AV49PLCoti, 2);
                           }
                        }
                        // Operation 'G' scales the amount by the concept's percentage. When the
                        // row has an AporId it scales again by column 1 of ImponMontep row
                        // AporId-1, or by ImponIrpf when that Montep value is zero. For example,
                        // 1000 at HConPorGra 50 gives 500, and a Montep value of 80 then gives
                        // 400.00.
                        if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                        {
                           AV19acumular = AV19acumular*A590HConPorGra/ (decimal)(100);
                           if ( AV38HAporId > 0 )
                           {
                              if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                              {
                                 AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                              }
                              else
                              {
                                 AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                              }
                           }
                           // Rounding happens only after both percentages are applied, so the
                           // intermediate product keeps full decimal precision.
                           AV19acumular = NumberUtil.Round( AV19acumular, 2);
                        }
                     }
                     else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "E") == 0 )
                     {
                        // 'E' contents keep the foreign amount HImpME without converting it, and
                        // then apply the same 'G' weighting as 'I'.
                        AV19acumular = A583HImpME;
                        if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                        {
                           AV19acumular = AV19acumular*A590HConPorGra/ (decimal)(100);
                           if ( AV38HAporId > 0 )
                           {
                              if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                              {
                                 AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                              }
                              else
                              {
                                 AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                              }
                           }
                           AV19acumular = NumberUtil.Round( AV19acumular, 2);
                        }
                     }
                     else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "A") == 0 || StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "1") >= 0 && StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "9") <= 0 || StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "J") >= 0 && StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "Z") <= 0 )
                     {
                        // Content 'A', a digit from '1' to '9' or a letter from 'J' to 'Z' is
                        // valued like 'I' and then raised by increases. The string comparisons
                        // make 'K' fall inside the 'J' to 'Z' range, while 'C', 'E' and 'I' are
                        // already handled above.
                        if ( StringUtil.StrCmp(A599HConMonExt, "N") == 0 )
                        {
                           AV19acumular = A577HMovImp;
                        }
                        else
                        {
                           if ( AV49PLCoti == Convert.ToDecimal( 0) )
                           {
                              Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                              new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                              AV25cancela = "S";
                           }
                           else
                           {
                              AV19acumular = NumberUtil.Round( A583HImpME*AV49PLCoti, 2);
                           }
                        }
                        if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                        {
                           AV19acumular = AV19acumular*A590HConPorGra/ (decimal)(100);
                           if ( AV38HAporId > 0 )
                           {
                              if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                              {
                                 AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                              }
                              else
                              {
                                 AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                              }
                           }
                           AV19acumular = NumberUtil.Round( AV19acumular, 2);
                        }
                        if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "A") == 0 )
                        {
                           // 'A' uses the AumId argument as the increase id. Every other code in
                           // this group gets its id from S131.
                           AV24AumId1 = AV23AumId;
                        }
                        else
                        {
                           S131 ();
                           if ( returnInSub )
                           {
                              pr_default.close(2);
                              cleanup();
                              return  ;
                           }
                        }
                        /* Using cursor P009F5 */
                        pr_default.execute(3, new Object[] {AV24AumId1, A567HPLFch, AV50PLFch});
                        // Cursor 3 takes the increase id and the range from this row's HPLFch to
                        // PLFch. Each row compounds the value by its percentage, rounding each
                        // step to cents: 1000 raised by 10 then by 5 gives 1100, then 1155.00. The
                        // order of the rows therefore decides where rounding happens.
                        while ( (pr_default.getStatus(3) != 101) )
                        {
                           A955AumFch = P009F5_A955AumFch[0];
                           A153AumId = P009F5_A153AumId[0];
                           A956AumPor = P009F5_A956AumPor[0];
                           n956AumPor = P009F5_n956AumPor[0];
                           AV19acumular = (decimal)(AV19acumular+NumberUtil.Round( AV19acumular*A956AumPor/ (decimal)(100), 2));
                           pr_default.readNext(3);
                        }
                        pr_default.close(3);
                        /* Using cursor P009F6 */
                        pr_default.execute(4, new Object[] {A81FunId, AV37HAL, A567HPLFch, AV50PLFch});
                        // Cursor 4 then compounds the value in the same way with percentages
                        // selected by FunId and HAL over the same date range. These apply on top
                        // of the cursor 3 increases.
                        while ( (pr_default.getStatus(4) != 101) )
                        {
                           A83AufFch = P009F6_A83AufFch[0];
                           A82FunAL = P009F6_A82FunAL[0];
                           A89AufPor = P009F6_A89AufPor[0];
                           n89AufPor = P009F6_n89AufPor[0];
                           AV19acumular = (decimal)(AV19acumular+NumberUtil.Round( AV19acumular*A89AufPor/ (decimal)(100), 2));
                           pr_default.readNext(4);
                        }
                        pr_default.close(4);
                     }
                     else
                     {
                        // Any other content code logs a content error naming the accumulator id
                        // and sets cancela to 'S'. The value for this link stays as it was.
                        Gx_msg = "Error: acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" con contenido incorrecto. (18)";
                        new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                        AV25cancela = "S";
                     }
                     // After the content step, operation 'R' negates the value, and a nonzero
                     // multiplier scales it with rounding. 400 with a multiplier of 1.5 gives
                     // 600.00, or -600.00 under 'R'. A zero multiplier leaves the value unchanged.
                     if ( StringUtil.StrCmp(A325ConAcuOpe, "R") == 0 )
                     {
                        AV19acumular = -AV19acumular;
                     }
                     if ( A326ConAcuMult != Convert.ToDecimal( 0) )
                     {
                        AV19acumular = NumberUtil.Round( AV19acumular*A326ConAcuMult, 2);
                     }
                     // Period 'C' sends rows dated in the previous year, within months AcuDesde to
                     // AcuHasta, to AcuHist. Rows after that year up to PLFch, in the same month
                     // range, go to AcuHistCC. With months 1 to 6, a March row of Y-1 feeds
                     // AcuHist, a March row of Y feeds AcuHistCC, and an August row feeds neither.
                     if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "C") == 0 )
                     {
                        if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV45iniCivAnt) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV34finCivAnt) ) && ( DateTimeUtil.Month( A567HPLFch) >= AV13AcuDesde[A2AcuId-1] ) && ( DateTimeUtil.Month( A567HPLFch) <= AV16AcuHasta[A2AcuId-1] ) )
                        {
                           AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                        }
                        else
                        {
                           if ( ( DateTimeUtil.ResetTime(A567HPLFch) > DateTimeUtil.ResetTime(AV34finCivAnt) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV50PLFch) ) && ( DateTimeUtil.Month( A567HPLFch) >= AV13AcuDesde[A2AcuId-1] ) && ( DateTimeUtil.Month( A567HPLFch) <= AV16AcuHasta[A2AcuId-1] ) )
                           {
                              AV18AcuHistCC[A2AcuId-1] = (decimal)(AV18AcuHistCC[A2AcuId-1]+AV19acumular);
                           }
                        }
                     }
                     else if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "L") == 0 )
                     {
                        // Period 'L' uses a window from the first of the month AcuDesde months
                        // before PLFch to the end of the month AcuHasta months before it. With 3
                        // and 1 and a PLFch in June, that is the first of March to the last day of
                        // May.
                        AV46iniCro = DateTimeUtil.AddMth( AV50PLFch, -AV13AcuDesde[A2AcuId-1]);
                        AV46iniCro = context.localUtil.YMDToD( DateTimeUtil.Year( AV46iniCro), DateTimeUtil.Month( AV46iniCro), 1);
                        AV35finCro = DateTimeUtil.AddMth( AV50PLFch, -AV16AcuHasta[A2AcuId-1]);
                        AV35finCro = DateTimeUtil.DateEndOfMonth( AV35finCro);
                        if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV46iniCro) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV35finCro) ) )
                        {
                           AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                           // For 'L' and 'A', AcuHistCC is overwritten with the running AcuHist
                           // total, so after each add both slots hold the same figure.
                           AV18AcuHistCC[A2AcuId-1] = AV17AcuHist[A2AcuId-1];
                        }
                     }
                     else if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "A") == 0 )
                     {
                        // Period 'A' counts only when AguiSN is 'S', and then only for rows dated
                        // from IniAguinal to FinAguinal.
                        if ( StringUtil.StrCmp(AV22AguiSN, "S") == 0 )
                        {
                           // An unset IniAguinal sets cancela to 'G' and ends the whole procedure
                           // at once. Totals already added stay in the arrays.
                           if ( DateTime.MinValue == AV43IniAguinal )
                           {
                              AV25cancela = "G";
                              pr_default.close(2);
                              cleanup();
                              return  ;
                           }
                           if ( ( DateTimeUtil.ResetTime(A567HPLFch) >= DateTimeUtil.ResetTime(AV43IniAguinal) ) && ( DateTimeUtil.ResetTime(A567HPLFch) <= DateTimeUtil.ResetTime(AV33FinAguinal) ) )
                           {
                              AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                              AV18AcuHistCC[A2AcuId-1] = AV17AcuHist[A2AcuId-1];
                           }
                        }
                     }
                     else
                     {
                        // An unknown period code logs an error naming the concept and the
                        // accumulator and sets cancela to 'S'.
                        Gx_msg = "Error: concepto "+StringUtil.Trim( StringUtil.Str( A573HConId, 10, 0))+" se acumula para el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" que tiene período incorrecto.";
                        new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                        AV25cancela = "S";
                     }
                  }
                  pr_default.readNext(2);
               }
               pr_default.close(2);
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // The second phase runs only when some accumulator has AcuExLiqAc 'N' and a non-blank
            // TLId was given. Cursor 5 is filtered by the same chosen CCid, CarId and RefAuxId,
            // and RefAuxId is bound twice.
            if ( StringUtil.StrCmp(AV39HayAcuExLiqAct, "S") == 0 )
            {
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV52TLId)) )
               {
                  pr_default.dynParam(5, new Object[]{ new Object[]{
                                                       AV48OpeCCosto ,
                                                       AV47OpeCargo ,
                                                       AV58OpeRefAux ,
                                                       A965WMovCCId ,
                                                       AV28CCid ,
                                                       A966WMovCarId ,
                                                       AV27CarId ,
                                                       A995WMovRefAux ,
                                                       AV61RefAuxId ,
                                                       A1414WFunRefAux ,
                                                       A960WMovTipo ,
                                                       A968WConTipo } ,
                                                       new int[]{
                                                       2, 2, 2
                                                       }
                  });
                  /* Using cursor P009F7 */
                  pr_default.execute(5, new Object[] {AV28CCid, AV27CarId, AV61RefAuxId, AV61RefAuxId});
                  while ( (pr_default.getStatus(5) != 101) )
                  {
                     A983WConFracc = P009F7_A983WConFracc[0];
                     A968WConTipo = P009F7_A968WConTipo[0];
                     A964WImp = P009F7_A964WImp[0];
                     A962WCant = P009F7_A962WCant[0];
                     A977WConMonExt = P009F7_A977WConMonExt[0];
                     A1020WImpME = P009F7_A1020WImpME[0];
                     A982WConPorGra = P009F7_A982WConPorGra[0];
                     A960WMovTipo = P009F7_A960WMovTipo[0];
                     A1414WFunRefAux = P009F7_A1414WFunRefAux[0];
                     A995WMovRefAux = P009F7_A995WMovRefAux[0];
                     A966WMovCarId = P009F7_A966WMovCarId[0];
                     A965WMovCCId = P009F7_A965WMovCCId[0];
                     A958WId = P009F7_A958WId[0];
                     A959WTLId = P009F7_A959WTLId[0];
                     A976WConAcuHis = P009F7_A976WConAcuHis[0];
                     A979WAporId = P009F7_A979WAporId[0];
                     A961WConId = P009F7_A961WConId[0];
                     A969WPrioridad = P009F7_A969WPrioridad[0];
                     // Reading stops at the first row whose WId equals AV55WId. That row and any
                     // rows after it in cursor order are never accumulated.
                     if ( A958WId == AV55WId )
                     {
                        if (true) break;
                     }
                     // S121 looks up HLTLNoAcCantidad for the row's own WTLId. It plays the same
                     // role here that S111 plays for history rows.
                     AV11WTLId = A959WTLId;
                     S121 ();
                     if ( returnInSub )
                     {
                        pr_default.close(5);
                        cleanup();
                        return  ;
                     }
                     // Only rows with a non-empty WConAcuHis are accumulated. For those rows,
                     // cursor 6 lists the accumulator links of WConId, as cursor 2 does for
                     // history rows.
                     if ( StringUtil.StrCmp(A976WConAcuHis, "") != 0 )
                     {
                        AV29ConId = A961WConId;
                        AV38HAporId = A979WAporId;
                        AV19acumular = 0;
                        /* Using cursor P009F8 */
                        pr_default.execute(6, new Object[] {AV29ConId});
                        while ( (pr_default.getStatus(6) != 101) )
                        {
                           A28ConId = P009F8_A28ConId[0];
                           A1AcuTipo = P009F8_A1AcuTipo[0];
                           A2AcuId = P009F8_A2AcuId[0];
                           A325ConAcuOpe = P009F8_A325ConAcuOpe[0];
                           n325ConAcuOpe = P009F8_n325ConAcuOpe[0];
                           A326ConAcuMult = P009F8_A326ConAcuMult[0];
                           n326ConAcuMult = P009F8_n326ConAcuMult[0];
                           // Work rows feed only accumulators whose AcuExLiqAct is 'N'. The TLId
                           // test uses the AV52TLId and AV51TLAdelanto arguments, not row values.
                           if ( StringUtil.StrCmp(AV15AcuExLiqAct[A2AcuId-1], "N") == 0 )
                           {
                              if ( ( StringUtil.StrCmp(AV21AcuTLId[A2AcuId-1], AV52TLId) == 0 ) || ( String.IsNullOrEmpty(StringUtil.RTrim( AV21AcuTLId[A2AcuId-1])) && ( String.IsNullOrEmpty(StringUtil.RTrim( AV14AcuExAdela[A2AcuId-1])) || ( StringUtil.StrCmp(AV14AcuExAdela[A2AcuId-1], "S") == 0 ) && ( StringUtil.StrCmp(AV51TLAdelanto, "S") != 0 ) ) ) )
                              {
                                 if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "C") == 0 )
                                 {
                                    if ( AV10HLTLNoAcCantidad == 0 )
                                    {
                                       // With a zero WConFracc, the quantity, amount and WConTipo
                                       // go straight to pcantsigno. Otherwise pcantdecimal first
                                       // derives a quantity from WCant and WConFracc, and that
                                       // quantity goes to pcantsigno. GXt_decimal1 exists because
                                       // each ref result needs a variable to write into.
                                       if ( Convert.ToDecimal(0) == A983WConFracc )
                                       {
                                          GXt_decimal1 = AV19acumular;
                                          new pcantsigno(context ).execute( ref  A962WCant, ref  A964WImp, ref  A968WConTipo, ref  GXt_decimal1) ;
                                          AV19acumular = GXt_decimal1;
                                       }
                                       else
                                       {
                                          GXt_decimal1 = AV40HMovCantSAux;
                                          new pcantdecimal(context ).execute( ref  A962WCant, ref  A983WConFracc, ref  GXt_decimal1) ;
                                          AV40HMovCantSAux = GXt_decimal1;
                                          GXt_decimal1 = AV19acumular;
                                          new pcantsigno(context ).execute( ref  AV40HMovCantSAux, ref  A964WImp, ref  A968WConTipo, ref  GXt_decimal1) ;
                                          AV19acumular = GXt_decimal1;
                                       }
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "I") == 0 )
                                 {
                                    // 'I' contents negate the amount when WConTipo is above 1, so
                                    // a type 2 row with WImp 500 adds -500. Foreign amounts use
                                    // WImpME times PLCoti rounded to cents, with the same sign
                                    // rule.
                                    if ( StringUtil.StrCmp(A977WConMonExt, "N") == 0 )
                                    {
                                       if ( A968WConTipo > 1 )
                                       {
                                          AV19acumular = -A964WImp;
                                       }
                                       else
                                       {
                                          AV19acumular = A964WImp;
                                       }
                                    }
                                    else
                                    {
                                       if ( A968WConTipo > 1 )
                                       {
                                          // A zero PLCoti again logs the missing-rate message and
                                          // sets cancela to 'S' without stopping, for either sign.
                                          if ( AV49PLCoti == Convert.ToDecimal( 0) )
                                          {
                                             Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                                             new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                             AV25cancela = "S";
                                          }
                                          else
                                          {
                                             AV19acumular = NumberUtil.Round( -A1020WImpME*AV49PLCoti, 2);
                                          }
                                       }
                                       else
                                       {
                                          if ( AV49PLCoti == Convert.ToDecimal( 0) )
                                          {
                                             Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                                             new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                             AV25cancela = "S";
                                          }
                                          else
                                          {
                                             AV19acumular = NumberUtil.Round( A1020WImpME*AV49PLCoti, 2);
                                          }
                                       }
                                    }
                                    // The 'G' weighting is the same as for history rows, except
                                    // that it uses the work row's WConPorGra.
                                    if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                                    {
                                       AV19acumular = AV19acumular*A982WConPorGra/ (decimal)(100);
                                       if ( AV38HAporId > 0 )
                                       {
                                          if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                                          {
                                             AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                          else
                                          {
                                             AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                       }
                                       AV19acumular = NumberUtil.Round( AV19acumular, 2);
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "E") == 0 )
                                 {
                                    // 'E' keeps WImpME without converting it, negated when
                                    // WConTipo is above 1.
                                    if ( A968WConTipo > 1 )
                                    {
                                       AV19acumular = -A1020WImpME;
                                    }
                                    else
                                    {
                                       AV19acumular = A1020WImpME;
                                    }
                                    if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                                    {
                                       AV19acumular = AV19acumular*A982WConPorGra/ (decimal)(100);
                                       if ( AV38HAporId > 0 )
                                       {
                                          if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                                          {
                                             AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                          else
                                          {
                                             AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                       }
                                       AV19acumular = NumberUtil.Round( AV19acumular, 2);
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "A") == 0 || StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "1") >= 0 && StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "9") <= 0 || StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "J") >= 0 && StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "Z") <= 0 )
                                 {
                                    // Digit, letter and 'A' contents are valued exactly like 'I',
                                    // including the sign and rate rules, and AV24AumId1 is then
                                    // resolved the same way as in the first phase.
                                    if ( StringUtil.StrCmp(A977WConMonExt, "N") == 0 )
                                    {
                                       if ( A968WConTipo > 1 )
                                       {
                                          AV19acumular = -A964WImp;
                                       }
                                       else
                                       {
                                          AV19acumular = A964WImp;
                                       }
                                    }
                                    else
                                    {
                                       if ( A968WConTipo > 1 )
                                       {
                                          if ( AV49PLCoti == Convert.ToDecimal( 0) )
                                          {
                                             Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                                             new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                             AV25cancela = "S";
                                          }
                                          else
                                          {
                                             AV19acumular = NumberUtil.Round( -A1020WImpME*AV49PLCoti, 2);
                                          }
                                       }
                                       else
                                       {
                                          if ( AV49PLCoti == Convert.ToDecimal( 0) )
                                          {
                                             Gx_msg = "Error: El concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 4, 0))+" acumulado en el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" es en moneda extranjera y no ingreso cotización.";
                                             new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                             AV25cancela = "S";
                                          }
                                          else
                                          {
                                             AV19acumular = NumberUtil.Round( A1020WImpME*AV49PLCoti, 2);
                                          }
                                       }
                                    }
                                    if ( StringUtil.StrCmp(A325ConAcuOpe, "G") == 0 )
                                    {
                                       AV19acumular = AV19acumular*A982WConPorGra/ (decimal)(100);
                                       if ( AV38HAporId > 0 )
                                       {
                                          if ( AV42ImponMontep[AV38HAporId-1][1] != Convert.ToDecimal( 0) )
                                          {
                                             AV19acumular = AV19acumular*AV42ImponMontep[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                          else
                                          {
                                             AV19acumular = AV19acumular*AV41ImponIrpf[AV38HAporId-1][1]/ (decimal)(100);
                                          }
                                       }
                                       AV19acumular = NumberUtil.Round( AV19acumular, 2);
                                    }
                                    if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "A") == 0 )
                                    {
                                       AV24AumId1 = AV23AumId;
                                    }
                                    else
                                    {
                                       S131 ();
                                       if ( returnInSub )
                                       {
                                          pr_default.close(6);
                                          cleanup();
                                          return  ;
                                       }
                                    }
                                 }
                                 else
                                 {
                                    // The same content error as in the first phase, logged with
                                    // the accumulator id.
                                    Gx_msg = "Error: acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" con contenido incorrecto. (18)";
                                    new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                    AV25cancela = "S";
                                 }
                                 // 'R' negation and the nonzero multiplier apply in the same order
                                 // as for history rows.
                                 if ( StringUtil.StrCmp(A325ConAcuOpe, "R") == 0 )
                                 {
                                    AV19acumular = -AV19acumular;
                                 }
                                 if ( A326ConAcuMult != Convert.ToDecimal( 0) )
                                 {
                                    AV19acumular = NumberUtil.Round( AV19acumular*A326ConAcuMult, 2);
                                 }
                                 // Work rows are dated at AV50PLFch, so every period test below
                                 // uses that date. PLFch always falls after finCivAnt, so under
                                 // 'C' the value goes to AcuHistCC whenever PLFch's month lies
                                 // between AcuDesde and AcuHasta.
                                 if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "C") == 0 )
                                 {
                                    if ( ( DateTimeUtil.ResetTime(AV50PLFch) >= DateTimeUtil.ResetTime(AV45iniCivAnt) ) && ( DateTimeUtil.ResetTime(AV50PLFch) <= DateTimeUtil.ResetTime(AV34finCivAnt) ) && ( DateTimeUtil.Month( AV50PLFch) >= AV13AcuDesde[A2AcuId-1] ) && ( DateTimeUtil.Month( AV50PLFch) <= AV16AcuHasta[A2AcuId-1] ) )
                                    {
                                       AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                                    }
                                    else
                                    {
                                       if ( ( DateTimeUtil.ResetTime(AV50PLFch) > DateTimeUtil.ResetTime(AV34finCivAnt) ) && ( DateTimeUtil.ResetTime(AV50PLFch) <= DateTimeUtil.ResetTime(AV50PLFch) ) && ( DateTimeUtil.Month( AV50PLFch) >= AV13AcuDesde[A2AcuId-1] ) && ( DateTimeUtil.Month( AV50PLFch) <= AV16AcuHasta[A2AcuId-1] ) )
                                       {
                                          AV18AcuHistCC[A2AcuId-1] = (decimal)(AV18AcuHistCC[A2AcuId-1]+AV19acumular);
                                       }
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "L") == 0 )
                                 {
                                    // Under 'L', PLFch itself must lie inside the window. With
                                    // AcuHasta 0 the window ends at the end of PLFch's month and
                                    // includes it. With AcuHasta 1 or more the window ends before
                                    // PLFch and nothing is added.
                                    AV46iniCro = DateTimeUtil.AddMth( AV50PLFch, -AV13AcuDesde[A2AcuId-1]);
                                    AV46iniCro = context.localUtil.YMDToD( DateTimeUtil.Year( AV46iniCro), DateTimeUtil.Month( AV46iniCro), 1);
                                    AV35finCro = DateTimeUtil.AddMth( AV50PLFch, -AV16AcuHasta[A2AcuId-1]);
                                    AV35finCro = DateTimeUtil.DateEndOfMonth( AV35finCro);
                                    if ( ( DateTimeUtil.ResetTime(AV50PLFch) >= DateTimeUtil.ResetTime(AV46iniCro) ) && ( DateTimeUtil.ResetTime(AV50PLFch) <= DateTimeUtil.ResetTime(AV35finCro) ) )
                                    {
                                       AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                                       AV18AcuHistCC[A2AcuId-1] = AV17AcuHist[A2AcuId-1];
                                    }
                                 }
                                 else if ( StringUtil.StrCmp(AV20AcuPeriodo[A2AcuId-1], "A") == 0 )
                                 {
                                    // Under 'A', AguiSN 'S' with an unset IniAguinal sets cancela
                                    // to 'G' and ends the run. Otherwise a PLFch within IniAguinal
                                    // to FinAguinal adds to AcuHist and mirrors into AcuHistCC.
                                    if ( ( StringUtil.StrCmp(AV22AguiSN, "S") == 0 ) && ( DateTime.MinValue == AV43IniAguinal ) )
                                    {
                                       AV25cancela = "G";
                                       pr_default.close(6);
                                       cleanup();
                                       return  ;
                                    }
                                    if ( ( StringUtil.StrCmp(AV22AguiSN, "S") == 0 ) && ( DateTimeUtil.ResetTime(AV50PLFch) >= DateTimeUtil.ResetTime(AV43IniAguinal) ) && ( DateTimeUtil.ResetTime(AV50PLFch) <= DateTimeUtil.ResetTime(AV33FinAguinal) ) )
                                    {
                                       AV17AcuHist[A2AcuId-1] = (decimal)(AV17AcuHist[A2AcuId-1]+AV19acumular);
                                       AV18AcuHistCC[A2AcuId-1] = AV17AcuHist[A2AcuId-1];
                                    }
                                 }
                                 else
                                 {
                                    // The message names AV29ConId, the work row's concept id.
                                    Gx_msg = "Error: concepto "+StringUtil.Trim( StringUtil.Str( AV29ConId, 10, 0))+" se acumula para el acumulador histórico "+StringUtil.Trim( StringUtil.Str( A2AcuId, 10, 0))+" que tiene período incorrecto.";
                                    new vgrabatxt(context ).execute(  AV8fileavisosPath,  Gx_msg) ;
                                    AV25cancela = "S";
                                 }
                              }
                           }
                           pr_default.readNext(6);
                        }
                        pr_default.close(6);
                     }
                     pr_default.readNext(5);
                  }
                  pr_default.close(5);
               }
            }
            // Normal completion reaches cleanup here. Each early return above calls cleanup itself
            // before returning.
            cleanup();
         }

         /// <summary>
         /// Reads cursor 7 with HCorLiq and keeps HLTLNoAcCa from the first row only. With no row
         /// the flag stays 0, and quantities then flow into 'C' accumulators.
         /// </summary>
         protected void S111( )
         {
            returnInSub = false;
            AV10HLTLNoAcCantidad = 0;
            /* Using cursor P009F9 */
            pr_default.execute(7, new Object[] {AV9HCorLiq});
            while ( (pr_default.getStatus(7) != 101) )
            {
               A414HLTLId = P009F9_A414HLTLId[0];
               A413HLCorLiq = P009F9_A413HLCorLiq[0];
               A1350HLTLNoAcCa = P009F9_A1350HLTLNoAcCa[0];
               A1350HLTLNoAcCa = P009F9_A1350HLTLNoAcCa[0];
               AV10HLTLNoAcCantidad = A1350HLTLNoAcCa;
               if (true) break;
            }
            pr_default.close(7);
         }

         /// <summary>
         /// Reads cursor 8 with WTLId and keeps TLNoAcCant from the first row only, or 0 when the
         /// cursor is empty.
         /// </summary>
         protected void S121( )
         {
            returnInSub = false;
            AV10HLTLNoAcCantidad = 0;
            /* Using cursor P009F10 */
            pr_default.execute(8, new Object[] {AV11WTLId});
            while ( (pr_default.getStatus(8) != 101) )
            {
               A12TLId = P009F10_A12TLId[0];
               A1351TLNoAcCant = P009F10_A1351TLNoAcCant[0];
               AV10HLTLNoAcCantidad = A1351TLNoAcCant;
               if (true) break;
            }
            pr_default.close(8);
         }

         /// <summary>
         /// Turns the content code of the accumulator at A2AcuId into an increase id. '1' to '9'
         /// give 1 to 9 and 'J' to 'Z' give 10 to 26, so 'K' is 11 and 'Z' is 26. Any other code
         /// leaves AV24AumId1 at its previous value.
         /// </summary>
         protected void S131( )
         {
            returnInSub = false;
            if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "1") == 0 )
            {
               AV24AumId1 = 1;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "2") == 0 )
            {
               AV24AumId1 = 2;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "3") == 0 )
            {
               AV24AumId1 = 3;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "4") == 0 )
            {
               AV24AumId1 = 4;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "5") == 0 )
            {
               AV24AumId1 = 5;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "6") == 0 )
            {
               AV24AumId1 = 6;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "7") == 0 )
            {
               AV24AumId1 = 7;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "8") == 0 )
            {
               AV24AumId1 = 8;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "9") == 0 )
            {
               AV24AumId1 = 9;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "J") == 0 )
            {
               AV24AumId1 = 10;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "K") == 0 )
            {
               AV24AumId1 = 11;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "L") == 0 )
            {
               AV24AumId1 = 12;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "M") == 0 )
            {
               AV24AumId1 = 13;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "N") == 0 )
            {
               AV24AumId1 = 14;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "O") == 0 )
            {
               AV24AumId1 = 15;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "P") == 0 )
            {
               AV24AumId1 = 16;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "Q") == 0 )
            {
               AV24AumId1 = 17;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "R") == 0 )
            {
               AV24AumId1 = 18;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "S") == 0 )
            {
               AV24AumId1 = 19;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "T") == 0 )
            {
               AV24AumId1 = 20;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "U") == 0 )
            {
               AV24AumId1 = 21;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "V") == 0 )
            {
               AV24AumId1 = 22;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "W") == 0 )
            {
               AV24AumId1 = 23;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "X") == 0 )
            {
               AV24AumId1 = 24;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "Y") == 0 )
            {
               AV24AumId1 = 25;
            }
            else if ( StringUtil.StrCmp(AV12AcuConteni[A2AcuId-1], "Z") == 0 )
            {
               AV24AumId1 = 26;
            }
         }

         /// <summary>
         /// Calls CloseOpenCursors, closes the context's connections only for a standalone instance
         /// so a nested call leaves the caller's connections open, then calls ExitApp.
         /// </summary>
         public override void cleanup( )
         {
            CloseOpenCursors();
            if (IsMain)
            {
               context.CloseConnections();
            }
            ExitApp();
         }

         protected void CloseOpenCursors( )
         {
         }

         /// <summary>
         /// Resets the working fields and allocates a one-element buffer for every cursor column.
         /// It then creates pr_default over pusarach__default with those buffers, one inner array
         /// per cursor in cursor order. After execute or readNext, element [0] of each buffer holds
         /// the current row.
         /// </summary>
         public override void initialize( )
         {
            AV28CCid = "";
            AV61RefAuxId = "";
            AV31fecIni = (DateTime)(DateTime.MinValue);
            AV39HayAcuExLiqAct = "";
            scmdbuf = "";
            P009F2_A1AcuTipo = new string[] {""} ;
            P009F2_A4AcuConteni = new string[] {""} ;
            P009F2_n4AcuConteni = new bool[] {false} ;
            P009F2_A2AcuId = new short[1] ;
            P009F2_A5AcuPeriodo = new string[] {""} ;
            P009F2_n5AcuPeriodo = new bool[] {false} ;
            P009F2_A6AcuDesde = new short[1] ;
            P009F2_n6AcuDesde = new bool[] {false} ;
            P009F2_A7AcuHasta = new short[1] ;
            P009F2_n7AcuHasta = new bool[] {false} ;
            P009F2_A8AcuTLId = new string[] {""} ;
            P009F2_n8AcuTLId = new bool[] {false} ;
            P009F2_A10AcuExAdela = new string[] {""} ;
            P009F2_n10AcuExAdela = new bool[] {false} ;
            P009F2_A11AcuExLiqAc = new string[] {""} ;
            P009F2_n11AcuExLiqAc = new bool[] {false} ;
            A1AcuTipo = "";
            A4AcuConteni = "";
            A5AcuPeriodo = "";
            A8AcuTLId = "";
            A10AcuExAdela = "";
            A11AcuExLiqAc = "";
            // Definition arrays hold 99 entries, one per accumulator id from 1 to 99. An id
            // missing from cursor 0 keeps a blank TLId and AcuExAdela, so it passes the TLId test
            // and then reaches the content error branch.
            AV12AcuConteni = new string[99];
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV12AcuConteni[GX_I-1] = "";
               GX_I = (int)(GX_I+1);
            }
            AV20AcuPeriodo = new string[99];
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV20AcuPeriodo[GX_I-1] = "";
               GX_I = (int)(GX_I+1);
            }
            // AcuDesde and AcuHasta default to 0 for ids that have no definition.
            AV13AcuDesde = new short[99];
            AV16AcuHasta = new short[99];
            AV21AcuTLId = new string[99];
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV21AcuTLId[GX_I-1] = "";
               GX_I = (int)(GX_I+1);
            }
            AV14AcuExAdela = new string[99];
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV14AcuExAdela[GX_I-1] = "";
               GX_I = (int)(GX_I+1);
            }
            AV15AcuExLiqAct = new string[99];
            GX_I = 1;
            while ( GX_I <= 99 )
            {
               AV15AcuExLiqAct[GX_I-1] = "";
               GX_I = (int)(GX_I+1);
            }
            AV30fecAux = DateTime.MinValue;
            AV45iniCivAnt = DateTime.MinValue;
            AV34finCivAnt = DateTime.MinValue;
            A584MovCCId = "";
            A625HMovRefAux = "";
            A598HConAcuHis = "";
            A12TLId = "";
            A567HPLFch = DateTime.MinValue;
            P009F3_A81FunId = new int[1] ;
            P009F3_A898TLAdelanto = new string[] {""} ;
            P009F3_n898TLAdelanto = new bool[] {false} ;
            P009F3_A12TLId = new string[] {""} ;
            P009F3_A575HMovCantS = new decimal[1] ;
            P009F3_A599HConMonExt = new string[] {""} ;
            P009F3_n599HConMonExt = new bool[] {false} ;
            P009F3_A577HMovImp = new decimal[1] ;
            P009F3_A583HImpME = new decimal[1] ;
            P009F3_A590HConPorGra = new decimal[1] ;
            P009F3_n590HConPorGra = new bool[] {false} ;
            P009F3_A567HPLFch = new DateTime[] {DateTime.MinValue} ;
            P009F3_A573HConId = new short[1] ;
            P009F3_A598HConAcuHis = new string[] {""} ;
            P009F3_n598HConAcuHis = new bool[] {false} ;
            P009F3_A625HMovRefAux = new string[] {""} ;
            P009F3_A585MovCarId = new short[1] ;
            P009F3_A584MovCCId = new string[] {""} ;
            P009F3_A594HAporId = new short[1] ;
            P009F3_n594HAporId = new bool[] {false} ;
            P009F3_A568HCorLiq = new int[1] ;
            P009F3_A569HCorLin = new short[1] ;
            A898TLAdelanto = "";
            A599HConMonExt = "";
            P009F4_A28ConId = new short[1] ;
            P009F4_A1AcuTipo = new string[] {""} ;
            P009F4_A2AcuId = new short[1] ;
            P009F4_A325ConAcuOpe = new string[] {""} ;
            P009F4_n325ConAcuOpe = new bool[] {false} ;
            P009F4_A326ConAcuMult = new decimal[1] ;
            P009F4_n326ConAcuMult = new bool[] {false} ;
            A325ConAcuOpe = "";
            Gx_msg = "";
            P009F5_A955AumFch = new DateTime[] {DateTime.MinValue} ;
            P009F5_A153AumId = new short[1] ;
            P009F5_A956AumPor = new decimal[1] ;
            P009F5_n956AumPor = new bool[] {false} ;
            A955AumFch = DateTime.MinValue;
            P009F6_A81FunId = new int[1] ;
            P009F6_A83AufFch = new DateTime[] {DateTime.MinValue} ;
            P009F6_A82FunAL = new short[1] ;
            P009F6_A89AufPor = new decimal[1] ;
            P009F6_n89AufPor = new bool[] {false} ;
            A83AufFch = DateTime.MinValue;
            AV46iniCro = DateTime.MinValue;
            AV35finCro = DateTime.MinValue;
            A965WMovCCId = "";
            A995WMovRefAux = "";
            A1414WFunRefAux = "";
            A960WMovTipo = "";
            P009F7_A983WConFracc = new decimal[1] ;
            P009F7_A968WConTipo = new short[1] ;
            P009F7_A964WImp = new decimal[1] ;
            P009F7_A962WCant = new decimal[1] ;
            P009F7_A977WConMonExt = new string[] {""} ;
            P009F7_A1020WImpME = new decimal[1] ;
            P009F7_A982WConPorGra = new decimal[1] ;
            P009F7_A960WMovTipo = new string[] {""} ;
            P009F7_A1414WFunRefAux = new string[] {""} ;
            P009F7_A995WMovRefAux = new string[] {""} ;
            P009F7_A966WMovCarId = new short[1] ;
            P009F7_A965WMovCCId = new string[] {""} ;
            P009F7_A958WId = new short[1] ;
            P009F7_A959WTLId = new string[] {""} ;
            P009F7_A976WConAcuHis = new string[] {""} ;
            P009F7_A979WAporId = new short[1] ;
            P009F7_A961WConId = new short[1] ;
            P009F7_A969WPrioridad = new short[1] ;
            A977WConMonExt = "";
            A959WTLId = "";
            A976WConAcuHis = "";
            AV11WTLId = "";
            P009F8_A28ConId = new short[1] ;
            P009F8_A1AcuTipo = new string[] {""} ;
            P009F8_A2AcuId = new short[1] ;
            P009F8_A325ConAcuOpe = new string[] {""} ;
            P009F8_n325ConAcuOpe = new bool[] {false} ;
            P009F8_A326ConAcuMult = new decimal[1] ;
            P009F8_n326ConAcuMult = new bool[] {false} ;
            P009F9_A414HLTLId = new string[] {""} ;
            P009F9_A413HLCorLiq = new int[1] ;
            P009F9_A1350HLTLNoAcCa = new short[1] ;
            A414HLTLId = "";
            P009F10_A12TLId = new string[] {""} ;
            P009F10_A1351TLNoAcCant = new short[1] ;
            pr_default = new DataStoreProvider(context, new GeneXus.Programs.pusarach__default(),
               new Object[][] {
                   new Object[] {
                  P009F2_A1AcuTipo, P009F2_A4AcuConteni, P009F2_n4AcuConteni, P009F2_A2AcuId, P009F2_A5AcuPeriodo, P009F2_n5AcuPeriodo, P009F2_A6AcuDesde, P009F2_n6AcuDesde, P009F2_A7AcuHasta, P009F2_n7AcuHasta,
                  P009F2_A8AcuTLId, P009F2_n8AcuTLId, P009F2_A10AcuExAdela, P009F2_n10AcuExAdela, P009F2_A11AcuExLiqAc, P009F2_n11AcuExLiqAc
                  }
                  , new Object[] {
                  P009F3_A81FunId, P009F3_A898TLAdelanto, P009F3_n898TLAdelanto, P009F3_A12TLId, P009F3_A575HMovCantS, P009F3_A599HConMonExt, P009F3_n599HConMonExt, P009F3_A577HMovImp, P009F3_A583HImpME, P009F3_A590HConPorGra,
                  P009F3_n590HConPorGra, P009F3_A567HPLFch, P009F3_A573HConId, P009F3_A598HConAcuHis, P009F3_n598HConAcuHis, P009F3_A625HMovRefAux, P009F3_A585MovCarId, P009F3_A584MovCCId, P009F3_A594HAporId, P009F3_n594HAporId,
                  P009F3_A568HCorLiq, P009F3_A569HCorLin
                  }
                  , new Object[] {
                  P009F4_A28ConId, P009F4_A1AcuTipo, P009F4_A2AcuId, P009F4_A325ConAcuOpe, P009F4_n325ConAcuOpe, P009F4_A326ConAcuMult, P009F4_n326ConAcuMult
                  }
                  , new Object[] {
                  P009F5_A955AumFch, P009F5_A153AumId, P009F5_A956AumPor, P009F5_n956AumPor
                  }
                  , new Object[] {
                  P009F6_A81FunId, P009F6_A83AufFch, P009F6_A82FunAL, P009F6_A89AufPor, P009F6_n89AufPor
                  }
                  , new Object[] {
                  P009F7_A983WConFracc, P009F7_A968WConTipo, P009F7_A964WImp, P009F7_A962WCant, P009F7_A977WConMonExt, P009F7_A1020WImpME, P009F7_A982WConPorGra, P009F7_A960WMovTipo, P009F7_A1414WFunRefAux, P009F7_A995WMovRefAux,
                  P009F7_A966WMovCarId, P009F7_A965WMovCCId, P009F7_A958WId, P009F7_A959WTLId, P009F7_A976WConAcuHis, P009F7_A979WAporId, P009F7_A961WConId, P009F7_A969WPrioridad
                  }
                  , new Object[] {
                  P009F8_A28ConId, P009F8_A1AcuTipo, P009F8_A2AcuId, P009F8_A325ConAcuOpe, P009F8_n325ConAcuOpe, P009F8_A326ConAcuMult, P009F8_n326ConAcuMult
                  }
                  , new Object[] {
                  P009F9_A414HLTLId, P009F9_A413HLCorLiq, P009F9_A1350HLTLNoAcCa
                  }
                  , new Object[] {
                  P009F10_A12TLId, P009F10_A1351TLNoAcCant
                  }
               }
            );
            // Gx_err starts at 0 for this run.
            context.Gx_err = 0;
         }

         private string scmdbuf ;
         private string A1AcuTipo ;
         private string A4AcuConteni ;
         private string A5AcuPeriodo ;
         private string A8AcuTLId ;
         private string A10AcuExAdela ;
         private string A11AcuExLiqAc ;
         private string A584MovCCId ;
         private string A625HMovRefAux ;
         private string A598HConAcuHis ;
         private string A12TLId ;
         private string A898TLAdelanto ;
         private string A599HConMonExt ;
         private string A325ConAcuOpe ;
         private string Gx_msg ;
         private string A965WMovCCId ;
         private string A995WMovRefAux ;
         private string A1414WFunRefAux ;
         private string A960WMovTipo ;
         private string A977WConMonExt ;
         private string A959WTLId ;
         private string A976WConAcuHis ;
         private string AV11WTLId ;
         private string A414HLTLId ;
         private DateTime AV50PLFch ;
         private DateTime AV36FunFecReco ;
         private DateTime AV43IniAguinal ;
         private DateTime AV33FinAguinal ;
         /// <summary>
         /// Earliest date the history scan needs. It starts at PLFch, moves back per period, and is
         /// clamped to FunFecReco.
         /// </summary>
         private DateTime AV31fecIni ;
         private DateTime AV30fecAux ;
         /// <summary>
         /// Start and end of the year before PLFch, used by period 'C'.
         /// </summary>
         private DateTime AV45iniCivAnt ;
         private DateTime AV34finCivAnt ;
         private DateTime A567HPLFch ;
         private DateTime A955AumFch ;
         private DateTime A83AufFch ;
         private DateTime AV46iniCro ;
         private DateTime AV35finCro ;
         private bool n4AcuConteni ;
         private bool n5AcuPeriodo ;
         private bool n6AcuDesde ;
         private bool n7AcuHasta ;
         private bool n8AcuTLId ;
         private bool n10AcuExAdela ;
         private bool n11AcuExLiqAc ;
         private bool n898TLAdelanto ;
         private bool n599HConMonExt ;
         private bool n590HConPorGra ;
         private bool n598HConAcuHis ;
         private bool n594HAporId ;
         /// <summary>
         /// Cleared at the start of S111, S121 and S131. After each call the caller checks it and,
         /// when set, closes the open cursor and leaves through cleanup.
         /// </summary>
         private bool returnInSub ;
         private bool n325ConAcuOpe ;
         private bool n326ConAcuMult ;
         private bool n956AumPor ;
         private bool n89AufPor ;
         private short AV55WId ;
         private short AV23AumId ;
         private short AV56WMovCarId ;
         private short AV53WFunCarId ;
         private short AV37HAL ;
         private short AV27CarId ;
         /// <summary>
         /// 1 once cursor 0 has returned any definition. When it is 0, the run ends right after the
         /// definition loop.
         /// </summary>
         private short AV64GXLvl59 ;
         private short A2AcuId ;
         private short A6AcuDesde ;
         private short A7AcuHasta ;
         private short[] AV13AcuDesde ;
         private short[] AV16AcuHasta ;
         private short A585MovCarId ;
         private short A573HConId ;
         private short A594HAporId ;
         private short A569HCorLin ;
         private short AV29ConId ;
         private short AV38HAporId ;
         private short A28ConId ;
         /// <summary>
         /// When nonzero, quantities of the current row are kept out of 'C' accumulators.
         /// </summary>
         private short AV10HLTLNoAcCantidad ;
         /// <summary>
         /// Increase id bound to cursor 3, taken from the AumId argument for 'A' or from S131 for
         /// other codes.
         /// </summary>
         private short AV24AumId1 ;
         private short A153AumId ;
         private short A82FunAL ;
         private short A966WMovCarId ;
         private short A968WConTipo ;
         private short A958WId ;
         private short A979WAporId ;
         private short A961WConId ;
         private short A969WPrioridad ;
         private short A1350HLTLNoAcCa ;
         private short A1351TLNoAcCant ;
         private int A81FunId ;
         private int GX_I ;
         private int A568HCorLiq ;
         private int AV9HCorLiq ;
         private int A413HLCorLiq ;
         private decimal AV49PLCoti ;
         /// <summary>
         /// Caller-owned totals indexed by accumulator id minus one, zeroed at the start of each
         /// run.
         /// </summary>
         private decimal[] AV17AcuHist ;
         /// <summary>
         /// Second set of totals: the current-year share for 'C', and a mirror of AcuHist for 'L'
         /// and 'A'.
         /// </summary>
         private decimal[] AV18AcuHistCC ;
         /// <summary>
         /// Read at [AporId-1][1]. A nonzero value here takes precedence over ImponIrpf in the 'G'
         /// weighting.
         /// </summary>
         private decimal[][] AV42ImponMontep ;
         private decimal[][] AV41ImponIrpf ;
         private decimal A575HMovCantS ;
         private decimal A577HMovImp ;
         private decimal A583HImpME ;
         private decimal A590HConPorGra ;
         /// <summary>
         /// Value of the current row for the current accumulator link, built up step by step before
         /// it is added.
         /// </summary>
         private decimal AV19acumular ;
         private decimal A326ConAcuMult ;
         private decimal A956AumPor ;
         private decimal A89AufPor ;
         private decimal A983WConFracc ;
         private decimal A964WImp ;
         private decimal A962WCant ;
         private decimal A1020WImpME ;
         private decimal A982WConPorGra ;
         private decimal AV40HMovCantSAux ;
         private decimal GXt_decimal1 ;
         private string AV22AguiSN ;
         private string AV57WMovCCId ;
         private string AV54WFunCCId ;
         private string AV59WMovRefAux ;
         private string AV60WFunRefAux ;
         private string AV47OpeCargo ;
         private string AV48OpeCCosto ;
         private string AV58OpeRefAux ;
         private string AV52TLId ;
         private string AV51TLAdelanto ;
         private string AV8fileavisosPath ;
         /// <summary>
         /// Becomes 'S' after any logged error and 'G' when the IniAguinal check ends the run.
         /// Otherwise it keeps the value the caller passed in.
         /// </summary>
         private string AV25cancela ;
         private string AV28CCid ;
         private string AV61RefAuxId ;
         private string AV39HayAcuExLiqAct ;
         /// <summary>
         /// Per-id definition data from cursor 0, looked up by the concept links at AcuId-1.
         /// </summary>
         private string[] AV12AcuConteni ;
         private string[] AV20AcuPeriodo ;
         private string[] AV21AcuTLId ;
         private string[] AV14AcuExAdela ;
         private string[] AV15AcuExLiqAct ;
         private IGxDataStore dsTELLAVIO_MASTER ;
         private IGxDataStore dsMaster ;
         private IGxDataStore dsDefault ;
         /// <summary>
         /// Fields with the parameter names. executeUdp passes aP26_cancela from here as its final
         /// argument.
         /// </summary>
         private DateTime aP0_PLFch ;
         private decimal aP1_PLCoti ;
         private short aP2_WId ;
         private int aP3_FunId ;
         private DateTime aP4_FunFecReco ;
         private short aP5_AumId ;
         private string aP6_AguiSN ;
         private DateTime aP7_IniAguinal ;
         private DateTime aP8_FinAguinal ;
         private decimal[] aP9_AcuHist ;
         private decimal[] aP10_AcuHistCC ;
         private string aP11_WMovCCId ;
         private short aP12_WMovCarId ;
         private string aP13_WFunCCId ;
         private short aP14_WFunCarId ;
         private string aP15_WMovRefAux ;
         private string aP16_WFunRefAux ;
         private string aP17_OpeCargo ;
         private string aP18_OpeCCosto ;
         private string aP19_OpeRefAux ;
         private short aP20_HAL ;
         private string aP21_TLId ;
         private string aP22_TLAdelanto ;
         private decimal[][] aP23_ImponMontep ;
         private decimal[][] aP24_ImponIrpf ;
         private string aP25_fileavisosPath ;
         private string aP26_cancela ;
         /// <summary>
         /// Runs all nine cursors by index. Each execute or readNext fills the matching buffer
         /// group below.
         /// </summary>
         private IDataStoreProvider pr_default ;
         /// <summary>
         /// Buffers that pr_default fills for the current row of cursor 0. The following P009F
         /// groups serve the later cursors in order.
         /// </summary>
         private string[] P009F2_A1AcuTipo ;
         private string[] P009F2_A4AcuConteni ;
         private bool[] P009F2_n4AcuConteni ;
         private short[] P009F2_A2AcuId ;
         private string[] P009F2_A5AcuPeriodo ;
         private bool[] P009F2_n5AcuPeriodo ;
         private short[] P009F2_A6AcuDesde ;
         private bool[] P009F2_n6AcuDesde ;
         private short[] P009F2_A7AcuHasta ;
         private bool[] P009F2_n7AcuHasta ;
         private string[] P009F2_A8AcuTLId ;
         private bool[] P009F2_n8AcuTLId ;
         private string[] P009F2_A10AcuExAdela ;
         private bool[] P009F2_n10AcuExAdela ;
         private string[] P009F2_A11AcuExLiqAc ;
         private bool[] P009F2_n11AcuExLiqAc ;
         private int[] P009F3_A81FunId ;
         private string[] P009F3_A898TLAdelanto ;
         private bool[] P009F3_n898TLAdelanto ;
         private string[] P009F3_A12TLId ;
         private decimal[] P009F3_A575HMovCantS ;
         private string[] P009F3_A599HConMonExt ;
         private bool[] P009F3_n599HConMonExt ;
         private decimal[] P009F3_A577HMovImp ;
         private decimal[] P009F3_A583HImpME ;
         private decimal[] P009F3_A590HConPorGra ;
         private bool[] P009F3_n590HConPorGra ;
         private DateTime[] P009F3_A567HPLFch ;
         private short[] P009F3_A573HConId ;
         private string[] P009F3_A598HConAcuHis ;
         private bool[] P009F3_n598HConAcuHis ;
         private string[] P009F3_A625HMovRefAux ;
         private short[] P009F3_A585MovCarId ;
         private string[] P009F3_A584MovCCId ;
         private short[] P009F3_A594HAporId ;
         private bool[] P009F3_n594HAporId ;
         private int[] P009F3_A568HCorLiq ;
         private short[] P009F3_A569HCorLin ;
         private short[] P009F4_A28ConId ;
         private string[] P009F4_A1AcuTipo ;
         private short[] P009F4_A2AcuId ;
         private string[] P009F4_A325ConAcuOpe ;
         private bool[] P009F4_n325ConAcuOpe ;
         private decimal[] P009F4_A326ConAcuMult ;
         private bool[] P009F4_n326ConAcuMult ;
         private DateTime[] P009F5_A955AumFch ;
         private short[] P009F5_A153AumId ;
         private decimal[] P009F5_A956AumPor ;
         private bool[] P009F5_n956AumPor ;
         private int[] P009F6_A81FunId ;
         private DateTime[] P009F6_A83AufFch ;
         private short[] P009F6_A82FunAL ;
         private decimal[] P009F6_A89AufPor ;
         private bool[] P009F6_n89AufPor ;
         private decimal[] P009F7_A983WConFracc ;
         private short[] P009F7_A968WConTipo ;
         private decimal[] P009F7_A964WImp ;
         private decimal[] P009F7_A962WCant ;
         private string[] P009F7_A977WConMonExt ;
         private decimal[] P009F7_A1020WImpME ;
         private decimal[] P009F7_A982WConPorGra ;
         private string[] P009F7_A960WMovTipo ;
         private string[] P009F7_A1414WFunRefAux ;
         private string[] P009F7_A995WMovRefAux ;
         private short[] P009F7_A966WMovCarId ;
         private string[] P009F7_A965WMovCCId ;
         private short[] P009F7_A958WId ;
         private string[] P009F7_A959WTLId ;
         private string[] P009F7_A976WConAcuHis ;
         private short[] P009F7_A979WAporId ;
         private short[] P009F7_A961WConId ;
         private short[] P009F7_A969WPrioridad ;
         private short[] P009F8_A28ConId ;
         private string[] P009F8_A1AcuTipo ;
         private short[] P009F8_A2AcuId ;
         private string[] P009F8_A325ConAcuOpe ;
         private bool[] P009F8_n325ConAcuOpe ;
         private decimal[] P009F8_A326ConAcuMult ;
         private bool[] P009F8_n326ConAcuMult ;
         private string[] P009F9_A414HLTLId ;
         private int[] P009F9_A413HLCorLiq ;
         private short[] P009F9_A1350HLTLNoAcCa ;
         private string[] P009F10_A12TLId ;
         private short[] P009F10_A1351TLNoAcCant ;
      }

}
