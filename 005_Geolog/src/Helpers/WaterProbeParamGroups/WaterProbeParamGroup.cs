using System.Collections.Generic;
using Common.Data;
using JetBrains.Annotations;

namespace Geolog.Helpers.WaterProbeParamGroups
{
    /// <summary>
    /// Группа параметров геофизических исследований, используемая для агрегации параметров при отображении на карте.
    /// Согласно регламенту, для данных параметров применяются одни и те же цветовые палитры 
    /// </summary>
    public sealed class WaterProbeParamGroup
    {
        /// <summary>
        /// Holds parameters that share one colour palette on the map. ParamList starts empty and
        /// allows duplicates.
        /// </summary>
        public WaterProbeParamGroup([NotNull] string name, System.Guid guid)
        {
            Name = name;
            Guid = guid;
            ParamList = new List<WaterProbeParams>();
        }

        public void AddParam(WaterProbeParams param)
        {
            ParamList.Add(param);
        }

        [UsedImplicitly]
        public string Name { get; private set; }

        public System.Guid Guid { get; private set; }

        public List<WaterProbeParams> ParamList { get; private set; }
    }
}
