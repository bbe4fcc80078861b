/*
 * Gives data binding access to the water chemistry experiment defaults through nullable double
 * properties. Each property reads and writes one value of the wrapped model. Some values live in
 * groups (Hco3Co3, Cl, Ca2Mg2, Co2Free, Alkalinity, Oxidability); the others are members of the
 * model itself whose names end in ProbeVol. The water entries hold only probe volumes and reagent
 * concentrations, with no dry ground weight or extract volume. Setters skip equal values;
 * otherwise they write into the model and raise PropertyChanged under the view model's own name.
 * Refresh replaces the model and then calls UpdateBindings.
 */
namespace Geolog.ViewModels.OptionsVm.App
{
    using global::Common.Utils;

    using Geolog.ViewModels.BaseCode;


    /// <summary>
    /// Описывает модель - вьюмодель для настроек по умолчанию для вкладки "Эксперимент"
    /// для воды по химическим анализам 
    /// </summary>
    public sealed class ChemistryWaterExperimentDefaultsVM : UpdateBindingsVM
    {
        /// <summary>
        /// Исходная модель 
        /// </summary>
        private Options.App.ChemistryWaterExperimentDefaults _model;

        /// <summary>
        /// Инициализирует новый класс
        /// </summary>
        public ChemistryWaterExperimentDefaultsVM(Options.App.ChemistryWaterExperimentDefaults model)
        {
            // No null check is made. The model and all of its groups must exist before the view
            // reads a property, because each getter dereferences them directly.
            _model = model;
        }

        /// <summary>
        /// Обновляет данные модели
        /// </summary>
        public void Refresh(Options.App.ChemistryWaterExperimentDefaults model)
        {
            // Changing the reference alone notifies nothing. UpdateBindings must come after this
            // assignment so that bound controls re-read from the new model.
            _model = model;

            // Обновляем привязки всех свойств
            UpdateBindings();
        }

        #region ViewModel Props

        /// <summary>
        /// The name combines the group (Hco3Co3) and its member. Only this concentration and the
        /// probe volume are exposed for that group here.
        /// </summary>
        public double? Hco3Co3HclConcentration
        {
            get { return _model.Hco3Co3.HclConcentration; }
            set
            {
                // When the values are equal, nothing is written and no change is announced. This
                // stops a value from being re-raised when the binding writes back what it has just
                // read.
                if (MathUtils.Equals(_model.Hco3Co3.HclConcentration, value))
                    return;

                _model.Hco3Co3.HclConcentration = value;
                // The name raised is the view model property name. The lambda keeps it tied to the
                // property if the property is renamed.
                RaisePropertyChanged(() => Hco3Co3HclConcentration);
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
        /// The AgNo3 concentration is paired with ClProbeVolume in the Cl group.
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
        /// The property is called So42ProbeVolume, but it maps to the model member So42ProbeVol.
        /// The notification uses the longer view model name, which is the one the view binds to.
        /// </summary>
        public double? So42ProbeVolume
        {
            get { return _model.So42ProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.So42ProbeVol, value))
                    return;

                _model.So42ProbeVol = value;
                RaisePropertyChanged(() => So42ProbeVolume);
            }
        }

        public double? No3ProbeVolume
        {
            get { return _model.No3ProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.No3ProbeVol, value))
                    return;

