/*
 * Exposes the seasonal freezing and thawing values of the Ige held by a parent IgeVM to bindings,
 * reading and writing each value straight through that Ige's SeasonalFreezingThawing object
 * instead of keeping copies. Input setters take edits only in the manual calculation mode, and the
 * Df and Dth setters only in the manual result mode. Every accepted edit goes through Modify and
 * then raises change notifications for the edited value and the values that the setter lists as
 * depending on it. A calculation type switch or a project temperature table change refreshes every
 * value through UpdateParameters, and edits of Df or Dth also fire GsoGspModified.
 */
using System;
using System.Collections.Generic;
using Common.EnumExtensions;
using Common.Utils;
using CommonModel;
using GalaSoft.MvvmLight;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Locator;
using Sybedor.Iges;

namespace Geolog.ViewModels.Iges
{
    /// <summary>
    /// Holds no values of its own apart from the parent reference and the event storage, so every
    /// getter shows whatever the model currently holds, including values the model derives from
    /// other inputs.
    /// </summary>
    public sealed class SeasonalFreezingThawingVM : ObservableObject
    {
        /// <summary>
        /// Both the data path (ParentIge, DataObject) and the modification side effects in Modify
        /// go through this parent, so it must be set before any property is read.
        /// </summary>
        private readonly IgeVM _parentIgeVM;

        /// <summary>
        /// Resolved on every access, so if the parent view model's DataObject is replaced, this
        /// view model follows it without being rebuilt.
        /// </summary>
        private Ige ParentIge { get { return _parentIgeVM.DataObject; } }

        /// <summary>
        /// Also re-read on every access rather than cached, so a replaced SeasonalFreezingThawing
        /// instance on the Ige is picked up by the next getter or setter call.
        /// </summary>
        private SeasonalFreezingThawing DataObject { get { return ParentIge.SeasonalFreezingThawing; } }

        public SeasonalFreezingThawingVM(IgeVM parentIgeVM)
        {
            _parentIgeVM = parentIgeVM;

            // Reached through the static locator, so a current project view model must exist when
            // this constructor runs; each temperature table change then re-reads all values
            // through OnTableTemperatureChanged.
            VMLocator.ModelStatic.CurrentProjectVM.TableTemperatureChanged += OnTableTemperatureChanged;
        }

        /// <summary>
        /// Gives each CalcTypes member paired with its description, for a selector bound to
        /// CalcType.
        /// </summary>
        public IEnumerable<KeyValuePair<SeasonalFreezingThawing.CalcTypes, string>> GsoGspCalcTypes
        {
            get { return EnumUtils.GetEnumValuesAndDescriptions<SeasonalFreezingThawing.CalcTypes>(); }
        }

        /// <summary>
        /// The type is stored on the Ige itself, not on the SeasonalFreezingThawing object whose
        /// mode flags the property setters check.
        /// </summary>
        public SeasonalFreezingThawing.CalcTypes CalcType
        {
            get { return ParentIge.SeasonalFreezingThawingCalcType; }
            set
            {
                // Selecting the current type again returns here, so it neither marks the Ige
                // modified nor sends notifications.
                if (ParentIge.SeasonalFreezingThawingCalcType == value)
                    return;

                ParentIge.SeasonalFreezingThawingCalcType = value;

                Modify();

                // Runs after the new type is stored, so every bound value is re-read under the new
                // type.
                UpdateParameters();

                RaisePropertyChanged(() => CalcType);
                // These three flags come from the model and gate which setters accept edits, so
                // bindings that enable or lock editors re-read them after the switch.
                RaisePropertyChanged(() => IsManualResult);
                RaisePropertyChanged(() => IsManualCalc);
                RaisePropertyChanged(() => IsNormativeCalc);
            }
        }

        /// <summary>
        /// Read from the SeasonalFreezingThawing object, so it reflects the type only as far as the
        /// model links it to the Ige's stored CalcType.
        /// </summary>
        public bool IsNormativeCalc { get { return DataObject.IsNormativeCalc; } }

        public bool IsManualCalc { get { return DataObject.IsManualCalc; } }

        public bool IsManualResult { get { return DataObject.IsManualResult; } }

