/*
 * Holds the choices for a dialog that picks one IGE to be replaced by another, plus two option
 * flags. The flags are read and written straight on a shared options object from the locator, so a
 * later dialog instance starts with the values left by the previous one. Setting OldIge or NewIge
 * re-notifies the values derived from it, and IsValid becomes true only when both are set and
 * differ.
 */
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Holes;

using Sybedor.Iges;

using Options;
using Options.Other;


namespace Geolog.ViewModels.Iges
{
    public sealed class ChangeGeoLayersIgeDialogVM : ViewModelBase
    {
		/// <summary>
		/// Shared with every other reader of the global options; the flag properties change it
		/// directly and raise no PropertyChanged of their own.
		/// </summary>
		private readonly ChangeGeoLayersIgeDialogState _options;


		public ChangeGeoLayersIgeDialogVM()
        {
            _options = VMLocator.GlobalStatic.Options.Other.ChangeGeoLayersIgeDialogState;
		}

        public bool IsDeleteEmptyLayer
        {
            get { return _options.IsDeleteEmptyLayer; }
            set { _options.IsDeleteEmptyLayer = value; }
        }


        public bool IsChangeLayersDescription
        {
            get { return _options.IsChangeLayersDescription; }
            set { _options.IsChangeLayersDescription = value; }
        }

        

        private IgeVM _oldIge;
        public IgeVM OldIge
        {
            get
            {
                return _oldIge;
            }
            set
            {
                // The reference check skips redundant notifications when the same IGE is assigned
                // again.
                if (_oldIge == value) return;
                _oldIge = value;
                // OldIgeClassification and IsValid are computed from OldIge on each read, so a
                // binding sees the new values only after these notifications.
                RaisePropertyChanged(() => OldIgeClassification);
                RaisePropertyChanged(() => IsValid);
            }
        }


        public string OldIgeClassification => OldIge?.ClassificationString;


        private IgeVM _newIge;
        public IgeVM NewIge
        {
            get
            {
                return _newIge;
            }
            set
            {
                if (_newIge == value) return;
                _newIge = value;
                RaisePropertyChanged(() => NewIgeClassification);
                RaisePropertyChanged(() => NewIgeDescription);
                RaisePropertyChanged(() => IsValid);
            }
        }

        public string NewIgeClassification => NewIge?.ClassificationString;

        public string NewIgeDescription => NewIge?.IgeDescription;
        

        /// <summary>
        /// Example: selecting the same IgeVM as both old and new gives false, as does leaving
        /// either one null.
        /// </summary>
        public bool IsValid => (OldIge != null) && (NewIge != null) && (OldIge != NewIge);
	}
}
