/*
 * View model behind the audio section of the properties panel. It mirrors the selected media's
 * gain, mix-to-mono and loudness settings, and it offers commands to edit, continue or unlink in
 * Audiate. UpdateAudioProperties pushes panel state in, and most setters send user changes back
 * out through IPropertiesPanel. Audiate state comes from the integration gate; its metadata events
 * and a link-state event raise change notifications here. A feature switch chooses between the
 * newer single-media-locking metadata queries and the older ones.
 */
using System;
using System.Windows.Input;
using FeatureSwitching;
using EditionConstantsCS;
using InteropDependencies;
using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.Audiate;
using InteropDependencies.AudiateIntegration;
using WPFCommonFiles.Interfaces;
using InteropDependencies.ExternalWebAccess;
using WPFCommonViewModel.Command;
using WPFCommonViewModel.ViewModel;
using Prism.Events;
using WPFCommonFiles.Events;

namespace WPFPropertiesPanel.ViewModel
{
	public class AudioPropertiesViewModel : ViewModelBase, IAudioPropertiesViewModel
	{
		/// <summary>
		/// Gain is a factor where 1 matches a Volume of 100.
		/// </summary>
		private const double GainDefault = 1;

		private readonly IPropertiesPanel _propertiesPanel;
		private readonly IAudiateIntegration _audiateIntegration;
		private readonly IAudiateIntegrationGate _audiateIntegrationGate;
		private readonly ITimelineSelectionState _timelineSelectionState;
		private readonly IUrlLauncherGate _urlLauncherGate;
		private readonly IEditorInterop _editorInterop;
		private readonly IEventAggregator _eventAggregator;
		private readonly ICamtasiaFeatureManager _camtasiaFeatureManager;
		private readonly IEditionConstantsWrapper _editionConstantsWrapper;

		/// <summary>
		/// Every dependency is required and checked for null. The gate's add and remove events
		/// share one handler, and the link-state event is subscribed last.
		/// </summary>
		public AudioPropertiesViewModel(IPropertiesPanel propertiesPanel,
			IAudiateIntegration audiateIntegration, ITimelineSelectionState timelineSelectionState,
			IAudiateIntegrationGate audiateIntegrationGate, 
			IUrlLauncherGate urlLauncherGate, 
			IEditorInterop editorInterop, 
			IEventAggregator eventAggregator,
			ICamtasiaFeatureManager camtasiaFeatureManager,
			IEditionConstantsWrapper editionConstantsWrapper)
		{
			_propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
			_audiateIntegration = audiateIntegration ?? throw new ArgumentNullException(nameof(audiateIntegration));
			_timelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
			_audiateIntegrationGate = audiateIntegrationGate ?? throw new ArgumentNullException(nameof(audiateIntegrationGate));
			_audiateIntegrationGate.AudiateMetaDataAdded += _audiateIntegrationGate_AudiateMetaDataChanged;
			_audiateIntegrationGate.AudiateMetaDataRemoved += _audiateIntegrationGate_AudiateMetaDataChanged;
			_urlLauncherGate = urlLauncherGate ?? throw new ArgumentNullException(nameof(urlLauncherGate));
			_editorInterop = editorInterop ?? throw new ArgumentNullException(nameof(editorInterop));
			_eventAggregator = eventAggregator ?? throw new ArgumentNullException(nameof(eventAggregator));
			_camtasiaFeatureManager = camtasiaFeatureManager ?? throw new ArgumentNullException(nameof(camtasiaFeatureManager));
			_editionConstantsWrapper = editionConstantsWrapper ?? throw new ArgumentNullException(nameof(editionConstantsWrapper));
			_eventAggregator.GetEvent<AudiateLinkStateChangedEvent>().Subscribe(AudiateLinkStateChangedHandler);
		}

		/// <summary>
		/// Recomputes the metadata flag from the gate, using the new-metadata query when single
		/// media locking is on, so either gate event refreshes CanInteractWithAudiate through the
		/// property setter.
		/// </summary>
		private void _audiateIntegrationGate_AudiateMetaDataChanged(object sender, EventArgs e)
		{
			if(IsSingleMediaLockingOn)
			{
				SingleSelectedMediaHasAudiateMetadata = _audiateIntegrationGate.SingleMediaSelectedHasNewMetadata();
			}
			else
			{
				SingleSelectedMediaHasAudiateMetadata = _audiateIntegrationGate.SingleMediaSelectedHasMetadata();
			}
		}

