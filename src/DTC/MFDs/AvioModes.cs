namespace TalsaVo.Src.DTC.MFDs
{
    /// <summary>
    /// Modes avioniques. La valeur entière est l'index du mode dans les clés du fichier pilote
    /// (Display&lt;mfd&gt;-&lt;mode&gt;-&lt;osb&gt;).
    /// </summary>
    public enum AvioModes
    {
        NAV,
        AA,
        AG,
        DGFT,
        MRM
    }
}
