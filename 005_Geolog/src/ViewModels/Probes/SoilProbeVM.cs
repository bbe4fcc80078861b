/*
 * Wraps a SoilProbe for binding and, in the constructor, builds wrappers around the probe's
 * experiments, each given a getter and setter into the probe, RestoreExperiment and a modification
 * callback. Setters write the probe, record undo through Modify and pass a parameter code to the
 * nested ParamsWorkHelper, which forwards that code, with itself, to
 * SoilProbesParamsRelationsManager. The helper ignores calls until SetInited ends the constructor,
 * and also while it is forwarding, so set-up and nested changes do not cascade. Experiment edits
 * refresh IGE statistics unless a depth change is running, and shift, triaxial and freezing edits
 * also notify the probe collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Common.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments;
using Geolog.ViewModels.Experiments.Chemistry;
using Geolog.ViewModels.Experiments.GranAnalysis;
using Geolog.ViewModels.Experiments.MaxDensityWet;
using Geolog.ViewModels.Experiments.OrganicalExperiment.Das;
using Geolog.ViewModels.Experiments.OrganicalExperiment.Ddp;
using Geolog.ViewModels.Experiments.OrganicalExperiment.Humus;
using Geolog.ViewModels.Experiments.OrganicalExperiment.Ir;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Cb;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Pp;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Pr;
using Geolog.ViewModels.Experiments.PhysicalExperiment.Ps;
using Geolog.ViewModels.Experiments.PhysicalExperiment.WBase;
using Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Pfa;
using Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Wtot;
using Geolog.ViewModels.Experiments.RockySoil.CaCo3;
using Geolog.ViewModels.Experiments.RockySoil.CaMgCO32;
using Geolog.ViewModels.Experiments.RockySoil.HydrochloricAcid;
using Geolog.ViewModels.Experiments.RockySoil.R;
using Geolog.ViewModels.Experiments.RockySoil.Rc;
using Geolog.ViewModels.Experiments.Swelling.FreeSwell;
using Geolog.ViewModels.Experiments.Swelling.LoadSwell;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.OptionsVm;
using Geolog.ViewModels.RockySoilsCatalog;
using Sybedor.Experiments.Chemistry;
using static Sybedor.Experiments.Chemistry.ChemistryResult;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using Sybedor.Experiments.Organical.Das;
using Sybedor.Experiments.Organical.Ddp;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Physical.Cb;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Experiments.PhysicalFrozen.Cf;
using Sybedor.Experiments.PhysicalFrozen.Cth;
using Sybedor.Experiments.PhysicalFrozen.Lambdaf;
using Sybedor.Experiments.PhysicalFrozen.LambdaTh;
using Sybedor.Experiments.PhysicalFrozen.Lv;
using Sybedor.Experiments.PhysicalFrozen.Pfr;
using Sybedor.Experiments.PhysicalFrozen.Pm;
using Sybedor.Experiments.PhysicalFrozen.Tb;
using Sybedor.Experiments.PhysicalFrozen.Wm;
using Sybedor.Experiments.RockySoil.CoefficientWeathering;
using Sybedor.Experiments.RockySoil.DegreeDissolution;
using Sybedor.Experiments.RockySoil.R;
using Sybedor.Experiments.RockySoil.Rc;
using Sybedor.Probes;
using JetBrains.Annotations;
using Geolog.ViewModels.Experiments.MechanicalExperiment.BallStamps;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression;
using Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Efh;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shrink;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.GranAnalysis.Kfmax;
using Sybedor.Experiments.GranAnalysis.Kfmin;
using Sybedor.Experiments.Physical.Ps;
using Common.Utils;
using static Common.EnumExtensions.EnumUtils;
using Sybedor.Experiments.GranAnalysis.Pmax;
using Sybedor.Experiments.GranAnalysis.Pmin;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.GranAnalysis.Ad;
using Sybedor.Experiments.GranAnalysis.Aw;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.Shift;
using CryogenicTextureProperties = Sybedor.Calculates.SoilClassification.Properties.FrozenSoils.FrozenSoilByCryogenicTexture.Properties;

namespace Geolog.ViewModels.Probes
{
    /// <summary>
    /// Класс ViewModel грунтовой пробы
    /// </summary>
    public sealed class SoilProbeVM : BaseProbeVM<SoilProbe>
    {
        #region PropertyNames

        /// <summary>
        /// Property names as strings, taken from expression lambdas over SoilProbeVM rather than
        /// typed as literals. They feed Modify, RaisePropertyChanged and the UpdateParam switch.
        /// Static readonly fields initialise in textual order, which matters for the composite
        /// paths further down.
        /// </summary>
        internal static class PropertyNames
        {
            public static readonly string T = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.T);
            public static readonly string St = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.St);
            public static readonly string L = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.L);
            public static readonly string Ocr = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ocr);
            public static readonly string Fl = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Fl);
            public static readonly string IsManualT = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IsManualT);
            public static readonly string Depth = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Depth);
            public static readonly string KdMultiply = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.KdMultiply);
            public static readonly string KdMinus = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.KdMinus);
            public static readonly string RockySoilName = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.RockySoilName);
            public static readonly string Frozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Frozen);
            public static readonly string Broken = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Broken);
            public static readonly string IsRocky = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IsRocky);
            public static readonly string UseTablePsValue = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.UseTablePsValue);
            public static readonly string FrozenSoilCryogenicTexture = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.FrozenSoilCryogenicTexture);
            public static readonly string ExcludedParamsInfo = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.ExcludedParamsInfo);
            public static readonly string IgeVM = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IgeVM);

            /// <summary>
            /// Dotted binding path made of the GeoHoleVM property name, a dot and the hole's Name
            /// property name. It reaches the hole's name through the probe.
            /// </summary>
            public static readonly string HoleNamePath =
                CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.GeoHoleVM) + "." +
                HoleVM.PropertyNames.Name;

            /// <summary>
            /// Uses the IgeVM field declared above. Static fields initialise top to bottom, so
            /// moving this line above that field would read null, and the concatenation would give
            /// ".Name". The type is written as Iges.IgeVM because the bare name IgeVM here means
            /// the string field.
            /// </summary>
            public static readonly string IgeNamePath = IgeVM + "." + Iges.IgeVM.PropertyNames.Name;
            public static readonly string IsWholeProbeExcluded = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IsWholeProbeExcluded);
            public static readonly string Note = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Note);
            public static readonly string WiFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.WiFrozen);
            public static readonly string WicFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.WicFrozen);
            public static readonly string WwFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.WwFrozen);
            public static readonly string PFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.PFrozen);
            public static readonly string PdFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.PdFrozen);
            public static readonly string ItotFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.ItotFrozen);
            public static readonly string IiFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IiFrozen);
            public static readonly string IicFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IicFrozen);
            public static readonly string EFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.EFrozen);
            public static readonly string SrFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.SrFrozen);
            public static readonly string CpsFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.CpsFrozen);
            public static readonly string TbFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.TbFrozen);
            public static readonly string Cf = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Cf);
            public static readonly string Cth = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Cth);
            public static readonly string LambdaFrozen = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.LambdaFrozen);
            public static readonly string LambdaTh = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.LambdaTh);
            public static readonly string Lv = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Lv);
            public static readonly string W = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.W);
            public static readonly string Ip = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ip);
            public static readonly string Il = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Il);
            public static readonly string IlLess2 = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IlLess2);
            public static readonly string P = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.P);
            public static readonly string Pd = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Pd);
            public static readonly string N = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.N);
            public static readonly string E = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.E);
            public static readonly string Wsat = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Wsat);
            public static readonly string Ilsat = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ilsat);
            public static readonly string Psat = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Psat);
            public static readonly string Sr = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Sr);
            public static readonly string Eswo = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Eswo);
            public static readonly string Wsw = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Wsw);
            public static readonly string Psw = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Psw);
            public static readonly string Ps = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ps);
            public static readonly string Ksof = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ksof);
            public static readonly string PdminCalcRes = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.PdminCalcRes);
            public static readonly string PdmaxCalcRes = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.PdmaxCalcRes);
            public static readonly string EminCalcRes = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.EminCalcRes);
            public static readonly string EmaxCalcRes = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.EmaxCalcRes);
            public static readonly string IdCalcRes = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IdCalcRes);
            public static readonly string P1 = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.P1);
            public static readonly string P2 = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.P2);
            public static readonly string K1 = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.K1);
            public static readonly string K2 = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.K2);
            public static readonly string Kfi = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Kfi);
            public static readonly string Kl = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Kl);
            public static readonly string Ke = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Ke);
            public static readonly string Kp = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Kp);
            public static readonly string Mt = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Mt);
            public static readonly string FiN1 = CommonHelpers.GetTypePropertyName((SoilProbeVM i)=> i.FiN1);
            public static readonly string FiN2 = CommonHelpers.GetTypePropertyName((SoilProbeVM i)=> i.FiN2);
            public static readonly string Cn1 = CommonHelpers.GetTypePropertyName((SoilProbeVM i)=> i.Cn1);
            public static readonly string Cn2 = CommonHelpers.GetTypePropertyName((SoilProbeVM i)=> i.Cn2);
            public static readonly string FinNdniis = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.FiNNdniis);
            public static readonly string FikDniis = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.FikDniis);
            public static readonly string CnnDniis = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.CnnDniis);
            public static readonly string CkDniis = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.CkdDniis);
            public static readonly string Edal = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Edal);
            
            public static readonly string Rc = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Rc);
            public static readonly string RcW = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.RcW);

            public static readonly string Classification = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.Classification);
            public static readonly string SpClassification = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.SpClassification);
            public static readonly string IsMagmaticAndMetaphorSoil = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IsMagmaticAndMetaphorSoil);
            public static readonly string IsSedimentaryAndVulcanianSoil =  CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IsSedimentaryAndVulcanianSoil);
            public static readonly string LimeDolomiteType =  CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.LimeDolomiteType);
            public static readonly string IrOrganicSubstance = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IrOrganicSubstance);
            public static readonly string IrPeatType = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IrPeatType);
            public static readonly string IrPeatSubtype = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.IrPeatSubtype);
            public static readonly string GaLargeSoilParticlesType = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.GaLargeSoilParticlesType);
            public static readonly string GaIsSharpAngleParticles = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.GaIsSharpAngleParticles);
            public static readonly string CompressionProbeStartingState = CommonHelpers.GetTypePropertyName((SoilProbeVM i) => i.CompressionProbeStartingState);
        }
        
        #endregion

        /// <summary>
        /// Created first in the constructor, because most experiment wrappers are handed a delegate
        /// bound to its ExpParamChanged. Until SetInited runs on the constructor's last line, every
        /// call into it returns at once.
        /// </summary>
        internal readonly ParamsWorkHelper ParamsHelper;
        /// <summary>
        /// True only inside the Depth setter. While it is set, ModifyViewModelOnly skips its IGE
        /// statistics refresh, and Depth refreshes the old and new IGE itself once the change is
        /// complete.
        /// </summary>
        private bool _supressUpdateIgeOnModify;


        #region Constructors

        /// <summary>
        /// Builds every experiment wrapper in a fixed order and then enables the parameter helper.
        /// The getter and setter lambdas read and replace Probe's experiment each time they run,
        /// instead of capturing an experiment instance. The shared RestoreExperiment is passed to
        /// every wrapper.
        /// </summary>
        internal SoilProbeVM(SoilProbe probe, ICollectionViewModel collectionVm) : base(probe, collectionVm)
        {
            ParamsHelper = new ParamsWorkHelper(this);
            // Default modification callback for most wrappers. It records an experiment undo entry
            // and refreshes the IGE. Shift, triaxial, freezing and Rc wrappers get their own
            // callbacks, which wrap this one and add collection or binding updates.
            Action<IExpUndoProps> modifyProbeVmOnly = ModifyProbeVMOnly;
            // Bound to the SoilProbeParams overload. Each wrapper passes it the code given as its
            // own constructor argument, for example SoilProbeParams.Wwet for WExp.
            Action<SoilProbeParams> processExperimentParams = ParamsHelper.ExpParamChanged;

            #region Physical

            // Each moisture wrapper pairs one experiment slot on the probe with one parameter
            // code. Here the slot is Probe.WExp and the code is SoilProbeParams.Wwet. The frozen
            // variants that follow use W2Frozen and W05Frozen.
            WExp = new WExperimentWithParallelProps<WExperiment>(() => Probe.WExp,
                exp => Probe.WExp = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Wwet, processExperimentParams);

            WMore2 = new WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.WMore2.WMore2Experiment>(() => Probe.WMore2,
                exp => Probe.WMore2 = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.W2Frozen, processExperimentParams);

            WLess2 = new WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.WLess2.WLess2Experiment>(() => Probe.WLess2,
                exp => Probe.WLess2 = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.W05Frozen, processExperimentParams);

            Wl = new WExperimentWithParallelProps<WlExperiment>(() => Probe.Wl,
                exp => Probe.Wl = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Wl, processExperimentParams);

            Wp = new WExperimentWithParallelProps<WpExperiment>(() => Probe.Wp,
                exp => Probe.Wp = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Wp, processExperimentParams);

            Wh = new WExperimentWithParallelProps<Sybedor.Experiments.Physical.Wh.WhExperiment>(() => Probe.Wh,
                exp => Probe.Wh = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Wh, processExperimentParams);

            // Pr and Pp are the two experiments that the P setter chooses between. When both
            // exist, that setter refuses the edit.
            Pr = new PrExperimentWithParallelProps<PrExperiment>(() => Probe.Pr,
                     exp => Probe.Pr = exp,
                     RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.Pr,
                     processExperimentParams);

            Pp = new PpExperimentWithParallelProps(() => Probe.Pp,
                    exp => Probe.Pp = exp, RestoreExperiment, modifyProbeVmOnly,
                    SoilProbeParams.Pr, processExperimentParams);

            // Cb and CbBroken share a wrapper type but write separate probe slots and report
            // different codes: WsLess2 and WsMore2.
            Cb = new CbExpWithParallelProps<CbExperiment>(() => Probe.Cb, exp => Probe.Cb = exp, 
                RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.WsLess2, processExperimentParams);

            CbBroken = new CbExpWithParallelProps<CbBrokenExperiment>(() => Probe.CbBroken, exp => Probe.CbBroken = exp,
                RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.WsMore2, processExperimentParams);

            #endregion

            #region Organical

            // Besides the usual callbacks, this wrapper receives the probe view model itself. The
            // IrOrganicSubstance, IrPeatType and IrPeatSubtype pass-throughs read from it, and a
            // Raise method exists for each of them.
            Ir = new IrExperimentWithParallelProps(() => Probe.Ir,
                exp => Probe.Ir = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.IrEr, processExperimentParams, this);

            Das = new DasExperimentWithParallelProps(() => Probe.Das,
                exp => Probe.Das = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Das, processExperimentParams);

            // Ddp takes the probe view model as its first argument, not its last. UpdateParam
            // calls Ddp.UpdateBindings when the Ddp code arrives.
            Ddp = new DdpExperimentWithParallelProps(this, 
                () => Probe.Ddp, exp => Probe.Ddp = exp, RestoreExperiment, modifyProbeVmOnly, 
                SoilProbeParams.Ddp, processExperimentParams);

            Humus = new HumusExperimentWithParallelProps(() => Probe.Humus,
                exp => Probe.Humus = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Ah, processExperimentParams);

            // SimpleSoilExperimentProps gets a lambda that forwards to processExperimentParams
            // instead of the delegate itself. The call that results is the same.
            J = new Experiments.SimpleSoilExperimentProps<Sybedor.Experiments.Organical.J.JExperiment>(() => Probe.J, exp => Probe.J = exp, 
                RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.J, param => processExperimentParams(param));

            #endregion

            #region Frozen

            // Besides the parameter callback, ExperimentAdded sends SoilProbeParams.WwFrozen to
            // the helper. Handlers subscribed here fire only on later additions, and the helper
            // ignores any that happen before SetInited.
            WwFrozenExp = new Experiments.SimpleSoilExperimentProps<Sybedor.Experiments.PhysicalFrozen.Ww.WwExperiment>(() => Probe.WwExperiment, exp => Probe.WwExperiment = exp, 
                RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.WwFrozen, param => processExperimentParams(param));
            WwFrozenExp.ExperimentAdded += RaiseWwFrozenExperiment;

            TbFrozenExp = new Experiments.SimpleSoilExperimentProps<TbExperiment>(() => Probe.TbExperiment, exp => Probe.TbExperiment = exp, 
                RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.TbFrozen, param => processExperimentParams(param));
            TbFrozenExp.ExperimentAdded += RaiseTbFrozenExperiment;
           
            // Takes getters for both the Wh experiment and the Ps experiment. This lets the Ps
            // wrapper read the moisture experiment; CanUpdatePsByWh tests this wrapper's method
            // and manual flag.
            PsExp = new PsExperimentWithParallelProps(
                        () => Probe.Wh,
                        () => Probe.PsExperiment,
                        exp => Probe.PsExperiment = exp, RestoreExperiment,
                        modifyProbeVmOnly,
                        SoilProbeParams.Ps, processExperimentParams);

            // Gran must exist before the table-Ps block below, which calls
            // Gran.RecalcAllFractions.
            Gran = new GaExperimentViewModel(() => Probe.Gran, exp => Probe.Gran = exp, RestoreExperiment, modifyProbeVmOnly, this);

            //при загрузке пробы читаем значение ps из таблицы или пересчитываем по влажности влажная+сухая
            if (UseTablePsValue)
            {
                // This runs before SetInited, so the helper would ignore any parameter code. The
                // fraction recalculation and the classification update are therefore called
                // directly, after the table Ps value is refreshed and Ps is raised.
                UpdatePsTableValue();
                // пересчет мурит из-за изменения ps извне 
                Gran.RecalcAllFractions();
                // перерасчёт классификации
                DataObject.ClassificationHolder.UpdateClassification();
            }

            #endregion

            #region Swelling

            // Frozen moisture and density wrappers. The PFrozen setter routes edits to PrFrozen or
            // PaFrozen.
            WmFrozen = new WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Wm.WmExperiment>(() => Probe.WmFrozen, exp => Probe.WmFrozen = exp,
                RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.WmFrozen, processExperimentParams);

            WtotFrozen = new WtotExperimentWithParallelProps(() => Probe.WtotFrozen, exp => Probe.WtotFrozen = exp,
                RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.WtotFrozen, processExperimentParams);

            PmFrozen = new PrExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Pm.PmExperiment>(() => Probe.PmFrozen, exp => Probe.PmFrozen = exp,
                RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.PmFrozen, processExperimentParams);

            PrFrozen = new PrExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Pfr.PfrExperiment>(() => Probe.PrFrozen, exp => Probe.PrFrozen = exp,
                RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.PrFrozen, processExperimentParams);

            PaFrozen = new PfaExperimentWithParallelProps(() => Probe.PaFrozen, exp => Probe.PaFrozen = exp,
                RestoreExperiment, modifyProbeVmOnly, SoilProbeParams.PrFrozen, processExperimentParams);

            // Each of the Cf, Cth, Lambdaf, LambdaTh and Lv wrappers subscribes its own Raise
            // handler to ExperimentAdded. The handler sends the matching code to the helper, so
            // adding an experiment is processed like a value change.
            CfExp = new Experiments.SimpleSoilExperimentProps<Sybedor.Experiments.PhysicalFrozen.Cf.CfExperiment>(() => Probe.CfExperiment,
                    exp => Probe.CfExperiment = exp, RestoreExperiment, modifyProbeVmOnly,
                    SoilProbeParams.Cf, param => processExperimentParams(param));
            CfExp.ExperimentAdded += RaiseCfExperiment;

            CthExp = new Experiments.SimpleSoilExperimentProps<CthExperiment>(() => Probe.CthExperiment,
                 exp => Probe.CthExperiment = exp, RestoreExperiment, modifyProbeVmOnly,
                 SoilProbeParams.Cth, param => processExperimentParams(param));
            CthExp.ExperimentAdded += RaiseCthExperiment;

            LambdafExp = new Experiments.SimpleSoilExperimentProps<LambdafExperiment>(() => Probe.LambdafExperiment,
                     exp => Probe.LambdafExperiment = exp, RestoreExperiment, modifyProbeVmOnly,
                     SoilProbeParams.LambdaF, param => processExperimentParams(param));
            LambdafExp.ExperimentAdded += RaiseLambdafExperiment;

            LambdaThExp = new Experiments.SimpleSoilExperimentProps<LambdaThExperiment>(() => Probe.LambdaThExperiment,
                    exp => Probe.LambdaThExperiment = exp, RestoreExperiment, modifyProbeVmOnly,
                    SoilProbeParams.LambdaTh, param => processExperimentParams(param));
            LambdaThExp.ExperimentAdded += RaiseLambdaThExperiment;

            LvExp = new Experiments.SimpleSoilExperimentProps<LvExperiment>(() => Probe.LvExperiment,
                    exp => Probe.LvExperiment = exp, RestoreExperiment, modifyProbeVmOnly,
                    SoilProbeParams.Lv, param => processExperimentParams(param));
            LvExp.ExperimentAdded += RaiseLvExperiment;

            // ThawExperiment is given no parameter code and no parameter callback. Its edits only
            // go through modifyProbeVmOnly.
            ThawExperiment = new ThawExperimentVM(() => Probe.Thaw, exp => Probe.Thaw = exp,
                    RestoreExperiment, modifyProbeVmOnly);

            #endregion

            #region Shift

            // Shift wrappers use OnShiftExperimentChanged, so every edit also tells the probe
            // collection that shift parameters changed. ShiftParams carries twelve codes: three
            // loads, F1 resistance, three DegDev, resistance 1, three Accum and D1. The last
            // lambda reads the option loads at call time, so changed options apply without
            // rebuilding the probe.
            ShiftKp = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKp>(
                    () => Probe.ShiftKp, exp => Probe.ShiftKp = exp,RestoreExperiment, OnShiftExperimentChanged,
                    new ShiftParams(SoilProbeParams.KpLoad1, SoilProbeParams.KpLoad2,
                        SoilProbeParams.KpLoad3, SoilProbeParams.KpShiftResistanceF1, 
                        SoilProbeParams.KpDegDev1, SoilProbeParams.KpDegDev2, 
                        SoilProbeParams.KpDegDev3, SoilProbeParams.KpShiftResistance1,
                        SoilProbeParams.KpAccum1, SoilProbeParams.KpAccum2, SoilProbeParams.KpAccum3, 
                        SoilProbeParams.KpShiftResistanceD1), () => AppOptionsVM.ShiftKpLoads);

            // Same construction as ShiftKp, with the Kv codes and the ShiftKvLoads option.
            ShiftKv = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKv>(
                    () => Probe.ShiftKv, exp => Probe.ShiftKv = exp,RestoreExperiment, OnShiftExperimentChanged,
                    new ShiftParams(SoilProbeParams.KvLoad1, SoilProbeParams.KvLoad2,
                        SoilProbeParams.KvLoad3, SoilProbeParams.KvShiftResistanceF1, 
                        SoilProbeParams.KvDegDev1, SoilProbeParams.KvDegDev2, 
                        SoilProbeParams.KvDegDev3, SoilProbeParams.KvShiftResistance1,
                        SoilProbeParams.KvAccum1, SoilProbeParams.KvAccum2, SoilProbeParams.KvAccum3, 
                        SoilProbeParams.KvShiftResistanceD1), () => AppOptionsVM.ShiftKvLoads);

            // Same construction as ShiftKp, with the Kzv codes and the ShiftKzvLoads option.
            ShiftKzv = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKzv>(
                () => Probe.ShiftKzv, exp => Probe.ShiftKzv = exp, RestoreExperiment, OnShiftExperimentChanged,
                new ShiftParams(SoilProbeParams.KzvLoad1, SoilProbeParams.KzvLoad2,
                    SoilProbeParams.KzvLoad3, SoilProbeParams.KzvShiftResistanceF1,
                    SoilProbeParams.KzvDegDev1, SoilProbeParams.KzvDegDev2,
                    SoilProbeParams.KzvDegDev3, SoilProbeParams.KzvShiftResistance1,
                    SoilProbeParams.KzvAccum1, SoilProbeParams.KzvAccum2, SoilProbeParams.KzvAccum3,
                    SoilProbeParams.KzvShiftResistanceD1), () => AppOptionsVM.ShiftKzvLoads);

            // Same construction as ShiftKp, with the Np codes and the ShiftNpLoads option.
            ShiftNp = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNp>(
                () => Probe.ShiftNp, exp => Probe.ShiftNp = exp, RestoreExperiment, OnShiftExperimentChanged,
                new ShiftParams(SoilProbeParams.NpLoad1, SoilProbeParams.NpLoad2,
                    SoilProbeParams.NpLoad3, SoilProbeParams.NpShiftResistanceF1,
                    SoilProbeParams.NpDegDev1, SoilProbeParams.NpDegDev2,
                    SoilProbeParams.NpDegDev3, SoilProbeParams.NpShiftResistance1,
                    SoilProbeParams.NpAccum1, SoilProbeParams.NpAccum2, SoilProbeParams.NpAccum3,
                    SoilProbeParams.NpShiftResistanceD1), () => AppOptionsVM.ShiftNpLoads);

            // Same construction as ShiftKp, with the Nv codes and the ShiftNvLoads option.
            ShiftNv = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNv>(
                () => Probe.ShiftNv, exp => Probe.ShiftNv = exp, RestoreExperiment, OnShiftExperimentChanged,
                new ShiftParams(SoilProbeParams.NvLoad1, SoilProbeParams.NvLoad2,
                    SoilProbeParams.NvLoad3, SoilProbeParams.NvShiftResistanceF1,
                    SoilProbeParams.NvDegDev1, SoilProbeParams.NvDegDev2,
                    SoilProbeParams.NvDegDev3, SoilProbeParams.NvShiftResistance1,
                    SoilProbeParams.NvAccum1, SoilProbeParams.NvAccum2, SoilProbeParams.NvAccum3,
                    SoilProbeParams.NvShiftResistanceD1), () => AppOptionsVM.ShiftNvLoads);

            // Same construction as ShiftKp, with the Nzv codes and the ShiftNzvLoads option.
            ShiftNzv = new ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNzv>(
                () => Probe.ShiftNzv, exp => Probe.ShiftNzv = exp, RestoreExperiment, OnShiftExperimentChanged,
                new ShiftParams(SoilProbeParams.NzvLoad1, SoilProbeParams.NzvLoad2,
                    SoilProbeParams.NzvLoad3, SoilProbeParams.NzvShiftResistanceF1,
                    SoilProbeParams.NzvDegDev1, SoilProbeParams.NzvDegDev2,
                    SoilProbeParams.NzvDegDev3, SoilProbeParams.NzvShiftResistance1,
                    SoilProbeParams.NzvAccum1, SoilProbeParams.NzvAccum2, SoilProbeParams.NzvAccum3,
                    SoilProbeParams.NzvShiftResistanceD1), () => AppOptionsVM.ShiftNzvLoads);
            #endregion

            #region TriaxCompress

            // Triaxial wrappers get OnTriaxExperimentChanged. On every edit it records undo,
            // notifies the collection and recomputes the classification strings.
            TriaxCompressNn =
                new TriaxCompressionExperimentVM<TriaxCompressionExperimentNn>(() => Probe.TriaxCompressExperimentNn, 
                    exp => Probe.TriaxCompressExperimentNn = exp, RestoreExperiment, OnTriaxExperimentChanged);

            TriaxCompressKn =
                new TriaxCompressionExperimentVM<TriaxCompressionExperimentKn>(() => Probe.TriaxCompressExperimentKn, 
                    exp => Probe.TriaxCompressExperimentKn = exp, RestoreExperiment, OnTriaxExperimentChanged);

            TriaxCompressKd =
                 new TriaxCompressionExperimentVM<TriaxCompressionExperimentKd>(() => Probe.TriaxCompressExperimentKd, 
                     exp => Probe.TriaxCompressExperimentKd = exp, RestoreExperiment, OnTriaxExperimentChanged);
            #endregion

            Shrink = new ShrinkExperimentViewModel(() => Probe.Shrink, exp => Probe.Shrink = exp, RestoreExperiment, modifyProbeVmOnly);

            Ball = new BallStampsExperimentVM(() => Probe.BallStamp, exp => Probe.BallStamp = exp, RestoreExperiment, modifyProbeVmOnly);

            #region Swell

            //эксперименты свободного набухания и нагрузочного набухания со взаимной зависимостью
            //w, esw, psw
            Func<double?> getW = (() => Probe.W);
            
            // getW reads Probe.W each time it is invoked, so both swelling wrappers see the
            // current moisture. The ResultChanged handlers send FreeSwellWsw and FreeSwellEsw.
            // UpdateParam has an explicit no-op case for both codes, so any effect comes from the
            // relations manager.
            FreeSwell = new FreeSwellExperimentViewModel(() => Probe.FreeSwell, exp => Probe.FreeSwell = exp, RestoreExperiment, modifyProbeVmOnly, getW);
            FreeSwell.Wsw.ResultChanged += () => ParamsHelper.ExpParamChanged(AdditionalSoilParams.FreeSwellWsw);
            FreeSwell.Eswo.ResultChanged += () => ParamsHelper.ExpParamChanged(AdditionalSoilParams.FreeSwellEsw);

            // Shares getW with FreeSwell. Its Psw result sends LoadSwellPsw, which also falls in
            // UpdateParam's no-op group.
            LoadSwell = new LoadSwellExperimentViewModel(() => Probe.LoadSwell, exp => Probe.LoadSwell = exp, RestoreExperiment, modifyProbeVmOnly, getW);
            LoadSwell.Psw.ResultChanged += () => ParamsHelper.ExpParamChanged(AdditionalSoilParams.LoadSwellPsw);
            #endregion

            Efh = new EfhExperimentVM(() => Probe.Efh, exp => Probe.Efh = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Efh, processExperimentParams);

            #region GranAnalysis

            // Pmin and Pmax report PdMin and PdMax. UpdateParam maps those codes to the P1 and P2
            // notifications.
            Pmin = new PrExperimentWithParallelProps<PminExperiment>(() => Probe.Pmin, exp => Probe.Pmin = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.PdMin, processExperimentParams);

            Pmax = new PrExperimentWithParallelProps<PmaxExperiment>(() => Probe.Pmax, exp => Probe.Pmax = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.PdMax, processExperimentParams);

            Kfr = new KfrExperimentVM(() => Probe.Kfr, exp => Probe.Kfr = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Kfr, processExperimentParams);

            Kf = new Experiments.SimpleSoilExperimentProps<Sybedor.Experiments.GranAnalysis.Kf.KfExperiment>(() => Probe.Kf, 
                exp => Probe.Kf = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Kf, param => processExperimentParams(param));

            // SimpleExperimentProps takes no parameter code or parameter callback. Changes to
            // Kfmin, Kfmax, Ad and Aw therefore reach only the undo and IGE path, never the
            // helper.
            Kfmin = new SimpleExperimentProps<KfminExperiment>(() => Probe.KfMin, exp => Probe.KfMin = exp, RestoreExperiment, modifyProbeVmOnly);

            Kfmax = new SimpleExperimentProps<KfmaxExperiment>(() => Probe.KfMax, exp => Probe.KfMax = exp, RestoreExperiment, modifyProbeVmOnly);

            Kwrt = new KwrtExperimentVM(() => Probe.Kwrt, exp => Probe.Kwrt = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Kwrt, processExperimentParams);

            Ad = new SimpleExperimentProps<AdExperiment>(() => Probe.Ad, exp => Probe.Ad = exp, RestoreExperiment, modifyProbeVmOnly);

            Aw = new SimpleExperimentProps<AwExperiment>(() => Probe.Aw, exp => Probe.Aw = exp, RestoreExperiment, modifyProbeVmOnly);

            // Receives this view model's Ps getter, not the probe's field. It reads the current
            // Ps, table-based or measured, each time it is called.
            MaxDensityWet = new MaxDensityWetExperimentVM(() => Ps,() => Probe.MaxDensityWet, exp => Probe.MaxDensityWet = exp, RestoreExperiment, modifyProbeVmOnly);

            Wadm = new WadmExperimentVM(() => Probe.Wadm, exp => Probe.Wadm = exp, RestoreExperiment, modifyProbeVmOnly, this);

            #endregion

            R = new RBaseExperimentVM<RExperiment>(() => Probe.R, exp => Probe.R = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.R, processExperimentParams);
            Rw = new RBaseExperimentVM<RwExperiment>(() => Probe.Rw, exp => Probe.Rw = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.Rw, processExperimentParams);

            // Rc's callback records undo through ModifyProbeVMOnly and then raises Rc. The Rc
            // property reads Probe.Rc, so its binding would otherwise keep the old value.
            RcExp = new RcExperimentVM<RcExperiment>(() => Probe.RcExperiment, exp => Probe.RcExperiment = exp, RestoreExperiment,
                ex =>
                {
                    ModifyProbeVMOnly(ex);
                    UpdateRc();
                }, SoilProbeParams.Rc, processExperimentParams);
            // Same as RcExp for the RcW slot, raising RcW after the undo entry.
            RcWExp = new RcExperimentVM<RcWExperiment>(() => Probe.RcWExperiment, exp => Probe.RcWExperiment = exp, RestoreExperiment,
                ex =>
                {
                    ModifyProbeVMOnly(ex);
                    UpdateRcW();
                }, SoilProbeParams.Rcw, processExperimentParams);

            // The carbonate wrappers get the parameter callback but no fixed code, so the code
            // passed on each call comes from the wrapper.
            CaCo3 = new CaCo3Vm(() => Probe.CaCo3, exp => Probe.CaCo3 = exp, RestoreExperiment, modifyProbeVmOnly, processExperimentParams);
            CaMgCO32 = new CaMgCo32Vm(() => Probe.CaMgCo32, exp => Probe.CaMgCo32 = exp, RestoreExperiment, modifyProbeVmOnly, processExperimentParams);
            HCl = new HydrochloricAcidExperimentViewModel(() => Probe.HCl, exp => Probe.HCl = exp, RestoreExperiment,
                modifyProbeVmOnly);

            Kwr = new Experiments.SimpleSoilExperimentProps<CoefficientWeatheringExperiment>(() => Probe.Kwr, 
                    exp => Probe.Kwr = exp, RestoreExperiment, modifyProbeVmOnly,
                    SoilProbeParams.KoefWeath, param => processExperimentParams(param));


            Qsr = new Experiments.SimpleSoilExperimentProps<DegreeDissolutionExperiment>(() => Probe.Qsr,
                exp => Probe.Qsr = exp, RestoreExperiment, modifyProbeVmOnly,
                SoilProbeParams.DegreeDissolution, param => processExperimentParams(param));

           

            // Every IGE-removed message broadcast on the default messenger reaches Ige_OnRemoved.
            // The handler then decides whether this probe is affected.
            Messenger.Default.Register<IgeRemovedMessage>(this, Ige_OnRemoved);

            // The adapter keeps a reference to this view model. Its property has a private setter,
            // so this is its only assignment.
            ExcludedParamsInfo = new ExcludedParamsUIAdapter(this);

            Chemistry = new ChemSoilExpVm(() => Probe.Chemistry, exp => Probe.Chemistry = exp, RestoreExperiment, modifyProbeVmOnly,this);

            #region Mechanical

            // The getter is kept in a local before being passed in. The lambda still reads
            // Probe.Compression at call time.
            Func<CompressionExperiment> compressionExperimentGetter = () => Probe.Compression;
            Compression = new CompressionExperimentVM(compressionExperimentGetter, exp => Probe.Compression = exp, 
                RestoreExperiment, modifyProbeVmOnly, this);

            Func<ConsolidationExperiment> consolidationExperimentGetter = () => Probe.Consolidation;
            Consolidation = new ConsolidationExperimentVM(consolidationExperimentGetter,
                 exp => Probe.Consolidation = exp, RestoreExperiment, modifyProbeVmOnly,this);

            // Shared by the three freezing wrappers. Each edit records undo and also tells the
            // collection that freezing parameters changed.
            Action<IExpUndoProps> freezingExperimentExceptionalModifyProbeVm = OnFreezingExperimentChanged;
            
            // The last lambda reads the option's time list at call time, as the shift wrappers do
            // with their loads.
            FreezingSm = new FreezingExperimentVM<FreezingExperimentSm>(() => Probe.FreezingSm, exp => Probe.FreezingSm = exp,
                RestoreExperiment,  freezingExperimentExceptionalModifyProbeVm, () => AppOptionsVM.FreezingSmTimes);

            FreezingSc = new FreezingExperimentVM<FreezingExperimentSc>(() => Probe.FreezingSc, exp => Probe.FreezingSc = exp,
                RestoreExperiment, freezingExperimentExceptionalModifyProbeVm, () => AppOptionsVM.FreezingScTimes);


            FreezingSs = new FreezingExperimentVM<FreezingExperimentSs>(() => Probe.FreezingSs, exp => Probe.FreezingSs = exp,
                RestoreExperiment, freezingExperimentExceptionalModifyProbeVm, () => AppOptionsVM.FreezingSsTimes);

            CompressionFrozen = new CompressionFrozenExperimentVM(() => Probe.CompressionFrozen, exp => Probe.CompressionFrozen = exp, RestoreExperiment, modifyProbeVmOnly, this);
            #endregion

            // Must remain the last statement. Only after it does ExpParamChanged forward codes, so
            // changes made while the wrappers are being built do not start relation processing.
            ParamsHelper.SetInited();
        }

        #endregion

        /// <summary>
        /// Resolved through the global locator on every access, not cached.
        /// </summary>
        private static AppOptionsVM AppOptionsVM => VMLocator.GlobalStatic.Options.App;

        #region Shift

        /// <summary>
        /// Lists the six shift wrappers in a fixed order, whether or not their experiments exist.
        /// GetShiftNotNullResult depends on this order, so the first scheme with a result wins.
        /// </summary>
        private IEnumerable<IShiftExperimentVM> GetShiftExperiments()
        {
            yield return ShiftKp;
            yield return ShiftKv;
            yield return ShiftKzv;
            yield return ShiftNp;
            yield return ShiftNv;
            yield return ShiftNzv;
        }

        /// <summary>
        /// Содержит ли хотя бы один эксперимент сдвига
        /// </summary>
        public bool ContainsShiftExperiment()
        {
            // Checks the six schemes in the same order as GetShiftExperiments and stops at the
            // first that exists. The result equals GetExistShiftExperiments().Any().
            if (ShiftKp.IsExist)
            {
                return true;
            }
            if (ShiftKv.IsExist)
            {
                return true;
            }
            if (ShiftKzv.IsExist)
            {
                return true;
            }
            if (ShiftNp.IsExist)
            {
                return true;
            }
            if (ShiftNv.IsExist)
            {
                return true;
            }
            if (ShiftNzv.IsExist)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Deferred iterator: IsExist is read while the caller enumerates, not when the method is
        /// called. An experiment added between the call and the enumeration is included.
        /// </summary>
        public IEnumerable<IShiftExperimentVM> GetExistShiftExperiments()
        {
            if (ShiftKp.IsExist)
            {
                yield return ShiftKp;
            }

            if (ShiftKv.IsExist)
            {
                yield return ShiftKv;
            }

            if (ShiftKzv.IsExist)
            {
                yield return ShiftKzv;
            }

            if (ShiftNp.IsExist)
            {
                yield return ShiftNp;
            }

            if (ShiftNv.IsExist)
            {
                yield return ShiftNv;
            }

            if (ShiftNzv.IsExist)
            {
                yield return ShiftNzv;
            }
        }

        #endregion

        #region TriaxCompress

        /// <summary>
        /// Возвращает список параметров у которых в эксперименте на трёхосное сжатие установлены значения
        /// </summary>
        public IEnumerable<SoilProbeParams> GetTriaxCompressResults()
        {
            // Deferred iterator of parameter codes that hold values. For each scheme, Nn, Kn and
            // Kd, measures 1 to 5 give PdSigma codes 10x, 20x and 30x when the measure exists and
            // its DestroyLoadFlagSigma1 is set. Fi, C, FiStrain and CStrain follow. For example,
            // an Nn experiment with flagged Measure2 and a Fi value yields PdSigma102 and then
            // FiTriaxNn.
            if (TriaxCompressNn.Measure1 != null)
            {
                if (TriaxCompressNn.Measure1.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma101;
                }

            }
            if (TriaxCompressNn.Measure2 != null)
            {
                if (TriaxCompressNn.Measure2.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma102;
                }
            }
            if (TriaxCompressNn.Measure3 != null)
            {
                if (TriaxCompressNn.Measure3.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma103;
                }
            }
            if (TriaxCompressNn.Measure4 != null)
            {
                if (TriaxCompressNn.Measure4.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma104;
                }
            }
            if (TriaxCompressNn.Measure5 != null)
            {
                if (TriaxCompressNn.Measure5.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma105;
                }
            }
            if (TriaxCompressNn.Fi != null)
            {
                yield return SoilProbeParams.FiTriaxNn;
            }
            if (TriaxCompressNn.C != null)
            {
                yield return SoilProbeParams.CTriaxNn;
            }
            if (TriaxCompressNn.FiStrain != null)
            {
                yield return SoilProbeParams.FiStrainTriaxNn;
            }
            if (TriaxCompressNn.CStrain != null)
            {
                yield return SoilProbeParams.CStrainTriaxNn;
            }

            // Kn block: the same checks as Nn, producing the 20x PdSigma codes and the Kn-suffixed
            // strength codes.
            if (TriaxCompressKn.Measure1 != null)
            {
                if (TriaxCompressKn.Measure1.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma201;
                }
            }
            if (TriaxCompressKn.Measure2 != null)
            {
                if (TriaxCompressKn.Measure2.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma202;
                }
            }
            if (TriaxCompressKn.Measure3 != null)
            {
                if (TriaxCompressKn.Measure3.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma203;
                }
            }
            if (TriaxCompressKn.Measure4 != null)
            {
                if (TriaxCompressKn.Measure4.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma204;
                }
            }
            if (TriaxCompressKn.Measure5 != null)
            {
                if (TriaxCompressKn.Measure5.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma205;
                }
            }
            if (TriaxCompressKn.Fi != null)
            {
                yield return SoilProbeParams.FiTriaxKn;
            }
            if (TriaxCompressKn.C != null)
            {
                yield return SoilProbeParams.CTriaxKn;
            }
            if (TriaxCompressKn.FiStrain != null)
            {
                yield return SoilProbeParams.FiStrainTriaxKn;
            }
            if (TriaxCompressKn.CStrain != null)
            {
                yield return SoilProbeParams.CStrainTriaxKn;
            }

            // Kd block: the same checks, producing the 30x PdSigma codes and the Kd-suffixed
            // strength codes.
            if (TriaxCompressKd.Measure1 != null)
            {
                if (TriaxCompressKd.Measure1.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma301;
                }
            }
            if (TriaxCompressKd.Measure2 != null)
            {
                if (TriaxCompressKd.Measure2.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma302;
                }
            }
            if (TriaxCompressKd.Measure3 != null)
            {
                if (TriaxCompressKd.Measure3.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma303;
                }
            }
            if (TriaxCompressKd.Measure4 != null)
            {
                if (TriaxCompressKd.Measure4.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma304;
                }
            }
            if (TriaxCompressKd.Measure5 != null)
            {
                if (TriaxCompressKd.Measure5.DestroyLoadFlagSigma1 != null)
                {
                    yield return SoilProbeParams.PdSigma305;
                }
            }
            if (TriaxCompressKd.Fi != null)
            {
                yield return SoilProbeParams.FiTriaxKd;
            }
            if (TriaxCompressKd.C != null)
            {
                yield return SoilProbeParams.CTriaxKd;
            }
            if (TriaxCompressKd.FiStrain != null)
            {
                yield return SoilProbeParams.FiStrainTriaxKd;
            }
            if (TriaxCompressKd.CStrain != null)
            {
                yield return SoilProbeParams.CStrainTriaxKd;
            }
            // Probe-level results come last. The modulus, V, G and K values are the first non-null
            // ones in the order Kd, Kn, Nn, so each of these codes appears at most once, even when
            // several schemes have values.
            if (NotDrainShiftResistance != null)
            {
                yield return SoilProbeParams.Tt;
            }
            if (TriaxModule != null)
            {
                yield return SoilProbeParams.TriaxE;
            }
            if (TriaxV != null)
            {
                yield return SoilProbeParams.TriaxV;
            }
            if (TriaxG != null)
            {
                yield return SoilProbeParams.TriaxG;
            }
            if (TriaxK != null)
            {
                yield return SoilProbeParams.TriaxK;
            }
        }

        #endregion

        /// <summary>
        /// Yields Dalniis codes in the order Kd fi, Nn fi, Nn c, Kd c, each only when the matching
        /// probe value is not null. For example, only FiNNdniis set yields just FiNNdDniis.
        /// </summary>
        public IEnumerable<SoilProbeParams> GetShiftDalniisParamsResults()
        {
            if (FikDniis != null)
            {
                yield return SoilProbeParams.FiKdDniis;
            }

            if (FiNNdniis != null)
            {
                yield return SoilProbeParams.FiNNdDniis;
            }

            if (CnnDniis != null)
            {
                yield return SoilProbeParams.CNnDniis;
            }

            if (CkdDniis != null)
            {
                yield return SoilProbeParams.CKdDniis;
            }
        }

        /// <summary>
        /// Asks each of the six shift wrappers for its codes, including wrappers whose experiment
        /// does not exist, and concatenates them in the Kp to Nzv order.
        /// </summary>
        public IEnumerable<SoilProbeParams> GetShiftParamsWithResults()
        {
            return GetShiftExperiments().SelectMany(vm => vm.GetParamsWithResults());
        }


        /// <summary>
        /// Возвращает первый ненулевой результат эксперимента сдвига (включая пик и остаточчное).
        /// </summary>
        public ExpResults GetShiftNotNullResult()
        {
            // Each wrapper's GetNotNullResult is tried in the Kp, Kv, Kzv, Np, Nv, Nzv order. The
            // first non-null result is returned. When every wrapper returns null, so does this
            // method.
            foreach (var expVm in GetShiftExperiments())
            {
                var result = expVm.GetNotNullResult();
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Only the Rocky type reads as true; any other type reads as false.
        /// </summary>
        public bool IsRocky
        {
            get { return Probe.Type == SoilProbe.SoilType.Rocky; }
            set
            {

                // The old value is taken before the type is overwritten. Unlike the other setters,
                // this one records an undo entry even when the value does not change. False maps
                // to Dispersive.
                var old = Probe.Type == SoilProbe.SoilType.Rocky;
                Probe.Type = value ? SoilProbe.SoilType.Rocky : SoilProbe.SoilType.Dispersive;
                Modify(PropertyNames.IsRocky, old, value);
                // ProbeType and the collection-wide rocky selection both derive from the type, so
                // their bindings are refreshed here.
                RaisePropertyChanged(() => ProbeType);
                RaisePropertyChanged(() => AreAllRockyProbesSelected);

                // The helper receives IsRocky. UpdateParam has no case for that code, so only the
                // relations manager can act on it.
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.IsRocky);
            }
        }

        /// <summary>
        /// Answers for the whole probe collection, not for this probe. The IsRocky setter raises it
        /// because changing one probe's type can change the answer.
        /// </summary>
        public bool AreAllRockyProbesSelected
        {
            get
            {
                return VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.IsRockyTypeSelected();
            }
        }

        #region SharedProps
        /// <summary>
        /// Setting the same value returns before any undo entry or notification.
        /// </summary>
        public bool Broken
        {
            get { return Probe.Broken; }
            set
            {
                if (Probe.Broken == value)
                {
                    return;
                }
                var old = Probe.Broken;
                Probe.Broken = value;
                Modify(PropertyNames.Broken, old, value);
                RaisePropertyChanged(() => ProbeType);
                // A probe attached to a hole also makes that hole's layers notify their child
                // probes. A detached probe skips this step.
                if (GeoHoleVM!=null)
                {
                    GeoHoleVM.GeoLayers.NotifyChildSoilProbesPropertiesChange();
                }
            }
        }

        /// <summary>
        /// The order is: write, undo entry, ProbeType, helper, then the event. FrozenTypeChanged
        /// subscribers therefore run after relation processing. UpdateParam sends IsFrozen to the
        /// chemistry wrapper.
        /// </summary>
        public bool Frozen
        {
            get { return Probe.Frozen; }
            set
            {
                if (Probe.Frozen == value)
                {
                    return;
                }
                var old = Probe.Frozen;
                Probe.Frozen = value;
                Modify(PropertyNames.Frozen, old, value);
                RaisePropertyChanged(() => ProbeType);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.IsFrozen);
                if (FrozenTypeChanged != null) FrozenTypeChanged();
            }
        }

        /// <summary>
        /// MathUtils.Equals compares the nullable values, so an unchanged value returns early. St,
        /// L, Ocr and Fl do not use the helper; they recompute the classification strings directly.
        /// </summary>
        public double? St
        {
            get { return Probe.St; }
            set
            {
                if (MathUtils.Equals(Probe.St, value))
                {
                    return;
                }
                var old = Probe.St;
                Probe.St = value;
                Modify(PropertyNames.St, old, value );
                RaiseClassificationChanged();
            }
        }

        public double? L
        {
            get { return Probe.L; }
            set
            {
                if (MathUtils.Equals(Probe.L, value))
                {
                    return;
                }
                var old = Probe.L;
                Probe.L = value;
                Modify(PropertyNames.L, old, value);
                RaiseClassificationChanged();
            }
        }

        public double? Ocr
        {
            get { return Probe.Ocr; }
            set
            {
                if (MathUtils.Equals(Probe.Ocr, value))
                {
                    return;
                }
                var old = Probe.Ocr;
                Probe.Ocr = value;
                Modify(PropertyNames.Ocr, old, value);
                RaiseClassificationChanged();
            }
        }

        public double? Fl
        {
            get { return Probe.Fl; }
            set
            {
                if (MathUtils.Equals(Probe.Fl, value))
                {
                    return;
                }
                var old = Probe.Fl;
                Probe.Fl = value;
                Modify(PropertyNames.Fl, old, value);
                RaiseClassificationChanged();
            }
        }

        /// <summary>
        /// Sends ProbeT to the helper after recording undo. GeoHoleVM, Depth and IsManualT changes
        /// raise T as well.
        /// </summary>
        public double? T
        {
            get { return Probe.T; }
            set
            {
                if (MathUtils.Equals(Probe.T, value))
                {
                    return;
                }
                var old = Probe.T;
                Probe.T = value;
                Modify(PropertyNames.T, old, value);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.ProbeT);
            }
        }

        /// <summary>
        /// After the flag flips, the helper receives ProbeT and T is raised, so bindings read T
        /// again.
        /// </summary>
        public bool IsManualT
        {
            get { return Probe.IsManualT; }
            set
            {
                if (Probe.IsManualT == value)
                {
                    return;
                }
                var old = Probe.IsManualT;
                Probe.IsManualT = value;
                Modify(PropertyNames.IsManualT, old, value);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.ProbeT);
                RaisePropertyChanged(PropertyNames.T);
            }
        }

        /// <summary>
        /// Sets the hole through the base class, then raises T so bindings read it again for the
        /// new hole.
        /// </summary>
        public override HoleVM GeoHoleVM
        {
            get
            {
                return base.GeoHoleVM;
            }
            set
            {
                base.GeoHoleVM = value;
                RaisePropertyChanged(()=>T);
            }
        }

        #endregion

        #region Frozen

        /// <summary>
        /// Builds a new deferred sequence on each access. It pairs every enum value with the first
        /// item of its description pair, in the order Enum.GetValues returns.
        /// </summary>
        public IEnumerable<KeyValuePair<CryogenicTextureProperties, string>> FrozenSoilCryogenicTextures
        {
            get
            {
                return
                    from val in ((CryogenicTextureProperties[])Enum.GetValues(typeof(CryogenicTextureProperties))).Cast<CryogenicTextureProperties>()
                    select new KeyValuePair<CryogenicTextureProperties, string>(val, global::Common.EnumExtensions.EnumUtils.GetDescriptionPair(val).Item1);
            }
        }

        /// <summary>
        /// The Modify call here passes only the property name, without old and new values, unlike
        /// the other setters. The helper then receives FrozenSoilCrTexture.
        /// </summary>
        public CryogenicTextureProperties FrozenSoilCryogenicTexture
        {
            get { return Probe.FrozenSoilCryogenicTexture; }
            set
            {
                if (Probe.FrozenSoilCryogenicTexture == value)
                {
                    return;
                }
                Probe.FrozenSoilCryogenicTexture = value;
                Modify(PropertyNames.FrozenSoilCryogenicTexture);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.FrozenSoilCrTexture);
            }
        }

        /// <summary>
        /// Raised by the Frozen setter after the new value is stored and processed.
        /// </summary>
        public event Action FrozenTypeChanged;

        #endregion

        //доступные тип пробы (мерзлая генетико-возрастна е которая и тд)
        public override ProbeTypes ProbeType
        {
            // The probe type is derived from three flags: Dispersive or Rocky type, Broken and
            // Frozen. Every combination maps to one of the eight ProbeTypes.
            get
            {
                // Worked case: type Rocky with Broken true and Frozen false skips this branch and
                // returns RockyBroken. Any type other than Dispersive takes the rocky branches.
                if (Probe.Type == SoilProbe.SoilType.Dispersive)
                {
                    if (!Broken)
                    {
                        if (!Frozen)
                        {
                            return ProbeTypes.DispersiveMonolyth;
                        }
                        return ProbeTypes.DispersiveMonolythFrozen;
                    }
                    if (!Frozen)
                    {
                        return ProbeTypes.DispersiveBroken;
                    }
                    return ProbeTypes.DispersiveBrokenFrozen;
                }
                //Rock
                if (Broken)
                {
                    // Reached for non-dispersive broken probes. Frozen decides between RockyBroken
                    // and RockyBrokenFrozen.
                    if (!Frozen)
                    {
                        return ProbeTypes.RockyBroken;
                    }
                    return ProbeTypes.RockyBrokenFrozen;
                }
                if (!Frozen)
                {
                    return ProbeTypes.Rocky;
                }
                return ProbeTypes.RockyFrozen;
            }
        }

        /// <summary>
        /// The cast requires the collection given to the constructor to be a SoilProbeCollectionVM.
        /// Otherwise an InvalidCastException is thrown here and in Depth and OnParentHoleChanged.
        /// </summary>
        public void RefreshCollectionFilters()
        {
            ((SoilProbeCollectionVM)CollectionViewModel).RefreshFilters(this);
        }


        #region Exclude values

        /// <summary>
        /// Exclusion state lives in the probe's IGE, keyed by this probe's Guid and the parameter.
        /// Without an IGE the call does nothing, and no notification is raised.
        /// </summary>
        public void ToggleExcludeValue(SoilProbeParams param)
        {
            if (IgeVM == null)
            {
                return;
            }

            IgeVM.ToggleExcludeParam(Guid, param);
            RaisePropertyChanged(() => ExcludedParamsInfo);
        }

        /// <summary>
        /// Toggles the whole probe in its IGE, then raises IsWholeProbeExcluded. Does nothing when
        /// the probe has no IGE.
        /// </summary>
        public void ToggleExcludeProbe()
        {
            if (IgeVM == null)
            {
                return;
            }

            IgeVM.ToggleExcludeProbe(Guid);
            RaisePropertyChanged(() => IsWholeProbeExcluded);
        }

        /// <summary>
        /// Reads the state from the IGE's exclusion collection. A probe without an IGE reports
        /// false.
        /// </summary>
        public bool GetParamExcludeState(SoilProbeParams param)
        {
            return IgeVM != null && IgeVM.DataObject.ExcludedProbeParamsColl.GetParamState(Guid, param);
        }

        [UsedImplicitly]
        public ExcludedParamsUIAdapter ExcludedParamsInfo { get; private set; }

        /// <summary>
        /// False without an IGE, otherwise the probe-level state stored in the IGE under this
        /// probe's Guid.
        /// </summary>
        [UsedImplicitly]
        public override bool IsWholeProbeExcluded
        {
            get
            {
                return IgeVM != null && IgeVM.DataObject.ExcludedProbeParamsColl.GetProbeState(Guid);
            }
        }

        /// <summary>
        /// After the base notifications, also raises ExcludedParamsInfo so the per-parameter
        /// exclusion view reloads.
        /// </summary>
        public override void RaiseExcludeInfoChanged()
        {
            base.RaiseExcludeInfoChanged();
            RaisePropertyChanged(() => ExcludedParamsInfo);
        }

        #endregion

        #region Experiment changed eventhandlers

        /// <summary>
        /// Records undo first, then asks the collection to refresh shift parameters.
        /// </summary>
        private void OnShiftExperimentChanged(IExpUndoProps ex)
        {
            ModifyProbeVMOnly(ex);
            VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ShiftParamsChanged();
        }

        /// <summary>
        /// Besides the undo entry and the collection refresh, recomputes classification, because
        /// the triaxial results feed it.
        /// </summary>
        private void OnTriaxExperimentChanged(IExpUndoProps ex)
        {
            ModifyProbeVMOnly(ex);
            VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.TriaxCompressParamsChanged();
            RaiseClassificationChanged();
        }

        /// <summary>
        /// Static because it touches only the global locator. The nested helper calls it after
        /// raising a Dalniis value.
        /// </summary>
        private static void OnShiftDalniisResultsChanged()
        {
            VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ShiftDalniisChanged();
        }

        /// <summary>
        /// Same pattern as the shift handler, but the collection is told about freezing parameters.
        /// </summary>
        private void OnFreezingExperimentChanged(IExpUndoProps ex)
        {
            ModifyProbeVMOnly(ex);
            VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.FreezingParamsChanged();
        }

        #endregion

        /// <summary>
        /// Изменяет классификационные свойства только ViewModel пробы.
        /// </summary>
        private void ModifyProbeVMOnly(IExpUndoProps expInfo)
        {
            // The undo record and the view-model update are made inside one transaction scope.
            // Disposing the scope at the end of the using block closes it.
            using (Helpers.GeoApiTransactManager.Instance.BeginTransaction())
            {
                //используем модификацию ярлыка ига только для эксперимента, чтобы не отменить всю транзакцию.
                VMLocator.ModelStatic.ProjectData.ExpGeoApiEvents.CreateExpUndo(expInfo);
                ModifyViewModelOnly();
            }
        }

        /// <summary>
        /// The base update always runs. The IGE statistics refresh is skipped while Depth holds the
        /// suppress flag, and also when the probe has no IGE.
        /// </summary>
        protected override void ModifyViewModelOnly()
        {
            base.ModifyViewModelOnly();
            if (_supressUpdateIgeOnModify)
            {
                return;
            }
            // IgeVM does a collection lookup on every access, so it is read once into a local.
            IgeVM igeVM = IgeVM;
            if (igeVM != null)
            {
                DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(igeVM.Guid);
            }
        }

        /// <summary>
        /// Null when there is no IGE or its name is empty. Otherwise the IGE name is placed into
        /// the format string; for example, name 3 gives the prefix followed by 3.
        /// </summary>
        protected override string HorizontName
        {
            get
            {
                return IgeVM == null || string.IsNullOrEmpty(IgeVM.Name) ? null : string.Format("ИГЭ: {0}", IgeVM.Name);
            }
        }

        /// <summary>
        /// Returns early only when the probe has an IGE and the message is about a different one.
        /// With no IGE, or a matching Guid, IgeVM is raised so bindings look it up again.
        /// </summary>
        void Ige_OnRemoved(IgeRemovedMessage msg)
        {
            if (IgeVM != null && msg.ItemGuid != IgeVM.Guid)
            {
                return;
            }
            RaisePropertyChanged(() => IgeVM);
        }

        /// <summary>
        /// Steps: suppress per-modify IGE refreshes, note the current IGE, write the depth and
        /// record undo, refresh hole layers, refresh statistics for the old and new IGE, then clear
        /// the flag and raise dependents. When both IGEs are the same, that IGE is refreshed twice.
        /// </summary>
        public Depth Depth
        {
            get { return Probe.Depth; }
            set
            {
                // A depth equal to the current one returns before the flag is set or anything is
                // recorded.
                if(Probe.Depth.EqualsTo(value))
                    return;
                _supressUpdateIgeOnModify = true;
                Guid? oldParentIgeGuid = IgeVM == null ? null : (Guid?)IgeVM.Guid;
                var old = Probe.Depth;
                Probe.Depth = value;

                OnWarningPropertyChanged(true);
                Modify(PropertyNames.Depth, old, value);
                RaisePropertyChanged(() => InterfaceDepth);
                if(GeoHoleVM!=null)
                {
                    GeoHoleVM.GeoLayers.NotifyChildSoilProbesPropertiesChange();
                }
                // Read after the write, because the IGE lookup goes through the probe's data. The
                // old and new Guids can differ.
                Guid? parentIgeGuid = IgeVM == null ? null : (Guid?)IgeVM.Guid; 
                if (oldParentIgeGuid.HasValue)
                {
                    DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(oldParentIgeGuid.Value);
                }
                if (parentIgeGuid.HasValue)
                {
                    DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(parentIgeGuid.Value);
                }
                // Hole statistics are refreshed even when GeoHoleVM is null; the null is passed on
                // as it is.
                VMLocator.ModelStatic.ProjectData.HoleCollectionVM.HoleStatisticsChanged(GeoHoleVM);
                // The flag is cleared before the notifications below, so any modification they
                // cause refreshes the IGE normally.
                _supressUpdateIgeOnModify = false;
                RaisePropertyChanged(PropertyNames.IgeVM);
                RaisePropertyChanged(()=>T);
                RefreshCollectionFilters();
                ((SoilProbeCollectionVM)CollectionViewModel).ShiftParamsChanged();
                ((SoilProbeCollectionVM)CollectionViewModel).ShiftDalniisChanged();
            }
        }

        /// <summary>
        /// Display text of the depth, read from the current Depth value on each access.
        /// </summary>
        public override string InterfaceDepth
        {
            get { return Depth.InterfaceDepth; }
        }

        public override double DepthTo
        {
            get { return Depth.To; }
        }

        /// <summary>
        /// Nullable start of the interval. IsCorrectDepthInterval treats null as valid.
        /// </summary>
        public double? DepthFrom
        {
            get { return Depth.From; }
        }

        /// <summary>
        /// Resolved on every access: the Guid of the data object's IGE is looked up in the IGE
        /// collection. A probe whose data has no IGE gives null.
        /// </summary>
        public IgeVM IgeVM
        {
            get
            {
                var ige = DataObject.Ige;
                return ige == null ? null : VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(ige.Guid);
            }
        }

        /// <summary>
        /// Reads null, so the picker shows no other probe's pick; setting null is ignored. It copies
        /// the Kd factors and genesis from the rocky-type catalog entry, each through its own
        /// undoable setter.
        /// </summary>
        public RockyTypeVM RockyTypeVM
        {
            get { return null; }
            set
            {
                if (value == null)
                {
                    return;
                }
                // GenesisType is cast to int so that it passes through GeoApiGenesisType. That
                // setter skips equal values, sends Genesis to the helper and raises both genesis
                // flags.
                KdMultiply = value.KdMultiply;
                KdMinus = value.KdMinus;
                GeoApiGenesisType = (int)value.GenesisType;
            }
        }

        /// <summary>
        /// A plain string equality check guards the write. The helper then receives RockSoilType.
        /// </summary>
        public string RockySoilName
        {
            get { return Probe.RockSoilType; }
            set
            {
                if (value == Probe.RockSoilType)
                {
                    return;
                }
                var old = Probe.RockSoilType;
                Probe.RockSoilType = value;
                Modify(PropertyNames.RockySoilName, old, value);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.RockSoilType);
            }
        }

        /// <summary>
        /// KdMultiply and KdMinus both write into the probe's Kd object and both send the Kd code.
        /// UpdateParam lists Kd among its no-op codes.
        /// </summary>
        public double? KdMultiply
        {
            get { return Probe.Kd.Multiply; }
            set
            {
                if (MathUtils.Equals(Probe.Kd.Multiply, value))
                {
                    return;
                }
                var old = Probe.Kd.Multiply;
                Probe.Kd.Multiply = value;
                Modify(PropertyNames.KdMultiply, old, value);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.Kd);
            }
        }

        public double? KdMinus
        {
            get { return Probe.Kd.Minus; }
            set
            {
                if (MathUtils.Equals(Probe.Kd.Minus, value))
                {
                    return;
                }
                var old = Probe.Kd.Minus;
                Probe.Kd.Minus = value;
                Modify(PropertyNames.KdMinus, old, value);
                ParamsHelper.ExpParamChanged(AdditionalSoilParams.Kd);
            }
        }

        /// <summary>
        /// Read-only. RaiseClassificationChanged recomputes the holder and raises this property and
        /// SpClassification.
        /// </summary>
        public string Classification
        {
            get { return Probe.ClassificationHolder.ClassificationString; }
        }

        public string SpClassification
        {
            get { return Probe.ClassificationHolder.SpClassificationString; }
        }

        /// <summary>
        /// Read-only. UpdateParam raises it when the LimeDolomiteType code arrives.
        /// </summary>
        public string LimeDolomiteType => Probe.LimeDolomiteType;

        #region GranAnalysis

        /// <summary>
        /// The setter only stores the flag and records undo. The table Ps value is applied during
        /// construction and in OnDataObjectChanged, not here.
        /// </summary>
        public bool UseTablePsValue
        {
            get { return DataObject.UseTablePsValue; }
            set
            {
                if (value == DataObject.UseTablePsValue)
                {
                    return;
                }
                var old = DataObject.UseTablePsValue;
                DataObject.UseTablePsValue = value;
                Modify(PropertyNames.UseTablePsValue, old, value);
            }
        }

        #endregion

        /// <summary>
        /// Only a changed string is written and recorded for undo. Null and empty are treated as
        /// different values.
        /// </summary>
        public string Note
        {
            get
            {
                return DataObject.Note;
            }
            set
            {
                if (value != DataObject.Note)
                {
                    var old = DataObject.Note;
                    DataObject.Note = value;
                    Modify(PropertyNames.Note, old, value);
                }
            }
        }

        #region Frozen

        #region Mfr

        public WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Wm.WmExperiment> WmFrozen { get; private set; }

        public WtotExperimentWithParallelProps WtotFrozen { get; private set; }

        public PrExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Pm.PmExperiment> PmFrozen { get; private set; }

        public PrExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.Pfr.PfrExperiment> PrFrozen { get; private set; }

        public PfaExperimentWithParallelProps PaFrozen { get; private set; }

        /// <summary>
        /// Edits go to an experiment, never straight to the probe. With both PrFrozen and PaFrozen
        /// present, the user is warned and nothing changes. With only PaFrozen, it receives the
        /// value. In every other case PrFrozen does, including when neither exists.
        /// </summary>
        public double? PFrozen
        {
            get { return Probe.PFrozen; }
            set
            {
                if (PrFrozen.IsExist && PaFrozen.IsExist)
                {
                    MsgSender.Warning(Resources.FrozenSoilDensityEditingProblem);
                    return;
                }
                if (PaFrozen.IsExist)
                {
                    PaFrozen.Value = value;
                    return;
                }
                PrFrozen.Value = value;
            }
        }

        /// <summary>
        /// Read-only values computed by the probe. The frozen ones are raised by UpdateParam when
        /// their codes arrive.
        /// </summary>
        public double? PThawFrozen
        {
            get { return Probe.PThawFrozen; }
        }

        public double? PdThawFrozen
        {
            get { return Probe.PdThawFrozen; }
        }

        public double? NFrozen
        {
            get { return Probe.NFrozen; }
        }

        public double? EThawFrozen
        {
            get { return Probe.EThawFrozen; }
        }

        public double? SrThawFrozen
        {
            get { return Probe.SrThawFrozen; }
        }

        #endregion

        public double? WiFrozen
        {
            get { return Probe.WiFrozen; }
        }

        public double? WicFrozen
        {
            get { return Probe.WicFrozen; }
        }

        #region Wwmw

        public SimpleSoilExperimentProps<Sybedor.Experiments.PhysicalFrozen.Ww.WwExperiment> WwFrozenExp { get; private set; }

        /// <summary>
        /// The value is written through the experiment wrapper, not the probe. The old value is
        /// read from the probe first, so the undo entry holds the probe's previous result.
        /// </summary>
        public double? WwFrozen
        {
            get
            {
                return Probe.WwFrozen;
            }
            set
            {
                if (MathUtils.Equals(Probe.WwFrozen, value))
                {
                    return;
                }
                var old = Probe.WwFrozen;
                WwFrozenExp.Value = value;
                Modify(PropertyNames.WwFrozen, old, value);
            }
        }

        /// <summary>
        /// Sends WwFrozen to the helper. Wrapping the method group in an Action and invoking it has
        /// the same effect as calling ExpParamChanged directly.
        /// </summary>
        public void RaiseWwFrozenExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.WwFrozen);
        }

        #endregion

        #region Tb

        public SimpleSoilExperimentProps<TbExperiment> TbFrozenExp { get; private set; }

        /// <summary>
        /// Subscribed to TbFrozenExp.ExperimentAdded in the constructor. It sends TbFrozen to the
        /// helper.
        /// </summary>
        public void RaiseTbFrozenExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.TbFrozen);
        }

        #endregion

        #region Pfr

        public double? PdFrozen
        {
            get { return Probe.PdFrozen; }
        }

        public double? ItotFrozen
        {
            get { return Probe.ItotFrozen; }
        }

        public double? IiFrozen
        {
            get { return Probe.IiFrozen; }
        }

        public double? IicFrozen
        {
            get { return Probe.IicFrozen; }
        }

        public double? EFrozen
        {
            get { return Probe.EFrozen; }
        }

        public double? SrFrozen
        {
            get { return Probe.SrFrozen; }
        }

        public double? CpsFrozen
        {
            get { return Probe.CpsFrozen; }
        }

        /// <summary>
        /// Same write path as WwFrozen: the value goes to TbFrozenExp and undo records the probe's
        /// previous value.
        /// </summary>
        public double? TbFrozen
        {
            get
            {
                return Probe.TbFrozen;
            }
            set
            {
                if (MathUtils.Equals(Probe.TbFrozen, value))
                {
                    return;
                }
                var old = Probe.TbFrozen;
                TbFrozenExp.Value = value;
                Modify(PropertyNames.TbFrozen, old, value);
            }
        }

        #endregion

        #region Cf, Cth, LambdaF, LambdaTh, Lv

        public SimpleSoilExperimentProps<CfExperiment> CfExp { get; private set; }

        /// <summary>
        /// Cf, Cth, LambdaFrozen, LambdaTh and Lv share one pattern. An equal value returns early.
        /// Otherwise the previous probe value is kept, the new value goes to the experiment
        /// wrapper, and undo is recorded under the view model's property name.
        /// </summary>
        public double? Cf
        {
            get
            {
                return Probe.Cf;
            }
            set
            {
                if (MathUtils.Equals(Probe.Cf, value))
                {
                    return;
                }
                var old = Probe.Cf;
                CfExp.Value = value;
                Modify(PropertyNames.Cf, old ,value );
            }
        }

        /// <summary>
        /// Unlike the other added-experiment handlers, this one also raises Cf directly after
        /// notifying the helper.
        /// </summary>
        public void RaiseCfExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.Cf);
            RaisePropertyChanged(()=>Cf);
        }

        public SimpleSoilExperimentProps<CthExperiment> CthExp { get; private set; }

        public double? Cth
        {
            get
            {
                return Probe.Cth;
            }
            set
            {
                if (MathUtils.Equals(Probe.Cth, value))
                {
                    return;
                }
                var old = Probe.Cth;
                CthExp.Value = value;
                Modify(PropertyNames.Cth, old, value);
            }
        }

        public void RaiseCthExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.Cth);
        }

        public SimpleSoilExperimentProps<LambdafExperiment> LambdafExp { get; private set; }

        public double? LambdaFrozen
        {
            get
            {
                return Probe.Lambdaf;
            }
            set
            {
                if (MathUtils.Equals(Probe.Lambdaf, value))
                {
                    return;
                }
                var old = Probe.Lambdaf;
                LambdafExp.Value = value;
                Modify(PropertyNames.LambdaFrozen, old, value);
            }
        }

        public void RaiseLambdafExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.LambdaF);
        }

        public SimpleSoilExperimentProps<LambdaThExperiment> LambdaThExp { get; private set; }

        public double? LambdaTh
        {
            get
            {
                return Probe.LambdaTh;
            }
            set
            {
                if (MathUtils.Equals(Probe.LambdaTh, value))
                {
                    return;
                }
                var old = Probe.LambdaTh;
                LambdaThExp.Value = value;
                Modify(PropertyNames.LambdaTh, old, value);
            }
        }

        public void RaiseLambdaThExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.LambdaTh);
        }

        public SimpleSoilExperimentProps<LvExperiment> LvExp { get; private set; }

        public double? Lv
        {
            get
            {
                return Probe.Lv;
            }
            set
            {
                if (MathUtils.Equals(Probe.Lv, value))
                {
                    return;
                }
                var old = Probe.Lv;
                LvExp.Value = value;
                Modify(PropertyNames.Lv, old, value);
            }
        }

        public void RaiseLvExperiment()
        {
            new Action<SoilProbeParams>(ParamsHelper.ExpParamChanged).Invoke(SoilProbeParams.Lv);
        }

        #endregion

        #endregion
        
        #region Physical

        /// <summary>
        /// Read-only from the data object. UpdateParam raises it when the W code arrives, and the
        /// swelling wrappers read it through getW.
        /// </summary>
        public double? W
        {
            get { return DataObject.W; }
        }

        #region W

        public WExperimentWithParallelProps<WExperiment> WExp { get; private set; }

        public WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.WMore2.WMore2Experiment> WMore2 { get; private set; }

        public WExperimentWithParallelProps<Sybedor.Experiments.PhysicalFrozen.WLess2.WLess2Experiment> WLess2 { get; private set; }

        #endregion

        #region Wl Wp

        public WExperimentWithParallelProps<WlExperiment> Wl { get; private set; }

        public WExperimentWithParallelProps<WpExperiment> Wp { get; private set; }

        public WExperimentWithParallelProps<Sybedor.Experiments.Physical.Wh.WhExperiment> Wh { get; private set; }

        #endregion

        #region P

        public PsExperimentWithParallelProps PsExp { get; private set; }

        public PrExperimentWithParallelProps<PrExperiment> Pr { get; private set; }

        public PpExperimentWithParallelProps Pp { get; private set; }

        public CbExpWithParallelProps<CbExperiment>  Cb { get; private set; }

        public CbExpWithParallelProps<CbBrokenExperiment> CbBroken { get; private set; }

        public double? Ip
        {
            get { return Probe.Ip; }
        }

        public double? Il
        {
            get { return Probe.Il; }
        }

        public double? IlLess2
        {
            get { return Probe.IlLess2; }
        }

        /// <summary>
        /// Same routing as PFrozen. With both Pr and Pp present, a warning is shown and nothing is
        /// written. With only Pp, Pp receives the value. Otherwise Pr does, even when Pr does not
        /// exist.
        /// </summary>
        public double? P
        {
            get { return Probe.P; }
            set
            {
                if (Pr.IsExist && Pp.IsExist)
                {
                    MsgSender.Warning(Resources.SoilDensityEditingProblem);
                    return;
                }
                if (Pp.IsExist)
                {
                    Pp.Value = value;
                    return;
                }
                Pr.Value = value;
            }
        }

        /// <summary>
        /// An equal value returns early. Otherwise the value goes only to PsExp, with no Modify
        /// call in this setter. UpdateParam refreshes PsExp bindings on the Ps code.
        /// </summary>
        public double? Ps
        {
            get
            {
                return Probe.Ps;
            }
            set
            {
                if (MathUtils.Equals(Probe.Ps, value))
                {
                    return;
                }
                PsExp.Value = value;
            }
        }

        public double? Pd
        {
            get
            {
                return Probe.Pd;
            }
        }

        public double? N
        {
            get
            {
                return Probe.N;
            }
        }

        public double? E
        {
            get
            {
                return Probe.E;
            }
        }

        /// <summary>
        /// Wsat, Ilsat and Psat are read-only. UpdateParam raises all three when the Wsat code
        /// arrives.
        /// </summary>
        public double? Wsat
        {
            get { return Probe.Wsat; }
        }

        public double? Ilsat
        {
            get { return Probe.Ilsat; }
        }

        public double? Psat
        {
            get { return Probe.Psat; }
        }

        #endregion

        #endregion

        public double? Sr
        {
            get { return Probe.Sr; }
        }

        public MaxDensityWetExperimentVM MaxDensityWet { get; set; }

        #region Swell

        public FreeSwellExperimentViewModel FreeSwell { get; set; }

        public LoadSwellExperimentViewModel LoadSwell { get; set; }

        #endregion

        public IrExperimentWithParallelProps Ir { get; private set; }

        public DasExperimentWithParallelProps Das { get; private set; }

        public DdpExperimentWithParallelProps Ddp { get; private set; }

        public HumusExperimentWithParallelProps Humus { get; private set; }

        public SimpleSoilExperimentProps<Sybedor.Experiments.Organical.J.JExperiment> J { get; private set; }

        #region Mechanical

        public CompressionExperimentVM Compression { get; private set; }

        public ConsolidationExperimentVM Consolidation { get; private set; }

        public ThawExperimentVM ThawExperiment { get; private set; }

        #region Shift

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKp> ShiftKp { get; private set; }

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKv> ShiftKv { get; private set; }

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKzv> ShiftKzv { get; private set; }

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNp> ShiftNp { get; private set; }

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNv> ShiftNv { get; private set; }

        public ShiftExperimentVM<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNzv> ShiftNzv { get; private set; }

        #endregion 

        #region TriaxCompress

        public TriaxCompressionExperimentVM<TriaxCompressionExperimentNn> TriaxCompressNn { get; private set; }

        public TriaxCompressionExperimentVM<TriaxCompressionExperimentKn> TriaxCompressKn { get; private set; }

        public TriaxCompressionExperimentVM<TriaxCompressionExperimentKd> TriaxCompressKd { get; private set; }

        public double? NotDrainShiftResistance
        {
            get { return Probe.NotDrainShiftResistance; }
        }

        /// <summary>
        /// Picks the first non-null modulus in the order Kd, Kn, Nn. For example, with Kd null and
        /// Kn 12.5, the result is 12.5. The result is null only when all three are null.
        /// </summary>
        public double? TriaxModule
        {
            get
            {
                if (TriaxCompressKd.TriaxModule != null)
                {
                    return TriaxCompressKd.TriaxModule;
                }

                if (TriaxCompressKn.TriaxModule != null)
                {
                    return TriaxCompressKn.TriaxModule;
                }

                if (TriaxCompressNn.TriaxModule != null)
                {
                    return TriaxCompressNn.TriaxModule;
                }

                return null;
            }
        }

        /// <summary>
        /// Same Kd, Kn, Nn priority. The last step returns Nn's value as it is, so the result is
        /// null when all three are null.
        /// </summary>
        public double? TriaxV
        {
            get
            {
                if (TriaxCompressKd.TriaxV != null)
                {
                    return TriaxCompressKd.TriaxV;
                }

                if (TriaxCompressKn.TriaxV != null)
                {
                    return TriaxCompressKn.TriaxV;
                }

                return TriaxCompressNn.TriaxV;
            }
        }

        public double? TriaxG
        {
            get
            {
                if (TriaxCompressKd.TriaxG != null)
                {
                    return TriaxCompressKd.TriaxG;
                }

                if (TriaxCompressKn.TriaxG != null)
                {
                    return TriaxCompressKn.TriaxG;
                }

                return TriaxCompressNn.TriaxG;
            }
        }

        public double? TriaxK
        {
            get
            {
                if (TriaxCompressKd.TriaxK != null)
                {
                    return TriaxCompressKd.TriaxK;
                }

                if (TriaxCompressKn.TriaxK != null)
                {
                    return TriaxCompressKn.TriaxK;
                }

                return TriaxCompressNn.TriaxK;
            }
        }


        #endregion

        public ShrinkExperimentViewModel Shrink { get; private set; }

        public BallStampsExperimentVM Ball { get; private set; }

        #region Swell

        /// <summary>
        /// Reads come from the probe and writes go into the swelling experiment's result object.
        /// When that result changes, the helper receives the matching swelling code.
        /// </summary>
        public double? Eswo
        {
            get { return Probe.Eswo; }
            set { FreeSwell.Eswo.Value = value; }
        }

        public double? Wsw
        {
            get { return Probe.Wsw; }
            set { FreeSwell.Wsw.Value = value; }
        }

        public double? Psw
        {
            get { return Probe.Psw; }
            set { LoadSwell.Psw.Value = value; }
        }

        #endregion

        public EfhExperimentVM Efh { get; private set; }

        #endregion
        
        public ChemSoilExpVm Chemistry { get; set; }


        #region GranAnalysis

        public GaExperimentViewModel Gran { get; set; }

        public PrExperimentWithParallelProps<PminExperiment> Pmin { get; private set; }

        public PrExperimentWithParallelProps<PmaxExperiment> Pmax { get; private set; }

        public KfrExperimentVM Kfr { get; private set; }

        public SimpleSoilExperimentProps<Sybedor.Experiments.GranAnalysis.Kf.KfExperiment> Kf { get; private set; }

        public SimpleExperimentProps<KfminExperiment> Kfmin { get; private set; }

        public SimpleExperimentProps<KfmaxExperiment> Kfmax { get; private set; }

        public KwrtExperimentVM Kwrt { get; private set; }

        public SimpleExperimentProps<AdExperiment> Ad { get; private set; }

        public SimpleExperimentProps<AwExperiment> Aw { get; private set; }

        public WadmExperimentVM Wadm { get; private set; }

        public double? PdminCalcRes
        {
            get { return Probe.PdMin; }
        }

        public double? PdmaxCalcRes
        {
            get { return Probe.PdMax; }
        }

        public double? EminCalcRes
        {
            get { return Probe.EMin; }
        }

        public double? EmaxCalcRes
        {
            get { return Probe.EMax; }
        }

        public double? IdCalcRes
        {
            get { return Probe.Id; }
        }

        public double? P1
        {
            get { return Probe.P1; }
        }

        public double? P2
        {
            get { return Probe.P2; }
        }

        public double? Mt
        {
            get { return Probe.Mt; }
        }

        public double? Kfi
        {
            get { return Probe.Kfi; }
        }

        public double? Ke
        {
            get { return Probe.Ke; }
        }

        public double? Kl
        {
            get { return Probe.Kl; }
        }

        public double? Kp
        {
            get { return Probe.Kp; }
        }

        public double? K1
        {
            get { return Probe.K1; }
        }

        public double? K2
        {
            get { return Probe.K2; }
        }

        public double? FiN1
        {
            get { return Probe.FiN1; }
        }

        public double? FikDniis
        {
            get { return Probe.FikDdniis; }
        }

        public double? FiN2
        {
            get { return Probe.FiN2; }
        }

        public double? FiNNdniis
        {
            get { return Probe.FiNNdniis; }
        }

        public double? Cn1
        {
            get { return Probe.Cn1; }
        }

        public double? CkdDniis
        {
            get { return Probe.CkdDniis; }
        }

        public double? Cn2
        {
            get { return Probe.Cn2; }
        }

        public double? CnnDniis
        {
            get { return Probe.CnnDniis; }
        }

        public double? Edal
        {
            get { return Probe.Edal; }
        }

        #endregion

        #region RockySoil


        public RBaseExperimentVM<RExperiment> R { get; private set; }
        public RBaseExperimentVM<RwExperiment> Rw { get; private set; }

        public RcExperimentVM<RcExperiment> RcExp { get; private set; }

        /// <summary>
        /// The setter skips the write only when there is no experiment and the value is equal. When
        /// an experiment exists, ManualResult is written even if the value matches. For example, Rc
        /// 5 set to 5 with an existing experiment still writes.
        /// </summary>
        public double? Rc
        {
            get { return Probe.Rc; }
            set
            {
                if (RcExp.IsNotExist && MathUtils.Equals(Probe.Rc, value))
                {
                    return;
                }
                RcExp.ManualResult = value;
            }
        }

        public RcExperimentVM<RcWExperiment> RcWExp { get; private set; }

        /// <summary>
        /// Same rule as Rc, applied to RcWExp.ManualResult.
        /// </summary>
        public double? RcW
        {
            get { return Probe.RcW; }
            set
            {
                if (RcWExp.IsNotExist && MathUtils.Equals(Probe.RcW, value))
                {
                    return;
                }
                RcWExp.ManualResult = value;
            }
        }

        public CaCo3Vm CaCo3 { get; private set; }

        public CaMgCo32Vm CaMgCO32 { get; private set; }

        public HydrochloricAcidExperimentViewModel HCl { get; private set; }

        public SimpleSoilExperimentProps<CoefficientWeatheringExperiment> Kwr { get; private set; }

        public SimpleExperimentProps<DegreeDissolutionExperiment> Qsr { get; private set; }

        public double? Ksof
        {
            get { return Probe.Ksof; }
        }

        #endregion

        #region Freezing

        public FreezingExperimentVM<FreezingExperimentSm> FreezingSm { get; private set; }

        public FreezingExperimentVM<FreezingExperimentSc> FreezingSc { get; private set; }

        public FreezingExperimentVM<FreezingExperimentSs> FreezingSs { get; private set; }

        public CompressionFrozenExperimentVM CompressionFrozen { get; private set; }

        #endregion

        /// <summary>
        /// Write-only. The units are passed straight to the chemistry wrapper.
        /// </summary>
        public override Units ChemUnits
        {
            set { Chemistry.UsedUnits = value; }
        }

        #region Contents for combos

        /// <summary>
        /// Each enum listing is a new deferred query over every value except None, in declaration
        /// order.
        /// </summary>
        public IEnumerable<ShiftSchemes> ShiftSchemesList
        {
            get { return ((ShiftSchemes[]) Enum.GetValues(typeof (ShiftSchemes))).Where(item => item != ShiftSchemes.None); }
        }

        public IEnumerable<TriaxCompressSchemes> TriaxCompressSchemesList
        {
            get
            {
                return ((TriaxCompressSchemes[])Enum.GetValues(typeof(TriaxCompressSchemes))).Where(item => item != TriaxCompressSchemes.None);
            }
        }

        public IEnumerable<FreezingSchemes> FreezingSchemesList
        {
            get
            {
                return ((FreezingSchemes[])Enum.GetValues(typeof(FreezingSchemes))).Where(item => item != FreezingSchemes.None);
            }
        }
        #endregion

        #region Scheme selectors

        /// <summary>
        /// Reads null, so a bound picker shows no selection and choosing the same scheme again sets
        /// it again. OnlyKn maps to the Nn wrapper, KnAndKv to Kn, and Kd to Kd. The experiment is
        /// added when missing, then its view is activated. Null and None match no case, so nothing
        /// happens.
        /// </summary>
        public TriaxCompressSchemes? TriaxCompressScheme
        {
            get
            {
                return null;
            }
            set
            {
                switch (value)
                {
                    case TriaxCompressSchemes.OnlyKn:
                        if (!TriaxCompressNn.IsExist)
                            TriaxCompressNn.AddExperiment();
                        TriaxCompressNn.ActivateView();
                        break;
                    case TriaxCompressSchemes.KnAndKv:
                        if (!TriaxCompressKn.IsExist)
                            TriaxCompressKn.AddExperiment();
                        TriaxCompressKn.ActivateView();
                        break;
                    case TriaxCompressSchemes.Kd:
                        if (!TriaxCompressKd.IsExist)
                            TriaxCompressKd.AddExperiment();
                        TriaxCompressKd.ActivateView();
                        break;
                }

            }
        }

        /// <summary>
        /// Same pattern for the six shift schemes. Each case adds the experiment if it does not
        /// exist, then activates its view. Null and None do nothing.
        /// </summary>
        public ShiftSchemes? ShiftScheme
        {
            get
            {
                return null;
            }
            set
            {
                switch (value)
                {
                    case ShiftSchemes.Kp:
                        if (!ShiftKp.IsExist)
                            ShiftKp.AddExperiment();
                        ShiftKp.ActivateView();
                        break;
                    case ShiftSchemes.Kv:
                        if (!ShiftKv.IsExist)
                            ShiftKv.AddExperiment();
                        ShiftKv.ActivateView();
                        break;
                    case ShiftSchemes.Kzv:
                        if (!ShiftKzv.IsExist)
                            ShiftKzv.AddExperiment();
                        ShiftKzv.ActivateView();
                        break;
                    case ShiftSchemes.Np:
                        if (!ShiftNp.IsExist)
                            ShiftNp.AddExperiment();
                        ShiftNp.ActivateView();
                        break;
                    case ShiftSchemes.Nv:
                        if (!ShiftNv.IsExist)
                            ShiftNv.AddExperiment();
                        ShiftNv.ActivateView();
                        break;
                    case ShiftSchemes.Nzv:
                        if (!ShiftNzv.IsExist)
                            ShiftNzv.AddExperiment();
                        ShiftNzv.ActivateView();
                        break;
                }

            }
        }


        /// <summary>
        /// The int is cast to byte before becoming the enum, so values above 255 wrap; for example,
        /// 257 becomes 1. Undo is recorded under this property's name, using the int values.
        /// </summary>
        public int GeoApiGenesisType
        {
            get
            {
                return (int) Probe.GenesisType;
            }

            set
            {
                var oldValue = (int)Probe.GenesisType;
                if (oldValue == value)
                {
                    return;
                }
                Probe.GenesisType = (Sybedor.Soils.Genesis.Types)(byte)value;
                Modify(() => GeoApiGenesisType, oldValue, value);
                ParamsHelper.ExpParamChanged((AdditionalSoilParams.Genesis));
                RaisePropertyChanged(() => IsMagmaticAndMetaphorSoil);
                RaisePropertyChanged(() => IsSedimentaryAndVulcanianSoil);
            }
        }

        /// <summary>
        /// Returns early when the flag already matches. Undo is recorded under GeoApiGenesisType
        /// with int values, the helper receives Genesis, and the other genesis flag is raised.
        /// </summary>
        public bool IsMagmaticAndMetaphorSoil
        {
            get { return Probe.GenesisType == Sybedor.Soils.Genesis.Types.MagmaticAndMetaphorSoil; }
            set
            {
                if (IsMagmaticAndMetaphorSoil == value)
                {
                    return;
                }
                var oldValue = (int)Probe.GenesisType;
                Probe.GenesisType = Sybedor.Soils.Genesis.Types.MagmaticAndMetaphorSoil;
                Modify(() => GeoApiGenesisType, oldValue, (int)Probe.GenesisType);
                ParamsHelper.ExpParamChanged((AdditionalSoilParams.Genesis));
                RaisePropertyChanged(() => IsSedimentaryAndVulcanianSoil);
            }
        }

        /// <summary>
        /// Mirror of IsMagmaticAndMetaphorSoil for the sedimentary type. Undo is recorded under the
        /// same GeoApiGenesisType name.
        /// </summary>
        public bool IsSedimentaryAndVulcanianSoil
        {
            get { return Probe.GenesisType == Sybedor.Soils.Genesis.Types.SedimentaryAndVulcanianSoil; }
            set
            {
                if (IsSedimentaryAndVulcanianSoil == value)
                {
                    return;
                }
                var oldValue = (int)Probe.GenesisType;
                Probe.GenesisType = Sybedor.Soils.Genesis.Types.SedimentaryAndVulcanianSoil;
                Modify(() => GeoApiGenesisType, oldValue, (int)Probe.GenesisType);
                ParamsHelper.ExpParamChanged((AdditionalSoilParams.Genesis));
                RaisePropertyChanged(() => IsMagmaticAndMetaphorSoil);
            }
        }

        /// <summary>
        /// Same add-if-missing and activate pattern for the three freezing schemes. Null and None
        /// do nothing.
        /// </summary>
        public FreezingSchemes? FreezingScheme
        {
            get
            {
                return null;
            }
            set
            {
                switch (value)
                {
                    case FreezingSchemes.Sm:
                        if (!FreezingSm.IsExist)
                            FreezingSm.AddExperiment();
                        FreezingSm.ActivateView();
                        break;
                    case FreezingSchemes.Sc:
                        if (!FreezingSc.IsExist)
                            FreezingSc.AddExperiment();
                        FreezingSc.ActivateView();
                        break;
                    case FreezingSchemes.Ss:
                        if (!FreezingSs.IsExist)
                            FreezingSs.AddExperiment();
                        FreezingSs.ActivateView();
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// IgeVM is looked up from the probe's data on each access, so a layer change only needs to
        /// raise the name for bindings to read it again.
        /// </summary>
        public void GeoLayers_OnChanged()
        {
            RaisePropertyChanged(PropertyNames.IgeVM);
        }

        /// <summary>
        /// The probe recomputes its table Ps first; raising Ps afterwards lets bindings read the
        /// new value.
        /// </summary>
        private void UpdatePsTableValue()
        {
            Probe.UpdatePsTableValue();
            RaisePropertyChanged(PropertyNames.Ps);
        }

        /// <summary>
        /// Raises Rc. Used by the Rc experiment callback and by UpdateParam on RcCalced.
        /// </summary>
        private void UpdateRc()
        {
            RaisePropertyChanged(PropertyNames.Rc);
        }

        private void UpdateRcW()
        {
            RaisePropertyChanged(PropertyNames.RcW);
        }

        /// <summary>
        /// Проверяет можно ли задать такие глубины.
        /// </summary>
        private bool IsCorrectDepthInterval()
        {
            // A missing start is accepted whatever the end is. Otherwise the end must be strictly
            // greater; for example, From 2.0 with To 2.0 is rejected.
            if (Depth.From == null)
            {
                return true;
            }
            return Depth.To > Depth.From.Value;
        }

        /// <summary>
        /// Both the old and the new hole refresh their child probes. IgeVM is raised and the
        /// collection filters are reapplied. Hole statistics and collection-wide shift and Dalniis
        /// refreshes run only when notifyCollectionAboutChange is true, which is the default.
        /// </summary>
        protected override void OnParentHoleChanged(HoleVM oldVM, HoleVM newVM, bool notifyCollectionAboutChange = true)
        {
            if (oldVM != null)
            {
                oldVM.GeoLayers.NotifyChildSoilProbesPropertiesChange();
            }
            if(newVM != null)
            {
                newVM.GeoLayers.NotifyChildSoilProbesPropertiesChange();
            }
            RaisePropertyChanged(()=>IgeVM);
            RefreshCollectionFilters();

            if (notifyCollectionAboutChange)
            {
                VMLocator.ModelStatic.ProjectData.HoleCollectionVM.HoleStatisticsChanged(GeoHoleVM);
                ((SoilProbeCollectionVM)CollectionViewModel).ShiftParamsChanged();
                ((SoilProbeCollectionVM)CollectionViewModel).ShiftDalniisChanged();
            }
        }

        /// <summary>
        /// Adds three rules. Depth.To must be greater than zero, and the interval check is attached
        /// to Depth and again to InterfaceDepth, so both bindings show it. For example, To 0 fails
        /// the first rule, and From 3 with To 1 fails the second and third.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var result = base.CreateRules();

            var depthInstanceName = CommonHelpers.GetInstancePropertyName(() => Depth);
            result.Add(new DoubleGreaterThanZero(depthInstanceName, "Глубина отбора пробы", () => Depth.To));
            result.Add(new DelegateRule(depthInstanceName, "Неверно указан интервал отбора пробы", IsCorrectDepthInterval));

            result.Add(new DelegateRule(CommonHelpers.GetInstancePropertyName(() => InterfaceDepth), "Неверно указан интервал отбора пробы", IsCorrectDepthInterval));

            return result;
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Valid only when the base rules pass and each of Gran, CaCo3 and CaMgCO32 is valid. A
        /// null sub-view-model counts as valid.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return base.IsValid &&
                       (Gran == null || Gran.IsValid) &&
                       (CaCo3 == null || CaCo3.IsValid) &&
                       (CaMgCO32 == null || CaMgCO32.IsValid);
            }
        }

        /// <summary>
        /// Joins the non-empty messages from base, Gran, CaCo3 and CaMgCO32 in that order, with a
        /// line break between them. For example, base "A" and Gran "B" give "A", a newline, then
        /// "B". No errors give an empty string.
        /// </summary>
        public override string Error
        {
            get
            {
                var errString = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(base.Error))
                {
                    errString.Append(base.Error);
                }

                if (!string.IsNullOrEmpty(Gran.Error))
                {
                    if (errString.Length > 0)
                    {
                        errString.AppendLine();
                    }
                    errString.Append(Gran.Error);
                }

                if (!string.IsNullOrEmpty(CaCo3.Error))
                {
                    if (errString.Length > 0)
                    {
                        errString.AppendLine();
                    }

                    errString.Append(CaCo3.Error);
                }

                if (!string.IsNullOrEmpty(CaMgCO32.Error))
                {
                    if (errString.Length > 0)
                    {
                        errString.AppendLine();
                    }

                    errString.Append(CaMgCO32.Error);
                }
                return errString.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Вызывается после сохранения/клонирования данных и связывания их с вью моделью.
        /// </summary>
        protected override void OnDataObjectChanged()
        {
            // Fractions are always recalculated. With table Ps, the bindings and classification
            // are refreshed, the table Ps is applied, and fractions are recalculated again because
            // the new Ps changes them.
            base.OnDataObjectChanged();
            Gran.RecalcAllFractions();
            if (UseTablePsValue)
            {
                UpdateBindings();
                UpdatePsTableValue();
                //пересчет мурита из-за изменения ps извне 
                Gran.RecalcAllFractions();
            }
        }

        /// <summary>
        /// Вызывается после копирования эксперимента в другую вью модель и на выделенном элементе вызывается эта процедура.
        /// </summary>
        public override void AfterCopyExperimentAction(Type expType)
        {
            // Only a copied grain-size experiment triggers work here: the fractions are
            // recalculated. Other experiment types are ignored.
            if (expType == typeof(GaExperiment))
            {
                Gran.RecalcAllFractions();
            }
        }

        /// <summary>
        /// Classification is recomputed before the base refresh, so bindings read the new strings.
        /// </summary>
        public override void UpdateBindings()
        {
            Probe.ClassificationHolder.UpdateClassification();
            base.UpdateBindings();
        }

        #region OrganicExperiment

        /// <summary>
        /// Pass-through to the Ir wrapper. Change notifications come from
        /// RaiseIrOrganicSubstanceChanged, not from this setter.
        /// </summary>
        public IrOrganicSubstance IrOrganicSubstance
        {
            get { return Ir.OrganicSubstance; }
            set
            {
                Ir.OrganicSubstance = value;
            }
        }

        public void RaiseIrOrganicSubstanceChanged()
        {
            RaisePropertyChanged(PropertyNames.IrOrganicSubstance);
        }

        /// <summary>
        /// Pass-through to the Ir wrapper. Its Raise method below raises the name.
        /// </summary>
        public IrPeatType IrPeatType
        {
            get { return Ir.PeatType; }
            set
            {
                Ir.PeatType = value;
            }
        }

        public void RaiseIrPeatTypeChanged()
        {
            RaisePropertyChanged(PropertyNames.IrPeatType);
        }

        public IrPeatSubtype IrPeatSubtype
        {
            get { return Ir.PeatSubtype; }
            set
            {
                Ir.PeatSubtype = value;
            }
        }
        
        
        public void RaiseIrPeatSubtypeChanged()
        {
            RaisePropertyChanged(PropertyNames.IrPeatSubtype);
        }

        #endregion

        #region Mechanical

        /// <summary>
        /// The setter changes the starting state only while the second compression curve is absent.
        /// Otherwise the value is silently dropped and the getter keeps returning the compression
        /// wrapper's state.
        /// </summary>
        public ProbeStartingStateNames? CompressionProbeStartingState
        {
            get
            {
                return Compression.StartingState;
            }
            set
            {
                if (Compression.IsSecondCurveNotExist)
                {
                    Compression.StartingState = value;
                }
            }
        }

        public void RaiseCompressionProbeStartingStateChanged()
        {
            RaisePropertyChanged(PropertyNames.CompressionProbeStartingState);
        }
        #endregion

        #region GranAnalysisProp

        /// <summary>
        /// Pass-through to Gran. RaiseGaParticlesTypeChanged raises this name.
        /// </summary>
        public LargeSoilParticlesTypes? GaLargeSoilParticlesType
        {
            get
            {
                return Gran.LargeSoilParticlesType;
            }
            set
            {
                Gran.LargeSoilParticlesType = value;
            }
        }

        public void RaiseGaParticlesTypeChanged()
        {
            RaisePropertyChanged(PropertyNames.GaLargeSoilParticlesType);
        }

        /// <summary>
        /// Recomputes the classification strings in the data object first, then raises both so
        /// bindings read the new text.
        /// </summary>
        public void RaiseClassificationChanged()
        {
            DataObject.ClassificationHolder.UpdateClassification();
            RaisePropertyChanged(PropertyNames.Classification);
            RaisePropertyChanged(PropertyNames.SpClassification);
        }

        /// <summary>
        /// Pass-through to Gran. Change notifications come from
        /// RaiseGaNotRoundParticlesTypeChanged.
        /// </summary>
        public bool GaIsSharpAngleParticles
        {
            get { return Gran.IsSharpAngleParticles; }
            set { Gran.IsSharpAngleParticles = value; }
        }

        public void RaiseGaNotRoundParticlesTypeChanged()
        {
            RaisePropertyChanged(PropertyNames.GaIsSharpAngleParticles);
        }

        #endregion

        #region Organical

        //Степень разложения органической части Jexp для грунтовой вьюмодели
        public double? Jexp
        {
            // Reads and writes the J wrapper's Result directly.
            get { return J.Result; }
            set { J.Result = value; }
        }

        #endregion 

        /// <summary>
        /// Matches an undo record by both experiment type and Guid. Returns null when no wrapper
        /// matches.
        /// </summary>
        public IExpUndoRedoFuncs FindExistingExpProperty(ExpUndoProps undoInfo)
        {
            return ExpProperties.FirstOrDefault(item => ((IExpUndoProps)item).Type == undoInfo.Type && ((IExpUndoProps)item).Guid == undoInfo.Guid);
        }

        /// <summary>
        /// Matches by type only, because a deleted experiment no longer has a live Guid to compare.
        /// The first wrapper in ExpProperties order with that type is returned.
        /// </summary>
        public IExpUndoRedoFuncs FindDeletedExpProperty(ExpUndoProps undoInfo)
        {
            return ExpProperties.FirstOrDefault(item => ((IExpUndoProps)item).Type == undoInfo.Type);
        }

        /// <summary>
        /// Every wrapper that takes part in undo must be listed here, or the Find methods cannot
        /// locate it. Both Find methods cast each item to IExpUndoProps, so every item listed must
        /// implement that interface.
        /// </summary>
        private IEnumerable<IExpUndoRedoFuncs> ExpProperties
        {
            get
            {
                yield return WmFrozen;
                yield return WtotFrozen;
                yield return PmFrozen;
                yield return PrFrozen;
                yield return PaFrozen;
                yield return WwFrozenExp;
                yield return TbFrozenExp;
                yield return CfExp;
                yield return CthExp;
                yield return LambdafExp;
                yield return LambdaThExp;
                yield return LvExp;

                yield return WExp;
                yield return WLess2;
                yield return WMore2;
                yield return Wl;
                yield return Wp;
                yield return Wh;
                yield return PsExp;
                yield return Pr;
                yield return Pp;
                yield return Cb;
                yield return CbBroken;
                
                yield return MaxDensityWet;

                yield return FreeSwell;
                yield return LoadSwell;

                yield return Ir;
                yield return Das;
                yield return Ddp;

                yield return Humus;

                yield return J;
                yield return Compression;

                yield return ThawExperiment;
                yield return Consolidation;

                yield return ShiftKp;
                yield return ShiftKv;
                yield return ShiftKzv;
                yield return ShiftNp;
                yield return ShiftNv;
                yield return ShiftNzv;

                yield return TriaxCompressNn;
                yield return TriaxCompressKn;
                yield return TriaxCompressKd;

                yield return Shrink;
                yield return Ball;
                
                yield return Efh;

                yield return Chemistry;
                
                yield return Gran;

                yield return Pmin;
                yield return Pmax;
                yield return Kfr;
                yield return Kf;
                yield return Kfmin;
                yield return Kfmax;
                yield return Kwrt;
                yield return Ad;
                yield return Aw;
                yield return Wadm;
                yield return R;
                yield return Rw;
                yield return RcExp;
                yield return RcWExp;
                yield return CaCo3;
                yield return CaMgCO32;
                yield return HCl;
                yield return Kwr;
                yield return Qsr;
                yield return FreezingSm;
                yield return FreezingSc;
                yield return FreezingSs;
                yield return CompressionFrozen;
            }
        }

        /// <summary>
        /// Bridges this probe view model and the relations manager. It forwards changed parameter
        /// codes, turns codes back into notifications, and answers state questions about the probe.
        /// </summary>
        public sealed class ParamsWorkHelper
        {
            private readonly SoilProbeVM _probeVm;
            /// <summary>
            /// False until SetInited. Each forward sets it to false for its duration, so a call
            /// made while ParamChanged is running returns immediately. For example, if processing W
            /// leads to a setter that sends Ip, the Ip call is dropped.
            /// </summary>
            private bool _canProcessParam;

            public ParamsWorkHelper(SoilProbeVM probeVm)
            {
                _probeVm = probeVm;
                _canProcessParam = false;
            }

            /// <summary>
            /// Forwards one code with the helper itself. Nested calls are suppressed while the
            /// relations manager runs, and processing is enabled again afterwards.
            /// </summary>
            public void ExpParamChanged(SoilProbeParams param)
            {
                if (!_canProcessParam)
                {
                    return;
                }
                _canProcessParam = false;
                SoilProbesParamsRelationsManager.Instance.ParamChanged(param, this);
                _canProcessParam = true;
            }

            /// <summary>
            /// Same guard and forwarding for AdditionalSoilParams codes.
            /// </summary>
            public void ExpParamChanged(AdditionalSoilParams param)
            {
                if (!_canProcessParam)
                {
                    return;
                }
                _canProcessParam = false;
                SoilProbesParamsRelationsManager.Instance.ParamChanged(param, this);
                _canProcessParam = true;
            }

            /// <summary>
            /// Turns a parameter code into the notification of the view-model property that shows
            /// it. Several names differ: PdMin raises P1, PdMax raises P2, Kwrt raises K2, Kf
            /// raises Kfi, KpkRk raises Kp, R raises FiN1, Rw raises FiN2, FiN1 raises Cn1, FiN2
            /// raises Cn2 and TriaxE raises Edal. Codes without a case do nothing.
            /// </summary>
            public void UpdateParam(SoilProbeParams param)
            {
                switch (param)
                {
                    // P3 does not raise a single property. It recomputes and raises both
                    // classification strings.
                    case SoilProbeParams.P3:
                        _probeVm.RaiseClassificationChanged();
                        break;

                    case SoilProbeParams.WwFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.WwFrozen);
                        break;

                    case SoilProbeParams.WiFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.WiFrozen);
                        break;

                    case SoilProbeParams.WicFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.WicFrozen);
                        break;

                    case SoilProbeParams.PFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.PFrozen);
                        break;

                    case SoilProbeParams.PdFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.PdFrozen);
                        break;

                    case SoilProbeParams.ItotFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.ItotFrozen);
                        break;

                    case SoilProbeParams.IiFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.IiFrozen);
                        break;

                    case SoilProbeParams.IicFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.IicFrozen);
                        break;

                    case SoilProbeParams.EFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.EFrozen);
                        break;

                    case SoilProbeParams.SrFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.SrFrozen);
                        break;

                    case SoilProbeParams.CpsFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.CpsFrozen);
                        break;

                    case SoilProbeParams.TbFrozen:
                        _probeVm.RaisePropertyChanged(PropertyNames.TbFrozen);
                        break;

                    case SoilProbeParams.Cf:
                        _probeVm.RaisePropertyChanged(PropertyNames.Cf);
                        break;

                    case SoilProbeParams.Cth:
                        _probeVm.RaisePropertyChanged(PropertyNames.Cth);
                        break;

                    case SoilProbeParams.LambdaF:
                        _probeVm.RaisePropertyChanged(PropertyNames.LambdaFrozen);
                        break;

                    case SoilProbeParams.LambdaTh:
                        _probeVm.RaisePropertyChanged(PropertyNames.LambdaTh);
                        break;

                    case SoilProbeParams.Lv:
                        _probeVm.RaisePropertyChanged(PropertyNames.Lv);
                        break;

                    case SoilProbeParams.PdMin:
                        _probeVm.RaisePropertyChanged(PropertyNames.P1);
                        break;

                    case SoilProbeParams.PdMax:
                        _probeVm.RaisePropertyChanged(PropertyNames.P2);
                        break;

                    case SoilProbeParams.Kwrt:
                        _probeVm.RaisePropertyChanged(PropertyNames.K2);
                        break;

                    case SoilProbeParams.K1:
                        _probeVm.RaisePropertyChanged(PropertyNames.K1);
                        break;

                    case SoilProbeParams.Kf:
                        _probeVm.RaisePropertyChanged(PropertyNames.Kfi);
                        break;

                    case SoilProbeParams.Kl:
                        _probeVm.RaisePropertyChanged(PropertyNames.Kl);
                        break;

                    case SoilProbeParams.Ke:
                        _probeVm.RaisePropertyChanged(PropertyNames.Ke);
                        break;

                    case SoilProbeParams.KpkRk:
                        _probeVm.RaisePropertyChanged(PropertyNames.Kp);
                        break;

                    case SoilProbeParams.Mt:
                        _probeVm.RaisePropertyChanged(PropertyNames.Mt);
                        break;

                    case SoilProbeParams.R:
                        _probeVm.RaisePropertyChanged(PropertyNames.FiN1);
                        break;

                    case SoilProbeParams.Rw:
                        _probeVm.RaisePropertyChanged(PropertyNames.FiN2);
                        break;

                    case SoilProbeParams.FiN1:
                        _probeVm.RaisePropertyChanged(PropertyNames.Cn1);
                        break;

                    case SoilProbeParams.FiN2:
                        _probeVm.RaisePropertyChanged(PropertyNames.Cn2);
                        break;

                    // Each of the four Dalniis codes raises its value, then tells the probe
                    // collection that Dalniis results changed.
                    case SoilProbeParams.FiNNdDniis:
                        _probeVm.RaisePropertyChanged(PropertyNames.FinNdniis);
                        OnShiftDalniisResultsChanged();
                        break;

                    case SoilProbeParams.FiKdDniis:
                        _probeVm.RaisePropertyChanged(PropertyNames.FikDniis);
                        OnShiftDalniisResultsChanged();
                        break;

                    case SoilProbeParams.CNnDniis:
                        _probeVm.RaisePropertyChanged(PropertyNames.CnnDniis);
                        OnShiftDalniisResultsChanged();
                        break;

                    case SoilProbeParams.CKdDniis:
                        _probeVm.RaisePropertyChanged(PropertyNames.CkDniis);
                        OnShiftDalniisResultsChanged();
                        break;

                    case SoilProbeParams.TriaxE:
                        _probeVm.RaisePropertyChanged(PropertyNames.Edal);
                        break;

                    case SoilProbeParams.W:
                        _probeVm.RaisePropertyChanged(PropertyNames.W);
                        break;

                    case SoilProbeParams.Ip:
                        _probeVm.RaisePropertyChanged(PropertyNames.Ip);
                        break;

                    case SoilProbeParams.Il:
                        _probeVm.RaisePropertyChanged(PropertyNames.Il);
                        break;

                    case SoilProbeParams.IlLess2:
                        _probeVm.RaisePropertyChanged(PropertyNames.IlLess2);
                        break;

                    case SoilProbeParams.Pr:
                        _probeVm.RaisePropertyChanged(PropertyNames.P);
                        break;

                    // Ps refreshes the Ps experiment's bindings instead of raising the Ps
                    // property.
                    case SoilProbeParams.Ps:
                        _probeVm.PsExp.UpdateBindings();
                        break;

                    case SoilProbeParams.Pd:
                        _probeVm.RaisePropertyChanged(PropertyNames.Pd);
                        break;

                    case SoilProbeParams.N:
                        _probeVm.RaisePropertyChanged(PropertyNames.N);
                        break;

                    case SoilProbeParams.E:
                        _probeVm.RaisePropertyChanged(PropertyNames.E);
                        break;

                    case SoilProbeParams.Wsat:
                        _probeVm.RaisePropertyChanged(PropertyNames.Wsat);
                        _probeVm.RaisePropertyChanged(PropertyNames.Ilsat);
                        _probeVm.RaisePropertyChanged(PropertyNames.Psat);
                        break;

                    case SoilProbeParams.Sr:
                        _probeVm.RaisePropertyChanged(PropertyNames.Sr);
                        break;

                    case SoilProbeParams.Eswo:
                        _probeVm.RaisePropertyChanged(PropertyNames.Eswo);
                        break;

                    case SoilProbeParams.Psw:
                        _probeVm.RaisePropertyChanged(PropertyNames.Psw);
                        break;

                    case SoilProbeParams.Wsw:
                        _probeVm.RaisePropertyChanged(PropertyNames.Wsw);
                        break;

                    // Ddp refreshes the wrapper's bindings instead of raising a probe property.
                    case SoilProbeParams.Ddp:
                        _probeVm.Ddp.UpdateBindings();
                        break;

                    case SoilProbeParams.PdMinCalcRes:
                        _probeVm.RaisePropertyChanged(PropertyNames.PdminCalcRes);
                        break;

                    case SoilProbeParams.PdMaxCalcRes:
                        _probeVm.RaisePropertyChanged(PropertyNames.PdmaxCalcRes);
                        break;

                    case SoilProbeParams.EMinCalcRes:
                        _probeVm.RaisePropertyChanged(PropertyNames.EminCalcRes);
                        break;

                    case SoilProbeParams.EMaxCalcRes:
                        _probeVm.RaisePropertyChanged(PropertyNames.EmaxCalcRes);
                        break;

                    case SoilProbeParams.IdCalcRes:
                        _probeVm.RaisePropertyChanged(PropertyNames.IdCalcRes);
                        break;

                    case SoilProbeParams.Ksof:
                        _probeVm.RaisePropertyChanged(PropertyNames.Ksof);
                        break;

                    case SoilProbeParams.LimeDolomiteType:
                        _probeVm.RaisePropertyChanged(PropertyNames.LimeDolomiteType);
                        break;
                }
            }

            /// <summary>
            /// Sends additional codes to the sub-view-model or refresh that handles them. The cases
            /// at the end are listed explicitly but do nothing, the same as an unlisted code.
            /// </summary>
            public void UpdateParam(AdditionalSoilParams param)
            {
                switch (param)
                {
                    case AdditionalSoilParams.GaW:
                    case AdditionalSoilParams.GaLess01:
                        _probeVm.Gran.UpdateParams(param);
                        break;

                    // PsByTable recomputes the table Ps, and that raises Ps.
                    case AdditionalSoilParams.PsByTable:
                        _probeVm.UpdatePsTableValue();
                        break;

                    // Ps is raised before and again after the table recomputation, so bindings
                    // read both values.
                    case AdditionalSoilParams.ProbePs:
                        _probeVm.RaisePropertyChanged(PropertyNames.Ps);
                        _probeVm.UpdatePsTableValue();
                        break;

                    case AdditionalSoilParams.MaxDensParams:
                        _probeVm.MaxDensityWet.UpdateBindings();
                        break;

                    case AdditionalSoilParams.IsFrozen:
                    case AdditionalSoilParams.ChemAggrByGost:
                    case AdditionalSoilParams.ChemFrozenSalDegree:
                        _probeVm.Chemistry.UpdateParams(param);
                        break;

                    case AdditionalSoilParams.SwellWDependParams:
                        _probeVm.FreeSwell.UpdateWDependParams();
                        _probeVm.LoadSwell.UpdateWDependParams();
                        break;

                    case AdditionalSoilParams.ComprB:
                    case AdditionalSoilParams.ComprMu:
                    case AdditionalSoilParams.ComprMk:
                    case AdditionalSoilParams.ComprW:
                    case AdditionalSoilParams.ComprSr1Sr2:
                    case AdditionalSoilParams.ComprModulesAndTable:
                         _probeVm.Compression.UpdateParams(param);
                        break;

                    case AdditionalSoilParams.ConsolTable:
                        _probeVm.Consolidation.UpdateParams(param);
                        break;

                    // The wrapper's bindings are refreshed first, then Rc is raised so the
                    // probe-level value is read again.
                    case AdditionalSoilParams.RcCalced:
                        _probeVm.RcExp.UpdateBindings();
                        _probeVm.UpdateRc();
                        break;

                    case AdditionalSoilParams.RcwCalced:
                        _probeVm.RcWExp.UpdateBindings();
                        _probeVm.UpdateRcW();
                        break;

                    case AdditionalSoilParams.Wadm:
                        _probeVm.Wadm.UpdateParams(param);
                        break;

                    case AdditionalSoilParams.IsPeated:
                    case AdditionalSoilParams.FrozenSnipCalc:
                    case AdditionalSoilParams.CalcDalniisByFormulaOrChart:
                    case AdditionalSoilParams.GaAllFractions:
                    case AdditionalSoilParams.ChemIsManual:
                    case AdditionalSoilParams.ChemSalDegree:
                    case AdditionalSoilParams.ChemFrozenSalType:
                    case AdditionalSoilParams.ChemSalType:
                    case AdditionalSoilParams.ComprPsw:
                    case AdditionalSoilParams.ComprWsw:
                    case AdditionalSoilParams.ComprEsw:
                    case AdditionalSoilParams.FreeSwellWsw:
                    case AdditionalSoilParams.FreeSwellEsw:
                    case AdditionalSoilParams.LoadSwellPsw:
                    case AdditionalSoilParams.GaShell:
                    case AdditionalSoilParams.GaLargeSoilParticlesType:
                    case AdditionalSoilParams.Kd:
                        break;
                }
            }

            /// <summary>
            /// Reads the Frozen flag live from the view model each time it is called.
            /// </summary>
            public bool IsFrozen()
            {
                return _probeVm.Frozen;
            }

            public bool PsExpIsExist()
            {
                return _probeVm.PsExp.IsExist && (_probeVm.PsExp != null);
            }

            /// <summary>
            /// True only for an existing, non-manual Ps experiment whose method is PsMethodType.Wet.
            /// </summary>
            public bool CanUpdatePsByWh()
            {
                return _probeVm.PsExp.IsExist && !_probeVm.PsExp.IsManual && _probeVm.PsExp.Method == PsMethodType.Wet;
            }

            /// <summary>
            /// False when there is no compression experiment or its beta calculation type is unset.
            /// True only for ByGost96.
            /// </summary>
            public bool IsCompressBCalcedByGost96()
            {
                if (_probeVm.Compression.IsExist)
                {
                    var beta = _probeVm.Compression.KoefBetaCalcType;
                    return beta != null && beta.Value == KoefBetaCalcTypes.ByGost96;
                }
                return false;
            }

            /// <summary>
            /// Reads the Ddp data directly, not the wrapper. True only when Ddp exists, was not
            /// entered manually and its IsRsn flag is off.
            /// </summary>
            public bool IsDdpCalcedByGost()
            {
                return _probeVm.DataObject.Ddp != null && !_probeVm.DataObject.Ddp.ManualInput && !_probeVm.DataObject.Ddp.IsRsn;
            }

            public bool HasFreeSwellExperiment()
            {
                return _probeVm.FreeSwell.IsExist;
            }

            public bool HasLoadSwellExperiment()
            {
                return _probeVm.LoadSwell.IsExist;
            }

            /// <summary>
            /// Null when the probe has no grain-size data. Otherwise returns that experiment's
            /// composite-probe condition as stored.
            /// </summary>
            public CompositeProbeConditions? GetGranCompositeProbeConditions()
            {
                if (_probeVm.DataObject.Gran == null)
                {
                    return null;
                }
                return _probeVm.DataObject.Gran.CompositeProbeCondition;
            }

            /// <summary>
            /// Enables forwarding. It is called once, at the end of the probe view model's
            /// constructor, and nothing here sets the flag back to false except a forward that is
            /// in progress.
            /// </summary>
            public void SetInited()
            {
                _canProcessParam = true;
            }
        }
    }
}
