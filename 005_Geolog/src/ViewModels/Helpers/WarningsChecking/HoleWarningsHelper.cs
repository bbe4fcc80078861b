/*
 * Flags a hole whose layer collection contains two consecutive layers with the same non-empty IGE
 * id, and invokes the owner's callback only when the flag flips. The check runs in the
 * constructor, on every LayersChanged event and on explicit CheckWarnings calls.
 */
using System;
using System.Collections.Generic;
using Geolog.Properties;
using Geolog.ViewModels.Holes.Layers;
using Sybedor.Holes.Layers;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal class HoleWarningsHelper : ItemWarningHelper
    {
        private readonly Action _hasWarningChanged;
        private readonly GeoLayerCollectionVM _geoLayers;

        /// <summary>
        /// Only neighbours are compared. For example, layers with IGE A, A give a warning, while A,
        /// B, A do not, and Guid.Empty layers never match. The loop stops at the first pair found.
        /// </summary>
        private void CheckLayersWarnings()
        {
            var oldWarning = HasWarning;
            GeoLayer prevLayer = null;
            HasWarning = false;
            foreach (var geoLayer in _geoLayers.LayersCollectionModel)
            {
                if (prevLayer != null
                    && geoLayer.Ige != Guid.Empty
                    && geoLayer.Ige == prevLayer.Ige)
                {
                    HasWarning = true;
                    break;
                }
                prevLayer = geoLayer;
            }

            // Reporting only a change avoids a notification on every recheck that leaves the
            // result the same.
            if (oldWarning != HasWarning)
            {
                _hasWarningChanged();
            }
        }

        private void OnLayersChanged(IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
        {
            CheckLayersWarnings();
        }

        internal override bool HasWarning { get; set; }

        internal override string GetWarningText()
        {
            if (!HasWarning) return null;

            return Resources.HoleHasAdjacentLayersWithSameIgeWarning;
        }

        internal override void CheckWarnings()
        {
            CheckLayersWarnings();
        }

        public HoleWarningsHelper(Action hasWarningChanged, GeoLayerCollectionVM geoLayers)
        {
            _hasWarningChanged = hasWarningChanged;
            _geoLayers = geoLayers;

            _geoLayers.LayersChanged += OnLayersChanged;

            CheckLayersWarnings();
        }
    }
}
