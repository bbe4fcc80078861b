#region Using

using CommonModel;
using Sybedor.Common;
using Sybedor.Holes;
using Sybedor.Probes.ExperimentsHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

#endregion

namespace Sybedor.Probes
{
    /// <inheritdoc cref="IBaseProbeProperties"/>
    public abstract class BaseProbe<TProbeData> : GeoSyncObject<TProbeData>, IBaseProbeProperties, INamedObject, IBaseProbeWork
        where TProbeData : BaseProbe<TProbeData>.BaseProbeData, new()
    {
        /// <summary>
        /// This caches the hole that was looked up. It is refreshed whenever ParentGuid no longer
        /// matches the cached hole's Guid.
        /// </summary>
        private Hole _hole;

        protected BaseProbe()
        {
            DeletedExperimentsList = [];
        }

        /// <summary>
        /// Имя пробы
        /// </summary>
        public string Name
        {
            get => Data.Name;
            set => Data.Name = value;
        }

        /// <inheritdoc cref="IBaseProbeProperties.Hole"/>
        public Hole Hole
        {
            get
            {
                if (_hole == null)
                {
                    // Without a model or hole collection the result is null, and nothing is
                    // cached, so a later read tries the lookup again.
                    if (Model == null || Model.ProjectData == null || Model.ProjectData.HoleCol == null)
                    {
                        return null;
                    }

                    _hole = Model.ProjectData.HoleCol.Find(ParentGuid);
                }
                else if (ParentGuid != _hole.Guid)
                {
                    // This branch does not repeat the null checks from the first lookup, so it
                    // assumes Model.ProjectData.HoleCol is still present.
                    _hole = Model.ProjectData.HoleCol.Find(ParentGuid);
                }

                return _hole;
            }
        }

        /// <inheritdoc cref="IBaseProbeProperties.ExtractDate"/>
        public DateTime? ExtractDate
        {
            get => Data.ExtractDate;
            set => Data.ExtractDate = value;
        }

        public bool IsExperimentsModified
        {
            get
            {
                // Any pending deletion counts as a change, even when no remaining experiment is
                // added or modified.
                if (DeletedExperimentsList.Count != 0)
                {
                    return true;
                }

                return ExperimentsHelper.GetProbeExperiments(this).Any(item => item.IsAddedOrModified);
            }
        }

        /// <summary>
        /// Записывает все опыты, кроме добавленных, в список удаленных для синхронизации
        /// </summary>
        public void WriteExperimentsToDeletedList() => DeletedExperimentsList.AddRange(ExperimentsHelper.GetProbeExperiments(this).Where(experiment => !experiment.IsAdded).Select(experiment => Tuple.Create(experiment.GetType(), experiment.Guid)));

        /// <summary>
        /// Перечень моделей опытов, которые были удалены для последующего удаления из синхронизации 
        /// <item><description><see cref="Tuple{T1, T2}.Item1"/> - Type of removed <see cref="SyncObject"/></description></item>
        /// <item><description><see cref="Tuple{T1, T2}.Item2"/> - <see cref="Guid"/> of removed experiment</description></item>
        /// </summary>
        public List<Tuple<Type, Guid>> DeletedExperimentsList { get; private set; }

        /// <summary>
        /// This drops all pending deletions, so they will not be sent at the next sync.
        /// </summary>
        public void RestoreExperiments()
        {
            DeletedExperimentsList.Clear();
        }

        public void RestoreExperiment(Guid expGuid, Type type)
        {
            // An entry is matched on both type and Guid, because different experiment types may
            // share a Guid.
            DeletedExperimentsList.RemoveAll(x => x.Item1 == type && x.Item2 == expGuid);
        }

        /// <summary>
        /// Метод вызывается при изменении данных пробы для исключения из синхронизации удаленных и добавленных в БД опытов
        /// </summary>
        /// <param name="oldExperiment"></param>
        /// <param name="newExperiment"></param>
        protected void AddExperiment(SyncObject oldExperiment, SyncObject newExperiment)
        {
            // An experiment that was added and never synced has nothing to delete remotely, so it
            // is not queued.
            if (oldExperiment != null && !(oldExperiment.IsAdded))
            {
                DeletedExperimentsList.Add(Tuple.Create(oldExperiment.GetType(), oldExperiment.Guid));
            }
            if (newExperiment != null)
            {
                // A new experiment receives a Guid here if it lacks one. It is always attached to
                // this probe through ParentGuid.
                if (newExperiment.Guid == Guid.Empty)
                {
                    newExperiment.Guid = Guid.NewGuid();
                }
                newExperiment.ParentGuid = Guid;
            }
        }

        protected abstract ProbeExperimentsHelper ExperimentsHelper { get;  }

        public override void CopyData(SyncObject dataSource)
        {
            base.CopyData(dataSource);
            // Experiments are copied after the base data, so that this probe's identity is already
            // taken from the source.
            ExperimentsHelper.CopyProbeExperiments(this, dataSource, true);
        }

        /// <summary>
        /// Данные об пробе, для стандартизации и поддержки класса в клиентских программах
        /// </summary>
        [XmlType("BaseProbeData")]
        public class BaseProbeData
        {
            /// <summary>
            /// Имя 
            /// </summary>
            [XmlElement(ElementName = "LabNumber")]
            public string Name { get; set; }

            [XmlElement(ElementName = "ExtractDate")]
            public DateTime? ExtractDate { get; set; }
        }
    }
}