        public double? TbFrozen
        {
            get { return DataObject.TbFrozen; }
            set
            {
                // An edit is dropped when the model is not in manual calculation mode or when
                // MathUtils.Equals with a 1e-07 tolerance treats old and new as equal. For
                // example, changing 10 to 10.00000001 is ignored and leaves the Ige unmodified,
                // while 10 to 10.5 is stored.
                if (!IsManualCalc || MathUtils.Equals(DataObject.TbFrozen, value, 1e-07))
                    return;

                DataObject.TbFrozen = value;

                Modify();

                // Lists the values the model may recompute from TbFrozen, so their bindings
                // re-read them. A new dependency in the model needs its name added here too, or
                // the shown value stays stale until UpdateParameters runs.
                RaisePropertyChanged(() => Q2);
                RaisePropertyChanged(() => Df);
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => MidT);
                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => Q1);
                RaisePropertyChanged(() => Dth);
                RaisePropertyChanged(() => TbFrozen);
            }
        }

        public double? LambdaF
        {
            get { return DataObject.LambdaF; }
            set
            {
                // Same gate as every other input setter: manual calculation mode and a change
                // beyond the 1e-07 tolerance.
                if (!IsManualCalc || MathUtils.Equals(DataObject.LambdaF, value, 1e-07))
                    return;

                DataObject.LambdaF = value;

                Modify();

                // Df, T0 and Q are the values re-read after a frozen conductivity edit. LambdaTh
                // below feeds only Dth.
                RaisePropertyChanged(() => Df);
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => LambdaF);
            }
        }

        public double? LambdaTh
        {
            get { return DataObject.LambdaTh; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.LambdaTh, value, 1e-07))
                    return;

                DataObject.LambdaTh = value;

                Modify();

                RaisePropertyChanged(() => Dth);
                RaisePropertyChanged(() => LambdaTh);
            }
        }

        public double? Cf
        {
            // The model stores MJ per m3 and degree, and its getter gives J; dividing by
            // 1,000,000 shows MJ again (a stored 2 reads back as 2). The setter stores the
            // entered MJ as they are, but compares them with the model's J, so entering a
            // nonzero shown value again is still taken as an edit.
            get { return DataObject.Cf / 1000000; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Cf, value, 1e-07))
                    return;

                DataObject.Cf = value;

                Modify();

                // Notifies the values depending on Cf; the Cf notification last makes the display
                // re-read the stored value through the dividing getter.
                RaisePropertyChanged(() => Q2);
                RaisePropertyChanged(() => Km);
                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => Q1);

                RaisePropertyChanged(() => Cf);
            }
        }

        public double? Cth
        {
            // Same as Cf: a stored 1.5 MJ reads back as 1.5, the setter stores the entered MJ
            // and compares them with the model's J.
            get { return DataObject.Cth / 1000000; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Cth, value, 1e-07))
                    return;

                DataObject.Cth = value;

                Modify();

                // Cth feeds only Q1 among the notified values.
                RaisePropertyChanged(() => Q1);
                RaisePropertyChanged(() => Cth);
            }
        }

        public double? Lnu
        {
            get { return DataObject.Lnu; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Lnu, value, 1e-07))
                    return;

                DataObject.Lnu = value;

                Modify();

                // Lnu changes Q2, T0 and Q1, so all three are re-read.
                RaisePropertyChanged(() => Q2);
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Q1);
                RaisePropertyChanged(() => Lnu);
            }
        }

        public double? Time1
        {
            get { return DataObject.Time1; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Time1, value, 1e-07))
                    return;

                DataObject.Time1 = value;

                Modify();

                // Time1 feeds Timethc, MidT and Q. Time2 below feeds only Q1.
                RaisePropertyChanged(() => Timethc);
                RaisePropertyChanged(() => MidT);
                RaisePropertyChanged(() => Q);

                RaisePropertyChanged(() => Time1);
            }
        }

        public double? Time2
        {
            get { return DataObject.Time2; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Time2, value, 1e-07))
                    return;

                DataObject.Time2 = value;

                Modify();

                RaisePropertyChanged(() => Q1);

                RaisePropertyChanged(() => Time2);
            }
        }

        public double? TimeY
        {
            get { return DataObject.TimeY; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.TimeY, value, 1e-07))
                    return;

                DataObject.TimeY = value;

                Modify();

                // TimeY is notified as affecting T0 only.
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => TimeY);
            }
        }

        public double? Md
        {
            get { return DataObject.Md; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Md, value, 1e-07))
                    return;

                DataObject.Md = value;

                Modify();

                // Md and Ros each feed LambdaS, which feeds Rs in turn through the LambdaS
                // setter's own notifications.
                RaisePropertyChanged(() => LambdaS);
                RaisePropertyChanged(() => Md);
            }
        }

        public double? Tfm
        {
            get { return DataObject.Tfm; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Tfm, value, 1e-07))
                    return;

                DataObject.Tfm = value;

                Modify();

                // Tfm and Timefm both feed Df and T0, and Tfm additionally feeds Q2.
                RaisePropertyChanged(() => Q2);
                RaisePropertyChanged(() => Df);
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Tfm);
            }
        }

        public double? Timefm
        {
            get { return DataObject.Timefm; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Timefm, value, 1e-07))
                    return;

                DataObject.Timefm = value;

                Modify();

                RaisePropertyChanged(() => Df);
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Timefm);
            }
        }

        public double? Tthm
        {
            get { return DataObject.Tthm; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Tthm, value, 1e-07))
                    return;

                DataObject.Tthm = value;

                Modify();

                // Tthm and Timethm each feed one derived thaw value: Tthc and Timethc
                // respectively.
                RaisePropertyChanged(() => Tthc);
                RaisePropertyChanged(() => Tthm);
            }
        }

        public double? Timethm
        {
            get { return DataObject.Timethm; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Timethm, value, 1e-07))
                    return;

                DataObject.Timethm = value;

                Modify();

                RaisePropertyChanged(() => Timethc);
                RaisePropertyChanged(() => Timethm);
            }
        }

        public double? Dthn
        {
            get { return DataObject.Dthn; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Dthn, value, 1e-07))
                    return;

                DataObject.Dthn = value;

                Modify();

                // Dthn is notified as affecting T0 only.
                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Dthn);
            }
        }

        public double? Ds
        {
            get { return DataObject.Ds; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Ds, value, 1e-07))
                    return;

                DataObject.Ds = value;

                Modify();

                // Ds feeds Rs.
                RaisePropertyChanged(() => Rs);
                RaisePropertyChanged(() => Ds);
            }
        }

        public double? Ros
        {
            get { return DataObject.Ros; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Ros, value, 1e-07))
                    return;

                DataObject.Ros = value;

                Modify();

                RaisePropertyChanged(() => LambdaS);
                RaisePropertyChanged(() => Ros);
            }
        }

        /// <summary>
        /// Q2 is one of the values other setters notify as derived, yet in manual calculation mode
        /// it can also be typed directly, and the typed value then feeds Df.
        /// </summary>
        public double? Q2
        {
            get { return DataObject.Q2; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Q2, value, 1e-07))
                    return;

                DataObject.Q2 = value;

                Modify();

                RaisePropertyChanged(() => Df);
                RaisePropertyChanged(() => Q2);
            }
        }

        public double? Df
        {
            get { return DataObject.Df; }
            set
            {
                // Unlike the input setters, this result accepts edits only in the manual result
                // mode, so a typed freezing depth is kept even where the inputs cannot be edited.
                if (!IsManualResult || MathUtils.Equals(DataObject.Df, value, 1e-07))
                    return;

                DataObject.Df = value;

                Modify();

                // Fires after Modify, so GsoGspModified listeners see the Ige already marked
                // modified and the new depth already stored.
                _gsoGspModified.Invoke();

                RaisePropertyChanged(() => Df);
            }
        }

        public double? Dfn
        {
            get { return DataObject.Dfn; }
            set
            {
                // Dfn is editable in manual calculation mode, but no other value is notified as
                // depending on it.
                if (!IsManualCalc || MathUtils.Equals(DataObject.Dfn, value, 1e-07))
                    return;

                DataObject.Dfn = value;

                Modify();

                RaisePropertyChanged(() => Dfn);
            }
        }

        public double? Tthc
        {
            get { return DataObject.Tthc; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Tthc, value, 1e-07))
                    return;

                DataObject.Tthc = value;

                Modify();

                // Tthc feeds Q1 and the thaw depth Dth.
                RaisePropertyChanged(() => Q1);
                RaisePropertyChanged(() => Dth);

                RaisePropertyChanged(() => Tthc);
            }
        }

        public double? Timethc
        {
            get { return DataObject.Timethc; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Timethc, value, 1e-07))
                    return;

                DataObject.Timethc = value;

                Modify();

                // Timethc feeds MidT, Q, Q1 and Dth.
                RaisePropertyChanged(() => MidT);
                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => Q1);
                RaisePropertyChanged(() => Dth);

                RaisePropertyChanged(() => Timethc);
            }
        }

        public double? LambdaS
        {
            get { return DataObject.LambdaS; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.LambdaS, value, 1e-07))
                    return;

                DataObject.LambdaS = value;

                Modify();

                // LambdaS feeds Rs, and Rs feeds T0.
                RaisePropertyChanged(() => Rs);
                RaisePropertyChanged(() => LambdaS);
            }
        }

        public double? Rs
        {
            get { return DataObject.Rs; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Rs, value, 1e-07))
                    return;

                DataObject.Rs = value;

                Modify();

                RaisePropertyChanged(() => T0);
                RaisePropertyChanged(() => Rs);
            }
        }

        public double? T0
        {
            get { return DataObject.T0; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.T0, value, 1e-07))
                    return;

                DataObject.T0 = value;

                Modify();

                // T0 feeds MidT, Q and Q1, and MidT in turn feeds Km, which feeds Q.
                RaisePropertyChanged(() => MidT);
                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => Q1);

                RaisePropertyChanged(() => T0);
            }
        }

        public double? MidT
        {
            get { return DataObject.MidT; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.MidT, value, 1e-07))
                    return;

                DataObject.MidT = value;

                Modify();

                RaisePropertyChanged(() => Km);
                RaisePropertyChanged(() => MidT);
            }
        }

        public double? Km
        {
            get { return DataObject.Km; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Km, value, 1e-07))
                    return;

                DataObject.Km = value;

                Modify();

                RaisePropertyChanged(() => Q);
                RaisePropertyChanged(() => Km);
            }
        }

        public double? Q
        {
            get { return DataObject.Q; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Q, value, 1e-07))
                    return;

                DataObject.Q = value;

                Modify();

                // Q and Q1 both feed the thaw depth Dth.
                RaisePropertyChanged(() => Dth);
                RaisePropertyChanged(() => Q);
            }
        }

        public double? Q1
        {
            get { return DataObject.Q1; }
            set
            {
                if (!IsManualCalc || MathUtils.Equals(DataObject.Q1, value, 1e-07))
                    return;

                DataObject.Q1 = value;

                Modify();

                RaisePropertyChanged(() => Dth);
                RaisePropertyChanged(() => Q1);
            }
        }

        public double? Dth
        {
            get { return DataObject.Dth; }
            set
            {
                // Same rule as Df: only the manual result mode accepts a typed thaw depth, and the
                // edit is passed on through GsoGspModified.
                if (!IsManualResult || MathUtils.Equals(DataObject.Dth, value, 1e-07))
                    return;

                DataObject.Dth = value;

                Modify();

                _gsoGspModified.Invoke();

                RaisePropertyChanged(() => Dth);
            }
        }

        /// <summary>
        /// Called by every accepted setter after the model has been written and before
        /// notifications go out.
        /// </summary>
        private void Modify()
        {
            // Sets the Ige's sync state to Modified first, so the parent's caption and
            // classification recalculation below run against the already changed state.
            ParentIge.Modify(SyncObjectState.Modified);
            _parentIgeVM.RaiseIsModifiedAndCaptionChanged();
            // Runs on every edit, including inputs that only feed intermediate values, so the
            // parent's classification follows the newest data.
            _parentIgeVM.RecalcClassification();
        }

        /// <summary>
        /// Raises a notification for each of the thirty value properties, so bindings re-read them
        /// all from the model. It changes no data and does not touch CalcType or the mode flags. It
        /// is public, so other code can refresh the view after changing the model directly.
        /// </summary>
        public void UpdateParameters()
        {
            RaisePropertyChanged(() => TbFrozen);
            RaisePropertyChanged(() => LambdaF);
            RaisePropertyChanged(() => LambdaTh);
            RaisePropertyChanged(() => Cf);
            RaisePropertyChanged(() => Cth);
            RaisePropertyChanged(() => Lnu);
            RaisePropertyChanged(() => Time1);
            RaisePropertyChanged(() => Time2);
            RaisePropertyChanged(() => TimeY);
            RaisePropertyChanged(() => Md);
            RaisePropertyChanged(() => Tfm);
            RaisePropertyChanged(() => Timefm);
            RaisePropertyChanged(() => Tthm);
            RaisePropertyChanged(() => Timethm);
            RaisePropertyChanged(() => Dthn);
            RaisePropertyChanged(() => Ds);
            RaisePropertyChanged(() => Ros);
            RaisePropertyChanged(() => Q2);
            RaisePropertyChanged(() => Df);
            RaisePropertyChanged(() => Dfn);
            RaisePropertyChanged(() => Tthc);
            RaisePropertyChanged(() => Timethc);
            RaisePropertyChanged(() => LambdaS);
            RaisePropertyChanged(() => Rs);
            RaisePropertyChanged(() => T0);
            RaisePropertyChanged(() => MidT);
            RaisePropertyChanged(() => Km);
            RaisePropertyChanged(() => Q);
            RaisePropertyChanged(() => Q1);
            RaisePropertyChanged(() => Dth);
        }

        /// <summary>
        /// Handles the project's temperature table change by re-reading every value, since the
        /// model may report different results from the new table. Nothing is marked modified here.
        /// </summary>
        private void OnTableTemperatureChanged()
        {
            UpdateParameters();
        }

        /// <summary>
        /// Holds the GsoGspModified subscribers through AddSubscriber and RemoveSubscriber instead
        /// of a plain delegate field. It is invoked only from the Df and Dth setters.
        /// </summary>
        private readonly WeakEventImplAction _gsoGspModified = new WeakEventImplAction();

        /// <summary>
        /// Subscribing and unsubscribing are passed straight to _gsoGspModified, so a subscriber
        /// must be removed with the same delegate it was added with.
        /// </summary>
        public event Action GsoGspModified
        {
            add
            {
                _gsoGspModified.AddSubscriber(value);
            }
            remove
            {
                _gsoGspModified.RemoveSubscriber(value);
            }
        }
    }
}
