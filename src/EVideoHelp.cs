namespace AlraLio.Help
{
    /// <summary>
    /// The video tutorials that <see cref="VideoTutorialLauncher"/> can play.
    /// </summary>
    public enum EVideoHelp
    {
        ELaserAlignment,
        ESkewAdjustment,
        ESpotMeasurement
    }
}
