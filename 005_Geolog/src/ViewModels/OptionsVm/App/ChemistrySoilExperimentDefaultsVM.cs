/*
 * Gives data binding access to the soil chemistry experiment defaults through a flat set of
 * nullable double properties. Each property reads and writes one value of the wrapped model. Most
 * values sit in a per-analysis group (Hco3Co3, Cl, So42, Ca2Mg2, DryResidue), but the No3 and Fe
 * probe volumes are members of the model itself. The view model keeps no copy of any value:
 * getters read the current model, and setters write into it as soon as a binding pushes a change.
 * Refresh puts another model object in place and then asks the base class to update all bindings.
 */
namespace Geolog.ViewModels.OptionsVm.App
{
    using global::Common.Utils;

    using Geolog.Helpers;
    using Geolog.ViewModels.BaseCode;


    /// <summary>
    /// Описывает модель - вьюмодель для настроек по умолчанию для вкладки "Эксперимент"
    /// для грунтов по химическим анализам 
    /// </summary>
    public sealed class ChemistrySoilExperimentDefaultsVM: UpdateBindingsVM
    {
        /// <summary>
        /// Исходная модель 
        /// </summary>
        private Options.App.ChemistrySoilExperimentDefaults _model;

        /// <summary>
        /// Инициализирует новый класс
        /// </summary>
        public ChemistrySoilExperimentDefaultsVM(Options.App.ChemistrySoilExperimentDefaults model)
        {
            // The constructor does not check for null. The model and each of its groups must exist
            // before the view reads a property, because every getter dereferences them directly.
            _model = model;
        }

        /// <summary>
        /// Обновляет данные модели
        /// </summary>
        public void Refresh(Options.App.ChemistrySoilExperimentDefaults model)
        {
            // Replacing the field raises no PropertyChanged, so the view keeps showing the old
            // model's values until UpdateBindings runs. The call has to stay after the assignment
            // so that the re-read sees the new model.
            _model = model;

            // Обновляем привязки всех свойств
            UpdateBindings();
        }



        #region ViewModel Props

        /// <summary>
        /// The name joins the group (Hco3Co3) and its member (DryGroundWeight) so that values from
        /// several groups can share one flat view model without clashing.
        /// </summary>
        public double? Hco3Co3DryGroundWeight
        {
            get { return _model.Hco3Co3.DryGroundWeight; }
            set
            {
                // When the values are equal, the setter leaves early: the model is not written and
                // no notification fires. This stops a change from being echoed back when the view
                // pushes the value it has just read.
                if (MathUtils.Equals(_model.Hco3Co3.DryGroundWeight, value))
                    return;

                _model.Hco3Co3.DryGroundWeight = value;
                // The notification carries the view model's property name, not the model path
                // Hco3Co3.DryGroundWeight. The lambda form keeps that name tied to the property if
                // it is renamed.
                RaisePropertyChanged(() => Hco3Co3DryGroundWeight);

            }
        }


        /// <summary>
        /// Extract volume of the Hco3Co3 group. It follows the same read-through, compare, write,
        /// notify pattern as every property in this class.
        /// </summary>
        public double? Hco3Co3ExtractVolume
        {
            get { return _model.Hco3Co3.ExtractVolume; }
            set
            {
                if (MathUtils.Equals(_model.Hco3Co3.ExtractVolume, value))
                    return;

                _model.Hco3Co3.ExtractVolume = value;
                RaisePropertyChanged(() => Hco3Co3ExtractVolume);
            }
        }


        public double? Hco3Co3ProbeVolume
        {
            get { return _model.Hco3Co3.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Hco3Co3.ProbeVolume, value))
                    return;

