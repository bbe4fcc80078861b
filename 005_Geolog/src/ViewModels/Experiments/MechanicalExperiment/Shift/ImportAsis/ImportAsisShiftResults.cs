/*
 * Holds the shear measures chosen for import. Each measure is keyed by its normal pressure P and
 * holds the normal-test file plus optional files for the prepared and the prepared-wetted surface.
 * In the main window (ShiftType.Normal) whole measures are added and removed. In a child window
 * only the file in that window's slot of an existing measure with matching P is set or cleared.
 * CanChangeMeasures runs before ChangeMeasures and supplies the warning text, and ChangeMeasures
 * then tells the OK-button callback whether any measure is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Geolog.ViewModels.Common.ImportAsis;
using Sybedor.Experiments.Mechanical.Shift;
using ImportASIS.ShiftExperiment;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis
{
    public sealed class ImportAsisShiftResults : IStateButtonOkManager, IReadOnlyCollection<ImportAsisShiftResults.ImportAsisShearMeasure>
    {
        public sealed class ImportAsisShearMeasure
        {
            /// <summary>
            /// P and the normal-test file are fixed at construction; only the other two slots
            /// change.
            /// </summary>
            public readonly double? P;
            public readonly ShiftData ShearTests1;

            public ImportAsisShearMeasure(double? p, ShiftData shearTests1)
            {
                P = p;
                ShearTests1 = shearTests1;
            }
            
            public ShiftData? ShearTests2 { get; set; }
            public ShiftData? ShearTests3 { get; set; }

            /// <summary>
            /// ShiftType.Normal maps to null, so IsExistShiftData(Normal) is false.
            /// </summary>
            private ShiftData? GetShiftData(ShiftType shiftType) => shiftType switch
            {
                ShiftType.PreparedSurface => ShearTests2
                , ShiftType.PreparedSurfaceWithWet => ShearTests3
                , _ => null
            };

            public bool IsExistShiftData(ShiftType shiftType) => GetShiftData(shiftType) != null;

            /// <summary>
            /// A new measure object, but the ShiftData references are shared with the source.
            /// </summary>
            public ImportAsisShearMeasure CreateCopy()
            {
                return new ImportAsisShearMeasure(P, ShearTests1){
                    ShearTests2 = ShearTests2, ShearTests3 = ShearTests3
                };
            }

            /// <summary>
            /// Yields the files present in slot order; with only slots 1 and 3 filled it yields two
            /// items.
            /// </summary>
            public IEnumerable<ShiftData> GetShearTests()
            {
                if (ShearTests1 != null)
                {
                    yield return ShearTests1;
                }

                if (ShearTests2 != null)
                {
                    yield return ShearTests2;
                }

                if (ShearTests3 != null)
                {
                    yield return ShearTests3;
                }
            }
        }

        /// <summary>
        /// This is only the initial capacity. The count limit is ShiftExperiment.MaxCountMeasures,
        /// checked in CanChangeMeasures.
        /// </summary>
        private readonly List<ImportAsisShearMeasure>
            _measures = new List<ImportAsisShearMeasure>(4);

        /// <summary>
        /// Settable only from outside, and invoked with true while at least one measure exists.
        /// </summary>
        public Action<bool>? UpdateButtonOk { private get; set; }

        private void OnUpdateButtonOk()
        {
            UpdateButtonOk?.Invoke(_measures.Any());
        }

        public ShiftType ShiftType { get; set; }
        public bool IsMainWindow => ShiftType == ShiftType.Normal;

        /// <summary>
        /// True when index lies within the list; with three measures, indices 0 to 2 are true.
        /// </summary>
        public bool IsExistMeasure(int index)
        {
            return _measures.Count() > index;
        }

        public ImportAsisShearMeasure? ElementAtOrDefault(int index)
        {
            return _measures.ElementAtOrDefault(index);
        }

        /// <summary>
        /// Returns the first measure whose P matches under ShearMeasure.EqualsP, or null.
        /// </summary>
        private ImportAsisShearMeasure? FindMeasure(double? p)
        {
            return _measures.FirstOrDefault(item => ShearMeasure.EqualsP(item.P, p));
        }

        /// <summary>
        /// Removes only the first match, and does nothing when none matches.
        /// </summary>
        private void RemoveMeasure(double? p)
        {
            int index = _measures.FindIndex(item => ShearMeasure.EqualsP(item.P, p));
            if (index != -1)
            {
                _measures.RemoveAt(index);
            }
        }

        /// <summary>
        /// Prints P with up to three decimals, then ± and 0.0005. For p = 1.23456 the number part
        /// is 1.235, and decimal separators follow the current culture.
        /// </summary>
        public static string PToString(double? p) => $"{p:0.###}±{0.0005}";

        /// <summary>
        /// Lazy: the copies are made when the result is enumerated, from the list as it is at that
        /// moment.
        /// </summary>
        public IEnumerable<ImportAsisShearMeasure> CreateCopy()
        {
            return _measures.Select(item => item.CreateCopy());
        }

        /// <summary>
        /// Replaces the whole list and does not invoke the OK-button callback.
        /// </summary>
        public void RewriteMeasures(IEnumerable<ImportAsisShearMeasure> measures)
        {
            _measures.Clear();
            _measures.AddRange(measures);
        }

        /// <summary>
        /// The main window refuses a file when the list is full or a measure with the same P
        /// exists. A child window needs an existing measure with the same P whose slot for this
        /// ShiftType is still empty. With measures at P 100 and 200, a prepared-surface file at 200
        /// passes once, and a second file at 200 is refused. A file at 250 is refused with a
        /// message listing both P values. errorMsg is set only on refusal and stays null for a null
        /// file.
        /// </summary>
        public bool CanChangeMeasures(ShiftData? shiftData, ref string? errorMsg)
        {
            if (shiftData == null)
            {
                return false;
            }

            if (IsMainWindow)
            {
                if (_measures.Count() >= ShiftExperiment.MaxCountMeasures)
                {
                    errorMsg = string.Format(Properties.Resources.ImportAsisShiftWarning_MaxCountMeasures, ShiftExperiment.MaxCountMeasures);
                    return false;
                }

                var findMeasure = FindMeasure(shiftData.P);
                if (findMeasure != null)
                {
                    errorMsg = string.Format(Properties.Resources.ImportAsisShiftWarning_IsExistMeasuresWithP,
                        PToString(findMeasure.P));
                    return false;
                }
            }
            else
            {
                var findMeasure = FindMeasure(shiftData.P);
                if (findMeasure != null)
                {
                    if (findMeasure.IsExistShiftData(ShiftType))
                    {
                        errorMsg = string.Format(Properties.Resources.ImportAsisShiftWarning_IsExistMeasuresWithP,
                            PToString(findMeasure.P));
                        return false;
                    }
                }
                else
                {
                    errorMsg = string.Format(Properties.Resources.ImportAsisShiftWarning_P_IsNotInRange,
                        string.Join("; ", _measures.Select(item => PToString(item.P))));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Should be called only after CanChangeMeasures has allowed the change. In a child window
        /// a load that matches no measure is ignored without a message. In the main window a given
        /// index places the added measure there, so a replaced file keeps its slot.
        /// </summary>
        public void ChangeMeasures(bool addOrRemove, ShiftData shiftData, int? index = null)
        {
            if (shiftData == null)
            {
                return;
            }

            if (IsMainWindow)
            {
                if (addOrRemove)
                {
                    // Without an index the new measure is appended at the end.
                    _measures.Insert(index ?? _measures.Count, new ImportAsisShearMeasure(shiftData.P, shiftData));
                }
                else
                {
                    // Removal is matched by P, not by file identity.
                    RemoveMeasure(shiftData.P);
                }
            }
            else
            {
                // Uses the same P lookup as CanChangeMeasures. Unchecking clears this window's
                // slot whatever file it holds.
                var findMeasure = FindMeasure(shiftData.P);
                if (findMeasure != null)
                {
                    switch (ShiftType)
                    {
                        case ShiftType.PreparedSurface:
                        {
                            findMeasure.ShearTests2 = addOrRemove ? shiftData : null;
                            break;
                        }
                        case ShiftType.PreparedSurfaceWithWet:
                        {
                            findMeasure.ShearTests3 = addOrRemove ? shiftData : null;
                            break;
                        }
                    }
                }
            }

            // Runs on every path past the null check, including a child load that matched no
            // measure.
            OnUpdateButtonOk();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public IEnumerator<ImportAsisShearMeasure> GetEnumerator()
        {
            return _measures.GetEnumerator();
        }
        /// <summary>
        /// The number of measures currently chosen.
        /// </summary>
        public int Count => _measures.Count;
    }
}