		private bool _ShowMixToMono;
		public bool ShowMixToMono {
			get => _ShowMixToMono;
			set => SetProperty(ref _ShowMixToMono, value);
		}

		/// <summary>
		/// Nullable: a null value is stored and notified but never sent to the panel, while true or
		/// false calls ChangeMixToMono.
		/// </summary>
		private bool? _MixToMono;
		public bool? MixToMono {
			get => _MixToMono;
			set 
			{
				if (_MixToMono == value)
				{
					return;
				}
				_MixToMono = value;
				if (_MixToMono != null)
				{
					_propertiesPanel.ChangeMixToMono(_MixToMono.Value);
				}
				OnPropertyChanged();
			}
		}

		private bool? _shouldApplyLoudnessNormalization;

		/// <summary>
		/// The panel is called only when SetProperty reports a change and the new value is not
		/// null.
		/// </summary>
		public bool? ShouldApplyLoudnessNormalization
		{
            get => _shouldApplyLoudnessNormalization;
            set
            {
                if(SetProperty(ref _shouldApplyLoudnessNormalization, value))
                {
                    if(_shouldApplyLoudnessNormalization.HasValue) 
                    { 
                        _propertiesPanel.SetShouldApplyLoudnessNormalization(_shouldApplyLoudnessNormalization.Value);
                    }
                }
            }
        }

        private bool _isLoudnessNormalizable;

        public bool IsLoudnessNormalizable
        {
            get => _isLoudnessNormalizable;
            set => SetProperty(ref _isLoudnessNormalizable, value);
        }

        /// <summary>
        /// Asks the panel on every read; this class raises no change notification for it.
        /// </summary>
        public bool CanApplyLoudnessNormalization {
            get => _propertiesPanel.CanSetShouldApplyLoudnessNormalization();
        }

        /// <summary>
        /// Percentage view of the gain: setting 150 sends ChangeGain(1.5). The exact equality check
        /// stops repeats, but a change that comes from UpdateAudioProperties is also passed back to
        /// ChangeGain.
        /// </summary>
        private double _Volume;
		public double Volume {
			get => _Volume;
			set 
			{ 
				if (_Volume == value)
				{
					return;
				}
				_Volume = value;
				_propertiesPanel.ChangeGain(value / 100);
				OnPropertyChanged();
				OnPropertyChanged(nameof(ShowAudioVolumeRevertButton));
			}
		}
		/// <summary>
		/// Hidden once Volume rounds to 100 at zero decimal places, so 99.6 hides it and 99.4 shows
		/// it.
		/// </summary>
		public bool ShowAudioVolumeRevertButton => !ValuesComparer.AreValuesCloseEnough(Volume, 100);

		/// <summary>
		/// The square root of 250, about 15.81.
		/// </summary>
		public double VolumeSliderMaxValue => Math.Sqrt(250);

		private ICommand _RevertAudioVolumeCommand;

		public ICommand RevertAudioVolumeCommand =>
			_RevertAudioVolumeCommand ?? (_RevertAudioVolumeCommand = new RelayCommand(() => RevertAudioVolume(),
				() => true));

		/// <summary>
		/// Sends the default gain to the panel without changing Volume. The shown value and the
		/// revert button update only when Volume is next set, such as from UpdateAudioProperties.
		/// </summary>
		private void RevertAudioVolume()
		{
			_propertiesPanel.ChangeGain(GainDefault);
		}

		/// <summary>
		/// Applies panel state in order. Volume is gain times 100, so a gain of 0.8 gives 80. The
		/// two computed Audiate properties are notified at the end because the selection may have
		/// changed even when the metadata flag did not.
		/// </summary>
		public void UpdateAudioProperties(AudioEventArgs args)
		{
			MixToMono = args.MixToMonoApplied;
			ShowMixToMono = args.CanMixToMono;
			Volume = (args.Gain * 100);
			ShouldApplyLoudnessNormalization = args.ShouldApplyLoudnessNormalization;
			IsLoudnessNormalizable = args.IsLoudnessNormalizable;

			if(IsSingleMediaLockingOn)
			{
				SingleSelectedMediaHasAudiateMetadata = args.SingleSelectedMediaHasAudiateNewMetadata;
			}
			else
			{
				SingleSelectedMediaHasAudiateMetadata = args.SingleSelectedMediaHasAudiateMetadata;
			}
			OnPropertyChanged(nameof(CanInteractWithAudiate));
			OnPropertyChanged(nameof(IsEditingInAudiate));
		}

