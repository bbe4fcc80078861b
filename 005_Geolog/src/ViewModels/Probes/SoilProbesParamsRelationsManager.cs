/*
 * Propagates a change in one soil probe parameter to every parameter computed from it, then asks
 * the probe to recompute them. A single shared instance holds two hash sets, one per parameter
 * enum, and each set acts as both the work queue and the visited set. ParamChanged stores the
 * probe's helper and walks a fixed dependency table through ProcessChangedParam and its per-area
 * switches, and UpdateDependParams then hands each queued param to that helper. A step that
 * affects soil classification raises a flag, which adds a P3 recompute and a second round of
 * classification-dependent params. Some branches read the current probe state through the helper,
 * such as whether it is frozen or has swell experiments, and static methods pass project-wide
 * calculation-mode changes on to every probe.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Geolog.ViewModels.Locator;

namespace Geolog.ViewModels.Probes
{
    public sealed class SoilProbesParamsRelationsManager
    {
        /// <summary>
        /// Created on first access to Instance and then kept for the life of the program.
        /// </summary>
        private static SoilProbesParamsRelationsManager _instance;
        /// <summary>
        /// Both sets fill during one traversal and are emptied by UpdateProcessedParams, so between
        /// calls they are empty. A param already present is neither queued again nor expanded
        /// again.
        /// </summary>
        private readonly HashSet<SoilProbeParams> _paramsSet = new HashSet<SoilProbeParams>();
        private readonly HashSet<AdditionalSoilParams> _additionalParamsSet = new HashSet<AdditionalSoilParams>();

        /// <summary>
        /// Replaced at the start of every ParamChanged call. Every state query in the traversal
        /// (IsFrozen, HasFreeSwellExperiment, CanUpdatePsByWh and others) and every UpdateParam
        /// call goes to the probe whose change is being processed.
        /// </summary>
        private SoilProbeVM.ParamsWorkHelper _probeUpdater;
        /// <summary>
        /// Set during traversal by UpdateClassification and read and reset in UpdateDependParams.
        /// </summary>
        private bool _needUpdateClassification;

        /// <summary>
        /// The private constructor leaves Instance as the only way to obtain the manager.
        /// </summary>
        private SoilProbesParamsRelationsManager() {}

        /// <summary>
        /// Only records the request. P3 is recomputed once, after the first pass, however many
        /// params asked for it, so that it reads values already refreshed.
        /// </summary>
        private void UpdateClassification()
        {
            _needUpdateClassification = true;
        }

        /// <summary>
        /// Called with W_WL from the moisture branch and with Ws from the Ws branch of
        /// ProcessPhysicalParams, to decide whether GaW joins the queue.
        /// </summary>
        private bool CanUpdateGranW(SoilProbeParams param)
        {
            // A null condition means GaW is never recomputed from moisture. Only W_WL under
            // Natural, or Ws under AirDry, returns true. Every other param returns
            // false.
            var conditions = _probeUpdater.GetGranCompositeProbeConditions();
            if (conditions == null)
            {
                return false;
            }

            switch (param)
            {
                case SoilProbeParams.W_WL:
                    return conditions == Sybedor.Experiments.GranAnalysis.Ga.CompositeProbeConditions.Natural;

                case SoilProbeParams.Ws:
                    return conditions == Sybedor.Experiments.GranAnalysis.Ga.CompositeProbeConditions.AirDry;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Shared by the PsByTable mode and a Ps_WH change. The three frozen params are included
        /// only if the probe is frozen at the moment of the call.
        /// </summary>
        private void AddPsDependencies()
        {
            AddParam(SoilProbeParams.PoreRatio);
            AddParam(SoilProbeParams.Ia);
            AddParam(SoilProbeParams.Sr1);
            AddParam(SoilProbeParams.Sr2);
            AddParam(SoilProbeParams.Mu_k);
            AddParam(SoilProbeParams.M_k);
            AddParam(AdditionalSoilParams.GaLess01);
            AddParam(AdditionalSoilParams.MaxDensParams);
            AddParam(AdditionalSoilParams.ComprSr1Sr2);
            AddParam(SoilProbeParams.EMinCalcRes);
            AddParam(SoilProbeParams.EMaxCalcRes);
            if (_probeUpdater.IsFrozen())
            {
                AddParam(SoilProbeParams.Sr2f);
                AddParam(SoilProbeParams.PoreRatio_f);
                AddParam(SoilProbeParams.Sr_f);
            }
        }

        /// <summary>
        /// With addDependecies false the param is queued but its own dependents are not walked. A
        /// later AddParam with the default then finds it already in the set and also does not
        /// expand it during this pass.
        /// </summary>
        private void AddParam(SoilProbeParams param, bool addDependecies = true)
        {
            // HashSet.Add returns false for a param already queued. That stops recursion, so a
            // param reached along several paths is expanded once and a dependency cycle cannot
            // loop. Example for a W change: Ip expands Rd, M and Gsoil, and when the W branch then
            // reaches AddParam(Rd) the call returns false and does nothing.
            if (_paramsSet.Add(param) && addDependecies)
            {
                ProcessChangedParam(param);
            }
        }

        /// <summary>
        /// Unlike the SoilProbeParams overload, this one always expands a newly added param.
        /// </summary>
        private void AddParam(AdditionalSoilParams param)
        {
            if (_additionalParamsSet.Add(param))
            {
                ProcessChangedParam(param);
            }
        }

        /// <summary>
        /// Maps a changed experiment setting or derived value to the params that must follow it.
        /// Enum values that match no case, Wadm for example, queue nothing.
        /// </summary>
        private void ProcessChangedParam(AdditionalSoilParams param)
        {
            switch (param)
            {
                // A ProbeT change queues the three frozen moisture params and requests
                // reclassification, whatever the frozen state.
                case AdditionalSoilParams.ProbeT:
                    AddParam(SoilProbeParams.Wca);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    UpdateClassification();
                    break;

                case AdditionalSoilParams.FrozenSoilCrTexture:
                case AdditionalSoilParams.IsRocky:
                case AdditionalSoilParams.RockSoilType:
                case AdditionalSoilParams.IsDispersive:
                    UpdateClassification();
                    break;

                // Reached for each probe through FrozenCalcTypeChanged when the frozen calculation
                // mode changes project-wide.
                case AdditionalSoilParams.FrozenSnipCalc:
                    AddParam(SoilProbeParams.Wca);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    AddParam(SoilProbeParams.Wot);
                    AddParam(SoilProbeParams.T_thter);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.W_ces);
                    AddParam(SoilProbeParams.T_ces);
                    break;

                // Reached through DalniisCalcTypeChanged. Only the four B results are queued,
                // because the inputs to them do not change with the mode.
                case AdditionalSoilParams.CalcDalniisByFormulaOrChart:
                    AddParam(SoilProbeParams.Bp_cp);
                    AddParam(SoilProbeParams.Bp_off);
                    AddParam(SoilProbeParams.Bs_cp);
                    AddParam(SoilProbeParams.Bs_off);
                    break;

                // Switching the frozen flag queues every SoilProbeParams member from Ip_WH to
                // T_ces by numeric enum value, except Cm, without walking their dependents.
                // Changing the enum declaration order changes which params this covers.
                case AdditionalSoilParams.IsFrozen:
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.Sr2);
                    AddParam(AdditionalSoilParams.ChemSalDegree);
                    for (var probeParam = SoilProbeParams.Ip_WH; probeParam <= SoilProbeParams.T_ces; probeParam++)
                    {
                        if (probeParam != SoilProbeParams.Cm)
                        {
                            AddParam(probeParam, false);
                        }
                    }

                    UpdateClassification();
                    break;

                // Peat content changes the frozen moisture and temperature results, so they are
                // queued only for a frozen probe.
                case AdditionalSoilParams.IsPeated:
                    if (_probeUpdater.IsFrozen())
                    {
                        AddParam(SoilProbeParams.Wsc);
                        AddParam(SoilProbeParams.Wts);
                        AddParam(SoilProbeParams.T_thprv);
                        AddParam(SoilProbeParams.T_thter);
                    }
                    break;
                 
                // Queues ProbePs as well as the Ps dependencies, because switching to the table
                // changes Ps itself.
                case AdditionalSoilParams.PsByTable:
                    AddParam(AdditionalSoilParams.ProbePs);
                    AddPsDependencies();
                    break;

                // With a free-swell experiment, EswId and WswId follow FreeSwellEsw and
                // FreeSwellWsw instead, so a compression change reaches them only without that
                // experiment. ComprPsw and the load-swell experiment work the same way.
                case AdditionalSoilParams.ComprEsw:
                    if (!_probeUpdater.HasFreeSwellExperiment())
                    {
                        AddParam(SoilProbeParams.EswId);
                    }
                    break;

                case AdditionalSoilParams.ComprWsw:
                    if (!_probeUpdater.HasFreeSwellExperiment())
                    {
                        AddParam(SoilProbeParams.WswId);
                    }
                    break;

                case AdditionalSoilParams.ComprPsw:
                    if (!_probeUpdater.HasLoadSwellExperiment())
                    {
                        AddParam(SoilProbeParams.PswId);
                    }
                    break;

                case AdditionalSoilParams.ComprMk:
                    AddParam(AdditionalSoilParams.ComprModulesAndTable);
                    break;

                // ComprB feeds ComprMu and the modules table. ComprMk feeds only the table, and a
                // param queued from both is still updated once.
                case AdditionalSoilParams.ComprB:
                    AddParam(AdditionalSoilParams.ComprMu);
                    AddParam(AdditionalSoilParams.ComprModulesAndTable);
                    break;

                case AdditionalSoilParams.FreeSwellEsw:
                    AddParam(SoilProbeParams.EswId);
                    break;

                case AdditionalSoilParams.FreeSwellWsw:
                    AddParam(SoilProbeParams.WswId);
                    break;

                case AdditionalSoilParams.LoadSwellPsw:
                    AddParam(SoilProbeParams.PswId);
                    break;

                case AdditionalSoilParams.ChemIsManual:
                    AddParam(AdditionalSoilParams.ChemSalType);
                    AddParam(SoilProbeParams.W_ces_ST);
                    break;

                case AdditionalSoilParams.ChemFrozenSalType:
                    AddParam(SoilProbeParams.Wot);
                    UpdateClassification();
                    break;

                case AdditionalSoilParams.ChemSalType:
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                    UpdateClassification();
                    break;

                // A change in grain composition queues natural moisture, the Dalniis Zs and Eps
                // inputs and reclassification.
                case AdditionalSoilParams.GaAllFractions:
                case AdditionalSoilParams.GaShell:
                case AdditionalSoilParams.GaLargeSoilParticlesType:
                    AddParam(SoilProbeParams.W_WL);
                    AddParam(SoilProbeParams.Zs_1);
                    AddParam(SoilProbeParams.Zs_2);
                    AddParam(SoilProbeParams.Eps_zp);
                    AddParam(SoilProbeParams.Eps_zs);
                    UpdateClassification();
                    break;

                case AdditionalSoilParams.RcwCalced:
                    AddParam(SoilProbeParams.E1);
                    UpdateClassification();
                    break;

                case AdditionalSoilParams.RcCalced:
                    AddParam(SoilProbeParams.E1);
                    break;

                // Kd queues both strength results, and through them E1. Only the RcwCalced path
                // also requests reclassification.
                case AdditionalSoilParams.Kd:
                    AddParam(AdditionalSoilParams.RcCalced);
                    AddParam(AdditionalSoilParams.RcwCalced);
                    break;

                // These are leaves: they are updated when queued but drive nothing further.
                case AdditionalSoilParams.Genesis:
                case AdditionalSoilParams.GaW:
                case AdditionalSoilParams.GaLess01:
                case AdditionalSoilParams.ProbePs:
                case AdditionalSoilParams.MaxDensParams:
                case AdditionalSoilParams.ChemAggrByGost:
                case AdditionalSoilParams.ChemSalDegree:
                case AdditionalSoilParams.ChemFrozenSalDegree:
                case AdditionalSoilParams.ComprMu:
                case AdditionalSoilParams.ComprW:
                case AdditionalSoilParams.ComprSr1Sr2:
                case AdditionalSoilParams.ComprModulesAndTable:
                case AdditionalSoilParams.ConsolTable:
                case AdditionalSoilParams.SwellWDependParams:
                    break;
            }
        }

        /// <summary>
        /// Dependencies among the physical properties. Rd and Gsoil also appear in
        /// ProcessDalniisParams, and both tables run for every change, so such a param queues the
        /// union of both lists.
        /// </summary>
        private void ProcessPhysicalParams(SoilProbeParams param)
        {
            switch (param)
            {
                // The three moisture inputs share one list. The swell-dependent params are queued
                // if either a load-swell or a free-swell experiment exists, and WswId is added
                // only for free swell.
                case SoilProbeParams.Wl:
                case SoilProbeParams.Wp:
                case SoilProbeParams.W:
                    AddParam(SoilProbeParams.W_WL);
                    AddParam(SoilProbeParams.Ip);
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.M);
                    AddParam(SoilProbeParams.Esw_W);
                    AddParam(SoilProbeParams.Kd);
                    AddParam(SoilProbeParams.PoreRatio);
                    AddParam(SoilProbeParams.PdMinCalcRes);
                    AddParam(SoilProbeParams.PdMaxCalcRes);
                    if (_probeUpdater.HasLoadSwellExperiment())
                    {
                        AddParam(AdditionalSoilParams.SwellWDependParams);
                    }
                    if (_probeUpdater.HasFreeSwellExperiment())
                    {
                        AddParam(SoilProbeParams.WswId);
                        AddParam(AdditionalSoilParams.SwellWDependParams);
                    }

                    AddParam(SoilProbeParams.W95);
                    AddParam(SoilProbeParams.W2);
                    AddParam(AdditionalSoilParams.ComprW);
                    AddParam(AdditionalSoilParams.ComprSr1Sr2);
                    // GaW follows moisture only when the grain composite probe conditions are
                    // Natural, as decided by CanUpdateGranW.
                    if (CanUpdateGranW(SoilProbeParams.W_WL))
                    {
                        AddParam(AdditionalSoilParams.GaW);
                    }

                    break;

                case SoilProbeParams.Ip:
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.M);
                    AddParam(SoilProbeParams.Gsoil);
                    break;

                case SoilProbeParams.Ir:
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.M);
                    AddParam(SoilProbeParams.M);
                    AddParam(SoilProbeParams.Gsoil);
                    if (_probeUpdater.IsFrozen())
                    {
                        AddParam(SoilProbeParams.Wca);
                    }
                    break;

                case SoilProbeParams.Ws:
                    // Ps_WH is recomputed from Ws only when the helper reports it may be. GaW
                    // follows Ws only under AirDry conditions.
                    if (_probeUpdater.CanUpdatePsByWh())
                    {
                        AddParam(SoilProbeParams.Ps_WH);
                    }
                    if (CanUpdateGranW(param))
                    {
                        AddParam(AdditionalSoilParams.GaW);
                    }
                    break;

                // ProcessChangedParam is called directly, so ProbePs and the Ps dependencies are
                // queued and walked while PsByTable itself is not put into the set.
                case SoilProbeParams.Gsoil:
                    AddParam(SoilProbeParams.Zs_cd);
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.M);
                    if (_probeUpdater.IsFrozen())
                    {
                        AddParam(SoilProbeParams.Wca);
                    }
                    ProcessChangedParam(AdditionalSoilParams.PsByTable);
                    UpdateClassification();
                    break;

                // ComprB follows Rd only when B is calculated by the method the helper checks.
                // ComprMk follows Rd in every case.
                case SoilProbeParams.Rd:
                    AddParam(SoilProbeParams.Zs_cd);
                    if (_probeUpdater.IsCompressBCalcedByGost96())
                    {
                        AddParam(AdditionalSoilParams.ComprB);
                    }
                    AddParam(AdditionalSoilParams.ComprMk);
                    UpdateClassification();
                    break;

                // If Temperature is the param that changed, it is not in the set yet, so this
                // queues it for recompute without walking its dependents a second time. If it was
                // reached through AddParam it is already present and this call does nothing.
                case SoilProbeParams.Temperature:
                    AddParam(param, false);
                    AddParam(SoilProbeParams.Kd);
                    AddParam(SoilProbeParams.U);
                    break;

                case SoilProbeParams.Ps_WH:
                    AddPsDependencies();
                    break;

                case SoilProbeParams.Kd:
                    AddParam(SoilProbeParams.Ia);
                    AddParam(SoilProbeParams.Sr2);
                    UpdateClassification();
                    break;

                case SoilProbeParams.Ia:
                    AddParam(SoilProbeParams.PoreRatio);
                    AddParam(SoilProbeParams.Nc);
                    AddParam(SoilProbeParams.FiC);
                    AddParam(SoilProbeParams.Sr1);
                    AddParam(SoilProbeParams.Rcw);
                    AddParam(AdditionalSoilParams.ComprMk);
                    AddParam(AdditionalSoilParams.ComprSr1Sr2);
                    AddParam(AdditionalSoilParams.ConsolTable);
                    AddParam(SoilProbeParams.IdCalcRes);
                    UpdateClassification();
                    break;

                case SoilProbeParams.Sr2:
                case SoilProbeParams.PoreRatio:
                    UpdateClassification();
                    break;
            }
        }

        /// <summary>
        /// The frozen-soil dependency table. Unlike some physical branches, these cases do not
        /// check IsFrozen, so the frozen params queue whenever their inputs change.
        /// </summary>
        private void ProcessFrozenParams(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.Ip_WH:
                    AddParam(SoilProbeParams.Sr2f);
                    AddParam(SoilProbeParams.Sigma_f);
                    AddParam(SoilProbeParams.Temperature_ThTer);
                    AddParam(SoilProbeParams.W_ces);
                    break;

                // Ir_f drives almost every frozen result. Wsc, Wts and the temperature params are
                // also reached through Mu and W_ces, but they are updated once.
                case SoilProbeParams.Ir_f:
                    AddParam(SoilProbeParams.Rd);
                    AddParam(SoilProbeParams.Temperature_ThTer);
                    AddParam(SoilProbeParams.Sr2f);
                    AddParam(SoilProbeParams.Mu);
                    AddParam(SoilProbeParams.B);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                    AddParam(SoilProbeParams.W_ces);
                    AddParam(SoilProbeParams.T_ces);
                    AddParam(SoilProbeParams.Wot);
                    UpdateClassification();
                    break;

                case SoilProbeParams.Wca:
                    AddParam(SoilProbeParams.Sr_f);
                    AddParam(SoilProbeParams.Sr2f);
                    AddParam(SoilProbeParams.Sigma_f);
                    AddParam(SoilProbeParams.B);
                    AddParam(SoilProbeParams.T_ces);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    UpdateClassification();
                    break;

                // As with Temperature, queues W_f itself when it is the changed param, then Mu and
                // B.
                case SoilProbeParams.W_f:
                    AddParam(param, false);
                    AddParam(SoilProbeParams.Mu);
                    AddParam(SoilProbeParams.B);
                    break;

                case SoilProbeParams.Sigma_f:
                    AddParam(SoilProbeParams.Sr_f);
                    break;

                case SoilProbeParams.Mu:
                    AddParam(SoilProbeParams.Sr2);
                    AddParam(SoilProbeParams.PoreRatio_f);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                    AddParam(SoilProbeParams.T_ces);
                    break;

                case SoilProbeParams.B:
                    AddParam(SoilProbeParams.Rsoil);
                    AddParam(SoilProbeParams.W_ces);
                    UpdateClassification();
                    break;

                case SoilProbeParams.Sr2f:
                    AddParam(SoilProbeParams.Rsoil);
                    UpdateClassification();
                    break;

                case SoilProbeParams.PoreRatio_f:
                    AddParam(SoilProbeParams.Sr_f);
                    break;

                case SoilProbeParams.W_ces:
                    AddParam(SoilProbeParams.Wot);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    break;

                case SoilProbeParams.Wot:
                case SoilProbeParams.Wsc:
                case SoilProbeParams.Wts:
                case SoilProbeParams.T_thprv:
                case SoilProbeParams.T_thter:
                case SoilProbeParams.T_ces:
                    UpdateClassification();
                    break;

                case SoilProbeParams.Sigma_ThTer:
                    AddParam(SoilProbeParams.Wca);
                    break;
            }
        }

        /// <summary>
        /// Dependencies for organic content and related densities.
        /// </summary>
        private void ProcessOrganicParams(SoilProbeParams param)
        {
            switch (param)
            {
                // Iom changes the frozen moisture and temperature results only for a frozen probe.
                // Rg follows it only when the helper reports Gost-based calculation.
                case SoilProbeParams.Iom:
                    if (_probeUpdater.IsFrozen())
                    {
                        AddParam(SoilProbeParams.T_thprv);
                        AddParam(SoilProbeParams.T_thter);
                        AddParam(SoilProbeParams.Wsc);
                        AddParam(SoilProbeParams.Wts);
                    }

                    if (_probeUpdater.IsDdpCalcedByGost())
                    {
                        AddParam(SoilProbeParams.Rg);
                    }
                    UpdateClassification();
                    break;

                case SoilProbeParams.Rd_ng:
                case SoilProbeParams.Rg:
                    UpdateClassification();
                    break;

                case SoilProbeParams.Sm:
                    AddParam(AdditionalSoilParams.ChemAggrByGost);
                    break;
            }
        }

        /// <summary>
        /// Dependencies for grain-size, density-limit and strength params. Sigma also appears in
        /// the Dalniis table, and both tables run.
        /// </summary>
        private void ProcessGranParams(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.GrIaId:
                case SoilProbeParams.Rcw:
                case SoilProbeParams.Sigma:
                case SoilProbeParams.Rs:
                case SoilProbeParams.Fe1:
                    UpdateClassification();
                    break;

                case SoilProbeParams.Bd:
                    AddParam(SoilProbeParams.W2);
                    AddParam(SoilProbeParams.M_k);
                    break;

                case SoilProbeParams.W05:
                    AddParam(SoilProbeParams.W95);
                    AddParam(SoilProbeParams.Mu_k);
                    break;

                case SoilProbeParams.Mu_k:
                case SoilProbeParams.M_k:
                    AddParam(SoilProbeParams.Rcw);
                    break;

                // The Pmin and Pmax tests report under PdMin and PdMax; the dry densities, void
                // ratios and Id the probe calculates from them follow.
                case SoilProbeParams.PdMin:
                    AddParam(SoilProbeParams.PdMinCalcRes);
                    AddParam(SoilProbeParams.EMaxCalcRes);
                    AddParam(SoilProbeParams.IdCalcRes);
                    break;

                case SoilProbeParams.PdMax:
                    AddParam(SoilProbeParams.PdMaxCalcRes);
                    AddParam(SoilProbeParams.EMinCalcRes);
                    AddParam(SoilProbeParams.IdCalcRes);
                    break;
            }
        }

        /// <summary>
        /// Rock strength inputs. Left-side tests queue RcCalced and right-side tests queue
        /// RcwCalced, and both of these lead on to E1. Ks is a leaf.
        /// </summary>
        private void ProcessRockParams(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.Csw_L:
                case SoilProbeParams.Crf_L:
                    AddParam(AdditionalSoilParams.RcCalced);
                    break;

                case SoilProbeParams.Csw_R:
                case SoilProbeParams.Crf_R:
                    AddParam(AdditionalSoilParams.RcwCalced);
                    break;

                case SoilProbeParams.Rcsw:
                case SoilProbeParams.Rcf:
                    AddParam(SoilProbeParams.Ks);
                    break;

                case SoilProbeParams.E1:
                case SoilProbeParams.CrT:
                case SoilProbeParams.Rf:
                    UpdateClassification();
                    break;

                case SoilProbeParams.Ks:
                    break;
            }
        }

        /// <summary>
        /// Dependencies among the Dalniis parameters. Zs_cd fans out to nearly every Zs, Zp and B
        /// result. Rd and Gsoil are added here on top of their physical-table lists.
        /// </summary>
        private void ProcessDalniisParams(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.Zs_1:
                case SoilProbeParams.Zs_2:
                    AddParam(SoilProbeParams.Zs_cd);
                    AddParam(SoilProbeParams.U);
                    break;

                case SoilProbeParams.Zs_cd:
                    AddParam(SoilProbeParams.Zp_cp);
                    AddParam(SoilProbeParams.Eps_zp);
                    AddParam(SoilProbeParams.Eps_zs);
                    AddParam(SoilProbeParams.Ro_zd);
                    AddParam(SoilProbeParams.Zs_cp_raw);
                    AddParam(SoilProbeParams.Vs);
                    AddParam(SoilProbeParams.Ss);
                    AddParam(SoilProbeParams.Zp_cp_raw);
                    AddParam(SoilProbeParams.Zs);
                    AddParam(SoilProbeParams.Bp_off);
                    AddParam(SoilProbeParams.Bp_cp);
                    AddParam(SoilProbeParams.Bs_off);
                    AddParam(SoilProbeParams.Bs_cp);
                    AddParam(SoilProbeParams.Zs_cp);
                    break;

                case SoilProbeParams.Sigma:
                    AddParam(SoilProbeParams.Zp_cp);
                    AddParam(SoilProbeParams.Zs_cp_raw);
                    break;

                case SoilProbeParams.W95:
                case SoilProbeParams.Rd:
                    AddParam(SoilProbeParams.Ro_zd);
                    AddParam(SoilProbeParams.U);
                    AddParam(SoilProbeParams.Zs_cd);
                    AddParam(SoilProbeParams.Zp_cp_raw);
                    AddParam(SoilProbeParams.Zs);
                    AddParam(SoilProbeParams.Bs_off);
                    AddParam(SoilProbeParams.Bs_cp);
                    break;

                case SoilProbeParams.Gsoil:
                    AddParam(SoilProbeParams.Zs_cd);
                    AddParam(SoilProbeParams.Zs_cp);
                    break;

                case SoilProbeParams.Eps_zp:
                    AddParam(SoilProbeParams.Bp_off);
                    AddParam(SoilProbeParams.Bp_cp);
                    break;

                case SoilProbeParams.Eps_zs:
                    AddParam(SoilProbeParams.Bs_cp);
                    AddParam(SoilProbeParams.Bs_off);
                    break;

                case SoilProbeParams.U:
                    AddParam(SoilProbeParams.Bs_off);
                    AddParam(SoilProbeParams.Bs_cp);
                    AddParam(SoilProbeParams.Zs_cp);
                    break;

                case SoilProbeParams.Zp_cp:
                    AddParam(SoilProbeParams.Bp_off);
                    AddParam(SoilProbeParams.Bp_cp);
                    break;

                case SoilProbeParams.Zs_cp_raw:
                    AddParam(SoilProbeParams.Zs_cp);
                    break;

                case SoilProbeParams.Ro_zd:
                    AddParam(SoilProbeParams.Zs_cp);
                    break;
            }
        }

        /// <summary>
        /// Runs all six area tables in turn, then the cross-area cases below. Example for an Rd
        /// change: the physical table queues Zs_cd, ComprMk, possibly ComprB and reclassification,
        /// then the Dalniis table adds Ro_zd, U, Zp_cp_raw, Zs, Bs_off and Bs_cp, while Zs_cd is
        /// skipped as already queued.
        /// </summary>
        private void ProcessChangedParam(SoilProbeParams param)
        {
            ProcessPhysicalParams(param);
            ProcessFrozenParams(param);
            ProcessOrganicParams(param);
            ProcessGranParams(param);
            ProcessRockParams(param);
            ProcessDalniisParams(param);

            switch (param)
            {
                case SoilProbeParams.EswId:
                case SoilProbeParams.Sr:
                case SoilProbeParams.E:
                case SoilProbeParams.GrLessId:
                    UpdateClassification();
                    break;

                case SoilProbeParams.Wtt:
                    UpdateClassification();
                    break;

                case SoilProbeParams.W_ces_CM:
                    AddParam(SoilProbeParams.Wca);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                    AddParam(SoilProbeParams.Wot);
                    AddParam(SoilProbeParams.W_ces);
                    UpdateClassification();
                    break;

                // W_ces_ST queues the same params as W_ces_CM, plus W_ces_CM itself. By the time
                // W_ces_CM expands, those params are already in the set.
                case SoilProbeParams.W_ces_ST:
                    AddParam(SoilProbeParams.Wca);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                    AddParam(SoilProbeParams.Wot);
                    AddParam(SoilProbeParams.W_ces);
                    AddParam(SoilProbeParams.W_ces_CM);
                    UpdateClassification();
                    break;
            }
        }

        /// <summary>
        /// The update runs in two passes. The first refreshes everything queued, so the soil name
        /// (P3) is classified from fresh values. The params that depend on the new classification are
        /// queued next and refreshed in the second pass. Because the first pass cleared the sets, a
        /// param such as Wca can be refreshed twice in one change, the second time against the new
        /// classification.
        /// </summary>
        private void UpdateDependParams()
        {
            // First pass. It refreshes everything queued by the traversal and leaves both sets
            // empty.
            UpdateProcessedParams();
            if (_needUpdateClassification)
            {
                // Cleared before the second round is queued, so a request raised from here on is
                // not acted on in this call.
                _needUpdateClassification = false;
                // P3 is updated immediately, before the second round is queued, so the helper's
                // state queries and updates below see the new classification.
                _probeUpdater.UpdateParam(SoilProbeParams.P3);
                AddParam(AdditionalSoilParams.Wadm);
                AddParam(AdditionalSoilParams.ComprMk);
                AddParam(AdditionalSoilParams.ComprB);
                // As in the Gsoil branch, this walks the PsByTable dependencies without queuing
                // PsByTable itself.
                ProcessChangedParam(AdditionalSoilParams.PsByTable);
                // For a frozen probe, the salinity degree and the frozen moisture and temperature
                // results depend on the classification and are recomputed against it.
                if (_probeUpdater.IsFrozen())
                {
                    AddParam(AdditionalSoilParams.ChemFrozenSalDegree);
                    AddParam(SoilProbeParams.Wca);
                    AddParam(SoilProbeParams.Wsc);
                    AddParam(SoilProbeParams.Wts);
                    AddParam(SoilProbeParams.Wot);
                    AddParam(SoilProbeParams.T_thprv);
                    AddParam(SoilProbeParams.T_thter);
                }
            }
            // Second pass. It updates the classification-dependent params queued above, plus
            // anything their expansion reached.
            UpdateProcessedParams();
        }

        /// <summary>
        /// Additional params are updated before probe params. Within each set the order is the
        /// HashSet's enumeration order, which the code does not fix.
        /// </summary>
        private void UpdateProcessedParams()
        {
            // UpdateParam must not lead back into AddParam while this loop runs, because changing
            // a HashSet during enumeration throws.
            foreach (var param in _additionalParamsSet)
            {
                _probeUpdater.UpdateParam(param);
            }
            // Each set is cleared only after all of its entries are updated, so the next pass or
            // call starts empty.
            _additionalParamsSet.Clear();
            foreach (var param in _paramsSet)
            {
                _probeUpdater.UpdateParam(param);
            }
            _paramsSet.Clear();
        }

        #region Public properties and methods

        /// <summary>
        /// Lazily creates the single shared manager. Every probe uses it, so one change must finish
        /// before the next begins.
        /// </summary>
        public static SoilProbesParamsRelationsManager Instance => _instance ?? (_instance = new SoilProbesParamsRelationsManager());

        /// <summary>
        /// While true, both ParamChanged overloads return at once: nothing is queued and nothing is
        /// recomputed.
        /// </summary>
        private bool _isRefreshingData;

        /// <summary>
        /// Must be paired with DataRefreshingEnded. Otherwise every later ParamChanged call is
        /// ignored.
        /// </summary>
        public void DataRefreshingStarted()
        {
            _isRefreshingData = true;
        }

        public void DataRefreshingEnded()
        {
            _isRefreshingData = false;
        }

        /// <summary>
        /// Sends the changed project-wide frozen calculation mode to each soil probe's helper as a
        /// FrozenSnipCalc change. DalniisCalcTypeChanged and PsByTableChanged follow the same
        /// pattern.
        /// </summary>
        public static void FrozenCalcTypeChanged()
        {
            foreach (var probeVm in VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ViewModelCollection)
            {
                probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.FrozenSnipCalc);
            }
        }

        public static void DalniisCalcTypeChanged()
        {
            foreach (var probeVm in VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ViewModelCollection)
            {
                probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.CalcDalniisByFormulaOrChart);
            }
        }

        public static void PsByTableChanged()
        {
            foreach (var probeVm in VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ViewModelCollection)
            {
                probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.PsByTable);
            }
        }

        /// <summary>
        /// Works on water probes rather than soil probes and bypasses the dependency table. It only
        /// raises the formula property notifications on each one.
        /// </summary>
        public static void WaterFormulaChanged()
        {
            foreach (var waterVm in VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM.ViewModelCollection)
            {
                waterVm.ChemWaterExpProps.RaiseFormulaPropertiesChanged();
            }
        }

        /// <summary>
        /// The order matters: the helper is stored before the traversal because the branches query
        /// it. The changed param goes straight to ProcessChangedParam without being added to the
        /// set, so it is not recomputed unless a branch queues it.
        /// </summary>
        public void ParamChanged(AdditionalSoilParams param, SoilProbeVM.ParamsWorkHelper probeUpdater)
        {
            if (_isRefreshingData)
            {
                return;
            }
            _probeUpdater = probeUpdater;
            ProcessChangedParam(param);
            UpdateDependParams();
        }

        /// <summary>
        /// Same steps as the AdditionalSoilParams overload. Here the six area tables and the
        /// cross-area cases decide what is queued.
        /// </summary>
        public void ParamChanged(SoilProbeParams param, SoilProbeVM.ParamsWorkHelper probeUpdater)
        {
            if (_isRefreshingData)
            {
                return;
            }
            _probeUpdater = probeUpdater;
            ProcessChangedParam(param);
            UpdateDependParams();
        }

        #endregion
    }
}