                _model.No3ProbeVol = value;
                RaisePropertyChanged(() => No3ProbeVolume);
            }
        }

        /// <summary>
        /// No2 and Nh4 (below) appear only in the water defaults. Both map to members of the model
        /// itself, not to groups.
        /// </summary>
        public double? No2ProbeVolume
        {
            get { return _model.No2ProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.No2ProbeVol, value))
                    return;

                _model.No2ProbeVol = value;
                RaisePropertyChanged(() => No2ProbeVolume);
            }
        }


        /// <summary>
        /// This is the TrilB concentration of the Ca2Mg2 group. Together with Ca2Mg2ProbeVolume
        /// below, it makes up that group's two water values.
        /// </summary>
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

        /// <summary>
        /// This maps to FeProbeVol on the model itself, using the same short-to-long name mapping
        /// as the other ProbeVol members.
        /// </summary>
        public double? FeProbeVolume
        {
            get { return _model.FeProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.FeProbeVol, value))
                    return;

                _model.FeProbeVol = value;
                RaisePropertyChanged(() => FeProbeVolume);
            }
        }

        public double? Nh4ProbeVolume
        {
            get { return _model.Nh4ProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.Nh4ProbeVol, value))
                    return;

                _model.Nh4ProbeVol = value;
                RaisePropertyChanged(() => Nh4ProbeVolume);
            }
        }

        /// <summary>
        /// The dry residue value here is a single probe volume on the model itself, not a group.
        /// </summary>
        public double? DryResidueProbeVolume
        {
            get { return _model.DryResidueProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.DryResidueProbeVol, value))
                    return;

                _model.DryResidueProbeVol = value;
                RaisePropertyChanged(() => DryResidueProbeVolume);
            }
        }

        /// <summary>
        /// Co2Aggr has only a probe volume on the model itself. Co2Free, below, is a group with its
        /// own reagent concentration.
        /// </summary>
        public double? Co2AggrProbeVolume
        {
            get { return _model.Co2AggrProbeVol; }
            set
            {
                if (MathUtils.Equals(_model.Co2AggrProbeVol, value))
                    return;

                _model.Co2AggrProbeVol = value;
                RaisePropertyChanged(() => Co2AggrProbeVolume);
            }
        }

        /// <summary>
        /// This is the NaOh concentration of the Co2Free group. Its pair is Co2FreeProbeVolume.
        /// </summary>
        public double? Co2FreeNaOhConcentration
        {
            get { return _model.Co2Free.NaOhConcentration; }
            set
            {
                if (MathUtils.Equals(_model.Co2Free.NaOhConcentration, value))
                    return;

                _model.Co2Free.NaOhConcentration = value;
                RaisePropertyChanged(() => Co2FreeNaOhConcentration);
            }
        }

        public double? Co2FreeProbeVolume
        {
            get { return _model.Co2Free.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Co2Free.ProbeVolume, value))
                    return;

                _model.Co2Free.ProbeVolume = value;
                RaisePropertyChanged(() => Co2FreeProbeVolume);
            }
        }

        /// <summary>
        /// The Alkalinity group pairs an HCl concentration with a probe volume, the same shape as
        /// the Hco3Co3 values above.
        /// </summary>
        public double? AlkalinityHclConcentration
        {
            get { return _model.Alkalinity.HclConcentration; }
            set
            {
                if (MathUtils.Equals(_model.Alkalinity.HclConcentration, value))
                    return;

                _model.Alkalinity.HclConcentration = value;
                RaisePropertyChanged(() => AlkalinityHclConcentration);
            }
        }

        public double? AlkalinityProbeVolume
        {
            get { return _model.Alkalinity.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Alkalinity.ProbeVolume, value))
                    return;

                _model.Alkalinity.ProbeVolume = value;
                RaisePropertyChanged(() => AlkalinityProbeVolume);
            }
        }

        /// <summary>
        /// The Oxidability group pairs a KmnO4 concentration with a probe volume.
        /// </summary>
        public double? OxidabilityKmnO4Concentration
        {
            get { return _model.Oxidability.KmnO4Concentration; }
            set
            {
                if (MathUtils.Equals(_model.Oxidability.KmnO4Concentration, value))
                    return;

                _model.Oxidability.KmnO4Concentration = value;
                RaisePropertyChanged(() => OxidabilityKmnO4Concentration);
            }
        }

        /// <summary>
        /// This is the last property. Adding a new default means adding a property in this same
        /// pattern.
        /// </summary>
        public double? OxidabilityProbeVolume
        {
            get { return _model.Oxidability.ProbeVolume; }
            set
            {
                if (MathUtils.Equals(_model.Oxidability.ProbeVolume, value))
                    return;

                _model.Oxidability.ProbeVolume = value;
                RaisePropertyChanged(() => OxidabilityProbeVolume);
            }
        }

        #endregion
    }
}