		private bool _SingleSelectedMediaHasAudiateMetadata;
		/// <summary>
		/// Only a real change raises the extra CanInteractWithAudiate notification.
		/// </summary>
		public bool SingleSelectedMediaHasAudiateMetadata
		{
			get => _SingleSelectedMediaHasAudiateMetadata;
			set 
			{
				if(SetProperty(ref _SingleSelectedMediaHasAudiateMetadata, value))
				{
					OnPropertyChanged(nameof(CanInteractWithAudiate));
				} 
			}
		}

		private ICommand _EditInAudiateCommand;

		public ICommand EditInAudiateCommand =>
			_EditInAudiateCommand ?? (_EditInAudiateCommand = new RelayCommand(() => EditInAudiate(), CanEditInAudiate));

		private void EditInAudiate()
		{
			AudiateEditInfo audiateEditInfo = _audiateIntegrationGate.GetAudiateEditInfo();
			_audiateIntegration.EditInAudiate(audiateEditInfo.FileName, audiateEditInfo.ObjectID, audiateEditInfo.HasVideo);
		}

		/// <summary>
		/// True only for a single audio selection that is not a placeholder; this also serves as
		/// the edit command's can-execute check.
		/// </summary>
		private bool CanEditInAudiate()
		{
			return _timelineSelectionState.AudioMediaSelected && !_timelineSelectionState.Multiselect && !_timelineSelectionState.PlaceholderMediaSelected;
		}

		/// <summary>
		/// Also false when the edition lacks Audiate integration, even when the selection is valid.
		/// </summary>
		public bool CanInteractWithAudiate { get { return _editionConstantsWrapper.IsAudiateIntegrationAvailable && CanEditInAudiate(); } }

		private ICommand _OpenAudiateHelpLinkCommand;

		public ICommand OpenAudiateHelpLinkCommand =>
			_OpenAudiateHelpLinkCommand ??
			(_OpenAudiateHelpLinkCommand = new RelayCommand(() => OpenAudiateHelpLink(), () => true));

		private void OpenAudiateHelpLink()
		{
			_urlLauncherGate.LaunchOnlineHelp(HelpTopics.Audiate);
		}

		/// <summary>
		/// Queries the gate on every read, picking the method by the same feature switch that
		/// IsSingleMediaLockingOn reads.
		/// </summary>
		public bool IsEditingInAudiate
		{
			get
			{
				if(_camtasiaFeatureManager.IsFeatureEnabled(FeatureSwitchNames.AudiateSyncSingleMediaLocking))
				{
					return _audiateIntegrationGate.IsEditingInAudiateNewMetadata();
				}
				return _audiateIntegrationGate.IsEditingInAudiate();
			}
		}

		/// <summary>
		/// The link state argument is ignored; the getter queries the gate again.
		/// </summary>
		private void AudiateLinkStateChangedHandler(bool isLinked)
		{
			OnPropertyChanged(nameof(IsEditingInAudiate));
		}

		private ICommand _continueInAudiateCommand;

		public ICommand ContinueInAudiateCommand =>
			_continueInAudiateCommand ??
			(_continueInAudiateCommand = new RelayCommand(() => ContinueEditingInAudiate(), () => true));

		public void ContinueEditingInAudiate()
		{
			_audiateIntegration.LaunchAudiateFromLinking();
		}

		private ICommand _unlinkFromAudiateCommand;

		public ICommand UnlinkFromAudiateCommand =>
			_unlinkFromAudiateCommand ??
			(_unlinkFromAudiateCommand = new RelayCommand(() => UnlinkFromAudiate(), () => true));

		/// <summary>
		/// Removes the metadata by the path that matches the feature switch, then always saves the
		/// project through the editor.
		/// </summary>
		public void UnlinkFromAudiate()
		{
			if(IsSingleMediaLockingOn)
			{
				_audiateIntegrationGate.RemoveNewAudiateMediaMetaDataAndSaveProject();
			}
			else
			{
				_audiateIntegrationGate.RemoveAudiateMetaData();
			}
			_editorInterop.SaveProject();
		}

		public bool IsSingleMediaLockingOn => _camtasiaFeatureManager.IsFeatureEnabled(FeatureSwitchNames.AudiateSyncSingleMediaLocking);
	}
}
