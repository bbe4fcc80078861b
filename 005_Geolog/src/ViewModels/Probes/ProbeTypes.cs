namespace Geolog.ViewModels.Probes
{
    /// <summary>
    /// Values are set explicitly, so anything persisted as a number keeps meaning only if existing
    /// members are never renumbered.
    /// </summary>
    public enum ProbeTypes
    {
        Water = 0,       // 0 Вода      
        DispersiveBroken = 1,          // 1  Дисперсные грунты нарушенная структура
        DispersiveBrokenFrozen = 2,   // 2 Дисперсные грунты нарушенная структура мерзлый 
        DispersiveMonolyth = 3,    // 3 Дисперсные грунты ненарушенная структура
        DispersiveMonolythFrozen = 4,   // 4 Дисперсные грунты ненарушенная структура мерзлый    
        Rocky = 5,    // 5 Скелетные грунты ненарушенные
        RockyBroken = 6,   // 6 Скелетные грунты нарушенные
        RockyFrozen = 7,   // 7 Скелетные грунты мерзлые
        RockyBrokenFrozen = 8     // 8 Скелетные грунты нарушенные мерзлые    
    }
}
