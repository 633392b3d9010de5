namespace Evvinor.SAT.Enuns
{
    /// <summary>
    /// Fabricantes de equipamentos SAT e MFe suportados
    /// </summary>
    public enum Fabricante
    {
        /// <summary>
        /// Members number implicitly from 0 in this order, so TANCA is also the default value.
        /// Inserting or reordering changes any stored numbers.
        /// </summary>
        TANCA,
        DARUMA,
        BEMATECH,
        DIMEP,
        ELGIN,
        ELGIN_II,
        ELGIN_SMART,
        EMULADOR,
        NITERE,
        SWEDA,
        EPSON,
        KRYPTUS,
        CONTROL_ID,
        JETWAY,
        GERTEC,
        MFE_ELGIN_SMART,
        MFE_TANCA,
        MFE_GERTEC,
    }
}
