/*
 * Exposes the frost-heaving results of one parent IGE for binding, reading every value through the
 * parent's data object on each get, so nothing is cached here. The four method flags compare the
 * IGE's calculation type against one enum value each, so at most one of them is true.
 * UpdateParameters must be called after the model changes; it raises change notifications only for
 * the values that the current calculation type uses, and always for the flags, Ps, Efh and
 * Description.
 */
using System;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Command;

using Sybedor.Iges;
using Sybedor.Calculates.SoilClassification.Types;


namespace Geolog.ViewModels.Iges
{
    public sealed class FrostyHeavingVM : ObservableObject
    {
		private readonly IgeVM _parentIgeVM;

		/// <summary>
		/// Resolved on every access, so the getters follow whatever data object the parent view
		/// model holds at that moment.
		/// </summary>
		private Ige ParentIge => _parentIgeVM.DataObject;

		public FrostyHeavingVM(IgeVM parentIgeVM)
        {
            _parentIgeVM = parentIgeVM;
        }

        public bool IsCalcBySnipGuide => ParentIge.FrostyHeavingCalcType == FrostyHeaving.CalculationTypes.SnipGuide;
        public bool IsCalcByParticularValues => ((ParentIge.FrostyHeavingCalcType == FrostyHeaving.CalculationTypes.ParticularValues));
        public bool IsCalcByGost => ((ParentIge.FrostyHeavingCalcType == FrostyHeaving.CalculationTypes.Gost));
        public bool IsCalcbySpGuide => ((ParentIge.FrostyHeavingCalcType == FrostyHeaving.CalculationTypes.SpGuide));

        /// <summary>
        /// The null-conditional chain yields null when there is no classification or no
        /// dispersive-soil part, and "== true" turns that null into false.
        /// </summary>
        public bool IsLoamySoilBySnipGuide => (IsCalcBySnipGuide && ParentIge.Classification?.GetType<DispersiveSoil>()?.IsLoamySoil == true);

        /// <summary>
        /// True under the SnipGuide method when the dispersive soil is large-grained or is of the
        /// Sand type; any null along either chain counts as false.
        /// </summary>
        public bool IsSandOrLargeSoilBySnipGuide => (IsCalcBySnipGuide && 
                    (ParentIge.Classification?.GetType<DispersiveSoil>()?.IsLargeSoil == true || ParentIge.Classification?.GetType<DispersiveSoil>()?.Type == DispersiveSoil.Types.Sand));

        public double? W => ParentIge.FrostyHeaving.W;
        public double? Wl => ParentIge.FrostyHeaving.Wl;
        public double? Wp => ParentIge.FrostyHeaving.Wp;
        public double? Ip => ParentIge.FrostyHeaving.Ip;
        public double? Wcr => ParentIge.FrostyHeaving.Wcr;
        
        public double? Pd => ParentIge.FrostyHeaving.Pd;
        public double? PdDivOneAndHalf => ParentIge.FrostyHeaving.PdDivOneAndHalf;
        public double? M0 => ParentIge.FrostyHeaving.M0;
        public double? Rf => ParentIge.FrostyHeaving.Rf;
        public double? RfPercentage => ParentIge.FrostyHeaving.RfPercentage;        
        /// <summary>
        /// A fixed constant, not read from the data, so UpdateParameters never needs to notify it.
        /// </summary>
        public static double K => 0.000185;
        public double? E => ParentIge.FrostyHeaving.E;
        public double? AverageDiameter => ParentIge.FrostyHeaving.AverageDiameter;
        public double? D => ParentIge.FrostyHeaving.D;

        public double? Ps => ParentIge.FrostyHeaving.Ps;
        public double? Wsat => ParentIge.FrostyHeaving.Wsat;

        public double? Efh => ParentIge.FrostyHeaving.Efh;

        public string Description => ParentIge.FrostyHeaving.Description;

        /// <summary>
        /// SnipGuide and SpGuide notify the same fourteen values; ParticularValues and Gost notify
        /// only Rf, RfPercentage and Wcr. If the calculation type matches none of the four, only
        /// the tail of the method runs.
        /// </summary>
        public void UpdateParameters()
        {
            // The else-if chain picks a branch from the type the IGE holds now, so the type must
            // be set in the model before this call.
            if (IsCalcBySnipGuide)
            {
                RaisePropertyChanged(() => W);
                RaisePropertyChanged(() => Wl);
                RaisePropertyChanged(() => Wp);
                RaisePropertyChanged(() => Ip);
                RaisePropertyChanged(() => Wcr);
                RaisePropertyChanged(() => Wsat);

				RaisePropertyChanged(() => Pd);
				RaisePropertyChanged(() => PdDivOneAndHalf);
				RaisePropertyChanged(() => M0);
				RaisePropertyChanged(() => Rf);
				RaisePropertyChanged(() => RfPercentage);
				RaisePropertyChanged(() => E);
                RaisePropertyChanged(() => AverageDiameter);
                RaisePropertyChanged(() => D);
            }
            else if(IsCalcbySpGuide)
            {
                RaisePropertyChanged(() => W);
                RaisePropertyChanged(() => Wl);
                RaisePropertyChanged(() => Wp);
                RaisePropertyChanged(() => Ip);
                RaisePropertyChanged(() => Wcr);
                RaisePropertyChanged(() => Wsat);
                
                RaisePropertyChanged(() => Pd);
                RaisePropertyChanged(() => PdDivOneAndHalf);
                RaisePropertyChanged(() => M0);
                RaisePropertyChanged(() => Rf);
                RaisePropertyChanged(() => RfPercentage);
                RaisePropertyChanged(() => E);
                RaisePropertyChanged(() => AverageDiameter);
                RaisePropertyChanged(() => D);
            }
            else if(IsCalcByParticularValues)
            {
                RaisePropertyChanged(() => Rf);
                RaisePropertyChanged(() => RfPercentage);
                RaisePropertyChanged(() => Wcr);
			}
            else if(IsCalcByGost)
            {
                RaisePropertyChanged(() => Rf);
                RaisePropertyChanged(() => RfPercentage);
                RaisePropertyChanged(() => Wcr);
            }

            // Method flags, Ps, Efh and Description are notified whatever the method, including when
            // none matches.
            RaisePropertyChanged(() => IsCalcBySnipGuide);
            RaisePropertyChanged(() => IsCalcByParticularValues);
            RaisePropertyChanged(() => IsCalcByGost);
            RaisePropertyChanged(() => IsCalcbySpGuide);
            // The soil flags depend on both the calculation type and the classification, so they
            // are re-notified here even if only the classification changed.
            RaisePropertyChanged(() => IsLoamySoilBySnipGuide);
            RaisePropertyChanged(() => IsSandOrLargeSoilBySnipGuide);

            RaisePropertyChanged(() => Ps);
            RaisePropertyChanged(() => Efh);
            RaisePropertyChanged(() => Description);
        }


        
        private void ModifyIgeAndRecalcClassification()
        {
            ParentIge.Modify();
            _parentIgeVM.RaiseIsModifiedAndCaptionChanged();
            _parentIgeVM.RecalcClassification();
        }


    }
}
