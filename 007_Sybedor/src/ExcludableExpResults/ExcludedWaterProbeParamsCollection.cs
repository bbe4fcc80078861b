namespace Sybedor.ExcludableExpResults
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using global::Common.Data;
    using Sybedor.Common;
    using Sybedor.Probes;
    using JetBrains.Annotations;

    /// <summary>
    /// Коллекция исключённых проб
    /// </summary>
    public sealed class ExcludedWaterProbeParamsCollection
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ExcludedWaterProbeParamsCollection()
        {
            // The dictionary is keyed by probe guid and holds at most one entry per probe; a probe
            // with no entry counts as having nothing excluded.
            this.ExcludedResultsInProbesDict = new SerializableDictionary<Guid, ExcludedWaterProbeParamsEntry>();
        }

        /// <summary>
        /// Исключённые из эксперимента пробы
        /// </summary>
        [UsedImplicitly]
        public SerializableDictionary<Guid, ExcludedWaterProbeParamsEntry> ExcludedResultsInProbesDict { get; set; }

        /// <summary>
        /// Получить гуиды проб, которые введены в список исключённых
        /// </summary>
        /// <returns>Гуиды проб</returns>
        public IEnumerable<Guid> GetProbesGuids()
        {
            // This returns the live key collection, so the dictionary must not change while a
            // caller enumerates it.
            return this.ExcludedResultsInProbesDict.Keys;
        }

        /// <summary>
        /// Включить или выключить параметр из эксперимента
        /// </summary>
        /// <param name="par">Параметр</param>
        /// <param name="probeId">Гуид пробы</param>
        public void ToggleExcludeParam(WaterProbeParams par, Guid probeId)
        {
            // If the parameter is already excluded it is switched back on; otherwise it is
            // excluded.
            if (this.ExcludedResultsInProbesDict.TryGetValue(probeId, out var entry))
            {
                if (entry.ExcludedResults.Contains(par))
                {
                    // сняли галочку
                    if (par.IsChemicalIonParam())
                    {
                        // Chemical ions are handled as one group: re-including any ion clears
                        // every ion from the set.
                        entry.ExcludedResults.RemoveWhere(p => p.IsChemicalIonParam());
                    }
                    else
                    {
                        // Other parameters are toggled on their own.
                        entry.ExcludedResults.Remove(par);
                    }
                }
                else
                {
                    // добавили галочку
                    if (par.IsChemicalIonParam())
                    {
                        // Excluding any ion excludes every water chemical ion parameter;
                        // duplicates are ignored by the set.
                        foreach (var removeParam in WaterProbeUtils.GetChemicalIonParams())
                        {
                            entry.ExcludedResults.Add(removeParam);
                        }
                    }
                    else
                    {
                        entry.ExcludedResults.Add(par);
                    }
                }
            }
            else
            {
                // в списке вообще пробы не оказалось. Создаём по новой
                entry = new ExcludedWaterProbeParamsEntry();
                // A new entry applies the same ion grouping as an existing one.
                if (par.IsChemicalIonParam())
                {
                    foreach (var removeParam in WaterProbeUtils.GetChemicalIonParams())
                    {
                        entry.ExcludedResults.Add(removeParam);
                    }
                }
                else
                {
                    entry.ExcludedResults.Add(par);
                }

                // The TryGetValue miss guarantees the key is absent, so Add cannot throw here.
                this.ExcludedResultsInProbesDict.Add(probeId, entry);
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
                // Toggling the whole-probe flag leaves the per-parameter exclusions unchanged.
                entry.IsWholeProbeExcluded = !entry.IsWholeProbeExcluded;
            }
            else
            {
                // The first toggle of an unknown probe excludes it entirely.
                entry = new ExcludedWaterProbeParamsEntry { IsWholeProbeExcluded = true };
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
        public bool GetParamState(Guid guid, WaterProbeParams param)
        {
            // An unknown probe reports the parameter as not excluded.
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
            // An unknown probe reports the probe as not excluded.
            return this.ExcludedResultsInProbesDict.TryGetValue(probeGuid, out var entry) && entry.IsWholeProbeExcluded;
        }

        /// <summary>
        /// Вычищаю скопившиеся пустые записи
        /// </summary>
        /// <param name="probesForDelete">Список idшников проб на удаление</param>
        public void GarbageCollect(IEnumerable<Guid> probesForDelete)
        {
            // Removing an unknown guid does nothing.
            foreach (var deletedId in probesForDelete)
            {
                this.ExcludedResultsInProbesDict.Remove(deletedId);
            }

            // Keys are copied to an array first, because removing from a dictionary while
            // enumerating it throws. Entries with no flag and no parameters are dropped.
            var emptyKeys = this.ExcludedResultsInProbesDict.Where(it => !it.Value.IsWholeProbeExcluded && it.Value.ExcludedResults.Count == 0).Select(it => it.Key).ToArray();
            foreach (var key in emptyKeys)
            {
                this.ExcludedResultsInProbesDict.Remove(key);
            }
        }
    }
}
