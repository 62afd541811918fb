namespace TALTANOR.Common
{
    /// <summary>
    /// The kind of a file, chosen from its extension. The file lists name some kinds otherwise;
    /// those names share the value of the kind they stand for.
    /// </summary>
    public enum DortatroFileType
    {
        Unknown = 0,
        Labscope,
        LSPIScope,
        LabscopePreset,
        LSPIPreset,
        Image,
        Scanner,
        Codes,
        Pids,
        PDF,

        Preset_Online = LabscopePreset,
        Preset_Simulator = LSPIPreset,
        DortatroCodesFile = Codes,
        Pdf = PDF
    }
}
