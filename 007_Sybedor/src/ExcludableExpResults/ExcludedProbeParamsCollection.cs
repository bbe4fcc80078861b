/*
 * Records, per soil probe guid, which result parameters are excluded and whether the whole probe
 * is excluded, for UI checkboxes to toggle and read. The toggle methods create an entry on first
 * use, and the state getters return false for a probe with no entry. GarbageCollect later drops
 * entries of deleted probes and entries left with nothing excluded. Ga fraction parameters
 * together with MdA, and chemical ion parameters, act as groups: excluding a Ga fraction or an ion
 * excludes its whole group, and unchecking any member clears that group.
 */
namespace Sybedor.ExcludableExpResults
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using global::Common.Data;
    using Sybedor.Common;
    using JetBrains.Annotations;

    /// <summary>
    /// Коллекция исключённых проб
    /// </summary>
    public sealed class ExcludedProbeParamsCollection
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ExcludedProbeParamsCollection()
        {
            // Starts empty; entries are added by the toggle methods, and the public setter can
            // replace the whole dictionary.
            this.ExcludedResultsInProbesDict = new SerializableDictionary<Guid, ExcludedProbeParamsEntry>();
        }

        /// <summary>
        /// Исключённые из эксперимента пробы
        /// </summary>
        [UsedImplicitly]
        public SerializableDictionary<Guid, ExcludedProbeParamsEntry> ExcludedResultsInProbesDict { get; set; }

        /// <summary>
        /// Получить гуиды проб, которые введены в список исключённых
        /// </summary>
        /// <returns>Гуиды проб</returns>
        public IEnumerable<Guid> GetProbesGuids()
        {
            // Also returns probes whose entry has become empty, such as a whole-probe flag
            // switched back off, until GarbageCollect removes them.
            return this.ExcludedResultsInProbesDict.Keys;
        }

        /// <summary>
        /// Включить или выключить параметр из эксперимента
        /// </summary>
        /// <param name="par">Параметр</param>
        /// <param name="soilProbeId">Гуид пробы</param>
        public void ToggleExcludeParam(SoilProbeParams par, Guid soilProbeId)
        {
            // An existing entry means the checkbox is flipped: a parameter already in the set is
            // being unchecked, otherwise it is being checked.
            if (this.ExcludedResultsInProbesDict.TryGetValue(soilProbeId, out var entry))
            {
                if (entry.ExcludedResults.Contains(par))
                {
                    // сняли галочку
                    entry.ExcludedResults.Remove(par);
                    // After the clicked parameter is removed, the rest of its group goes too, so
                    // unchecking any Ga fraction or MdA clears every Ga fraction and MdA, and
                    // unchecking any ion clears all ion parameters.
                    if (SoilProbeUtils.IsGaFractionsParam(par) || par == SoilProbeParams.MdA)
                    {
                        entry.ExcludedResults.RemoveWhere(p => SoilProbeUtils.IsGaFractionsParam(p) || p == SoilProbeParams.MdA);
                    }
                    else if (SoilProbeUtils.IsChemicalIonParam(par))
                    {
                        entry.ExcludedResults.RemoveWhere(p => SoilProbeUtils.IsChemicalIonParam(p));
                    }
                }
                else
                {
                    // добавили галочку
                    entry.ExcludedResults.Add(par);
                    // Checking a Ga fraction adds every Ga fraction parameter plus MdA;
                    // HashSet.Add skips those already present, including par itself.
                    if (SoilProbeUtils.IsGaFractionsParam(par))
                    {
                        foreach (var removeParam in SoilProbeUtils.GetGaFractionsParams().Concat(new[] { SoilProbeParams.MdA }))
                        {
                            entry.ExcludedResults.Add(removeParam);
                        }
                    }
                    else if (SoilProbeUtils.IsChemicalIonParam(par))
                    {
                        // Checking one ion excludes the full ion list, so the ion group stays
                        // all-or-nothing.
                        foreach (var removeParam in SoilProbeUtils.GetChemicalIonParams())
                        {
                            entry.ExcludedResults.Add(removeParam);
                        }
                    }
                }
            }
            else
            {
                // в списке вообще пробы не оказалось. Создаём по новой
                entry = new ExcludedProbeParamsEntry();
                entry.ExcludedResults.Add(par);
                // In a new entry, either a Ga fraction or MdA brings in all Ga fractions and MdA,
                // and an ion parameter brings in all ions.
                if (SoilProbeUtils.IsGaFractionsParam(par) || par == SoilProbeParams.MdA)
                {
                    foreach (var removeParam in SoilProbeUtils.GetGaFractionsParams().Concat(new[] { SoilProbeParams.MdA }))
                    {
                        entry.ExcludedResults.Add(removeParam);
                    }
                }
                else if (SoilProbeUtils.IsChemicalIonParam(par))
                {
                    foreach (var removeParam in SoilProbeUtils.GetChemicalIonParams())
                    {
                        entry.ExcludedResults.Add(removeParam);
                    }
                }

                // TryGetValue found no entry for this id, so the key is new here.
                this.ExcludedResultsInProbesDict.Add(soilProbeId, entry);
            }
        }

        /// <summary>
        /// Включить или выключить исключение всей пробы из результатов
        /// </summary>
        /// <param name="probeGuid">Гуид пробы</param>
        public void ToggleExcludeProbe(Guid probeGuid)
        {
            if (this.ExcludedResultsInProbesDict.TryGetValue(probeGuid, out var entry))
            {
                // Only the flag flips and ExcludedResults is kept; an entry switched back to false
                // with no parameters stays until GarbageCollect.
                entry.IsWholeProbeExcluded = !entry.IsWholeProbeExcluded;
            }
            else
            {
                // The first click on a probe with no entry excludes the whole probe.
                entry = new ExcludedProbeParamsEntry { IsWholeProbeExcluded = true };
                this.ExcludedResultsInProbesDict.Add(probeGuid, entry);
            }
        }

        /// <summary>
        /// Получить состояние включения/отключения галочки параметра для
        /// формирования в UI
        /// </summary>
        /// <param name="guid">Гуид пробы</param>
        /// <param name="param">Параметр</param>
        /// <returns>Состояние галки</returns>
        public bool GetParamState(Guid guid, SoilProbeParams param)
        {
            // Reports parameter exclusions only: a probe excluded as a whole still gives false
            // unless the parameter is also in its set.
            return this.ExcludedResultsInProbesDict.TryGetValue(guid, out var entry) &&
                   entry.ExcludedResults.Contains(param);
        }

        /// <summary>
        /// Получить состояние включения/отключения галочки пробы для
        /// формирования в UI
        /// </summary>
        /// <param name="probeGuid">Гуид пробы</param>
        /// <returns>Состояние галки</returns>
        public bool GetProbeState(Guid probeGuid)
        {
            return this.ExcludedResultsInProbesDict.TryGetValue(probeGuid, out var entry) && entry.IsWholeProbeExcluded;
        }

        /// <summary>
        /// Вычищаю скопившиеся пустые записи
        /// </summary>
        /// <param name="probesForDelete">Список idшников проб на удаление</param>
        public void GarbageCollect(IEnumerable<Guid> probesForDelete)
        {
            // Entries of deleted probes are dropped first, whatever they contain.
            foreach (var deletedId in probesForDelete)
            {
                this.ExcludedResultsInProbesDict.Remove(deletedId);
            }

            // Keys go into an array first so the dictionary is not changed while the Where query
            // is still reading it; an entry counts as empty when the whole-probe flag is off and
            // no parameter is excluded.
            var emptyKeys = this.ExcludedResultsInProbesDict.Where(it => !it.Value.IsWholeProbeExcluded && it.Value.ExcludedResults.Count == 0).Select(it => it.Key).ToArray();
            foreach (var key in emptyKeys)
            {
                this.ExcludedResultsInProbesDict.Remove(key);
            }
        }
    }
}