                _model.Hco3Co3.ProbeVolume = value;
                RaisePropertyChanged(() => Hco3Co3ProbeVolume);
            }
        }


        /// <summary>
        /// Only this property in the Hco3Co3 group holds a reagent concentration. The other three
        /// hold a weight or volumes.
        /// </summary>
        public double? Hco3Co3HclConcentration
        {
            get { return _model.Hco3Co3.HclConcentration; }
            set
            {
                if (MathUtils.Equals(_model.Hco3Co3.HclConcentration, value))
                    return;

                _model.Hco3Co3.HclConcentration = value;
                RaisePropertyChanged(() => Hco3Co3HclConcentration);
            }
        }


        /// <summary>
        /// The Cl group mirrors Hco3Co3: dry ground weight, extract volume and probe volume, plus
        /// its own reagent concentration (AgNo3).
        /// </summary>
        public double? ClDryGroundWeight
        {
            get { return _model.Cl.DryGroundWeight; }
            set
            {
                if (MathUtils.Equals(_model.Cl.DryGroundWeight, value))
                    return;

                _model.Cl.DryGroundWeight = value;
                RaisePropertyChanged(() => ClDryGroundWeight);
            }
        }


        public double? ClExtractVolume
        {
            get { return _model.Cl.ExtractVolume; }
            set
            {
                if (MathUtils.Equals(_model.Cl.ExtractVolume, value))
                    return;

                _model.Cl.ExtractVolume = value;
                RaisePropertyChanged(() => ClExtractVolume);
            }
        }


        public double? ClProbeVolume
        {
            get { return _model.Cl.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Cl.ProbeVolume, value))
                    return;

                _model.Cl.ProbeVolume = value;
                RaisePropertyChanged(() => ClProbeVolume);
            }
        }


        /// <summary>
        /// This is the AgNo3 concentration for the Cl group. The water defaults expose the same
        /// name, but it maps to a different model type.
        /// </summary>
        public double? ClAgNo3Concentration
        {
            get { return _model.Cl.AgNo3Concentration; }
            set
            {
                if (MathUtils.Equals(_model.Cl.AgNo3Concentration, value))
                    return;

                _model.Cl.AgNo3Concentration = value;
                RaisePropertyChanged(() => ClAgNo3Concentration);
            }
        }


        /// <summary>
        /// The So42 group has weight and volumes only; this class exposes no reagent concentration
        /// for it.
        /// </summary>
        public double? So42DryGroundWeight
        {
            get { return _model.So42.DryGroundWeight; }
            set
            {
                if (MathUtils.Equals(_model.So42.DryGroundWeight, value))
                    return;

                _model.So42.DryGroundWeight = value;
                RaisePropertyChanged(() => So42DryGroundWeight);
            }
        }


        public double? So42ExtractVolume
        {
            get { return _model.So42.ExtractVolume; }
            set
            {
                if (MathUtils.Equals(_model.So42.ExtractVolume, value))
                    return;

                _model.So42.ExtractVolume = value;
                RaisePropertyChanged(() => So42ExtractVolume);
            }
        }


        public double? So42ProbeVolume
        {
            get { return _model.So42.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.So42.ProbeVolume, value))
                    return;

                _model.So42.ProbeVolume = value;
                RaisePropertyChanged(() => So42ProbeVolume);
            }
        }

        /// <summary>
        /// This value reads a member of the model itself rather than a group member. If the model's
        /// structure changes, both the getter and the setter paths must change together.
        /// </summary>
        public double? No3ProbeVolume
        {
            get { return _model.No3ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.No3ProbeVolume, value))
                    return;

                _model.No3ProbeVolume = value;
                RaisePropertyChanged(() => No3ProbeVolume);
            }
        }

        /// <summary>
        /// The Ca2Mg2 group has the full set: weight, extract volume, probe volume and a TrilB
        /// concentration.
        /// </summary>
        public double? Ca2Mg2DryGroundWeight
        {
            get { return _model.Ca2Mg2.DryGroundWeight; }
            set
            {
                if (MathUtils.Equals(_model.Ca2Mg2.DryGroundWeight, value))
                    return;

                _model.Ca2Mg2.DryGroundWeight = value;
                RaisePropertyChanged(() => Ca2Mg2DryGroundWeight);
            }
        }


        public double? Ca2Mg2ExtractVolume
        {
            get { return _model.Ca2Mg2.ExtractVolume; }
            set
            {
                if (MathUtils.Equals(_model.Ca2Mg2.ExtractVolume, value))
                    return;

                _model.Ca2Mg2.ExtractVolume = value;
                RaisePropertyChanged(() => Ca2Mg2ExtractVolume);
            }
        }


        public double? Ca2Mg2ProbeVolume
        {
            get { return _model.Ca2Mg2.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Ca2Mg2.ProbeVolume, value))
                    return;

                _model.Ca2Mg2.ProbeVolume = value;
                RaisePropertyChanged(() => Ca2Mg2ProbeVolume);
            }
        }


        public double? Ca2Mg2TrilBConcentration
        {
            get { return _model.Ca2Mg2.TrilBConcentration; }
            set
            {
                if (MathUtils.Equals(_model.Ca2Mg2.TrilBConcentration, value))
                    return;

                _model.Ca2Mg2.TrilBConcentration = value;
                RaisePropertyChanged(() => Ca2Mg2TrilBConcentration);
            }
        }


        /// <summary>
        /// Like No3ProbeVolume, this reads a member of the model itself rather than a group member.
        /// </summary>
        public double? FeProbeVolume
        {
            get { return _model.FeProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.FeProbeVolume, value))
                    return;

                _model.FeProbeVolume = value;
                RaisePropertyChanged(() => FeProbeVolume);
            }
        }

        #region DryResidue Properties

        /// <summary>
        /// The DryResidue group, like So42, has weight and volumes but no reagent concentration.
        /// </summary>
        public double? DryResidueDryGroundWeight
        {
            get { return _model.DryResidue.DryGroundWeight; }
            set
            {
                if (MathUtils.Equals(_model.DryResidue.DryGroundWeight, value))
                    return;

                _model.DryResidue.DryGroundWeight = value;
                RaisePropertyChanged(() => DryResidueDryGroundWeight);
            }
        }


        public double? DryResidueExtractVolume
        {
            get { return _model.DryResidue.ExtractVolume; }
            set
            {
                if (MathUtils.Equals(_model.DryResidue.ExtractVolume, value))
                    return;

                _model.DryResidue.ExtractVolume = value;
                RaisePropertyChanged(() => DryResidueExtractVolume);
            }
        }


        /// <summary>
        /// This is the last property. Any new default needs its own property written in this same
        /// pattern, because nothing here exposes the model generically.
        /// </summary>
        public double? DryResidueProbeVolume
        {
            get { return _model.DryResidue.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.DryResidue.ProbeVolume, value))
                    return;

                _model.DryResidue.ProbeVolume = value;
                RaisePropertyChanged(() => DryResidueProbeVolume);
            }
        }

        #endregion

        #endregion
    }
}
