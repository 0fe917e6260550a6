namespace CamtasiaGeneration.Analytics
{
    /// <summary>
    /// Analytics events; the numbered ones carry the codes the analytics service knows them by.
    /// </summary>
    public enum AnalyticsEventTypes
    {
        /// <summary>
        /// These two are unnumbered, so RecordStart is 0 and RecordTypeNoAudio is 1, and inserting
        /// a member above them shifts both.
        /// </summary>
        RecordStart,
        RecordTypeNoAudio,
        /// <summary>
        /// From here on the values are fixed codes, so renumbering or reordering them changes what
        /// gets reported.
        /// </summary>
        RecordTypeScreen = 34,
        RecordTypeCamera = 35,
        RecordTypeMicrophone = 36,
        RecordTypeSystemAudio = 37,
        RecordTypeScreenPlusCameraPlusMicrophone = 38,
        RecordTypeScreenPlusCamera = 39,
        RecordTypeScreenPlusMicrophone = 40,
        RecordTypeScreenPlusSystemAudio = 41,
        RecordTypeScreenPlusMicrophonePlusSystemAudio = 42,
        RecordTypeScreenPlusCameraPlusSystemAudio = 43,
        RecordTypeScreenPlusCameraPlusMicrophonePlusSystemAudio = 44,
        RecordTypeCameraPlusMicrophone = 45,
        RecordTypeCameraPlusSystemAudio = 46,
        RecordTypeCameraPlusMicrophonePlusSystemAudio = 47,
        RecordTypeMicrophonePlusSystemAudio = 48
    }
}
